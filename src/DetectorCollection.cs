#pragma warning disable 1591

namespace Rendario.Common.Metadata
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections;
    using System.Xml.Schema;
    using Rendario.Common.Metadata.Interfaces;
    using Rendario.Common.Metadata.Interfaces.Quantified;
    using System.Drawing.Design;

    /// <remarks/>
    [System.SerializableAttribute()]
    [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
    [DescriptionAttribute("Collection of Detector properties.  One set of properties per active Detector.")]
    [TypeConverter(typeof(DetectorCollectionConverter))]
    [RefreshProperties(RefreshProperties.All)]
    public class DetectorCollection : System.Collections.Generic.List<DetectorQuantified>
        , IDetectorCollectionQuantified
    {
        #region Required overrides for serializable collection

        /// <summary>
        /// Satisfies IsReadOnly for both explicit collection interfaces. The list always accepts
        /// changes.
        /// </summary>
        public bool IsReadOnly { get { return false; } }
        /// <summary>
        /// The explicit members cast to DetectorQuantified. A non-null item of another
        /// IDetectorQuantified type throws InvalidCastException, while null passes through.
        /// </summary>
        int IList<IDetectorQuantified>.IndexOf(IDetectorQuantified item)
        { return this.IndexOf((DetectorQuantified)item); }
        void IList<IDetectorQuantified>.Insert(int index, IDetectorQuantified item) 
        { this.Insert(index, (DetectorQuantified)item); }
        IDetectorQuantified IList<IDetectorQuantified>.this[int index]
        { get { return this[index]; } set { this[index] = (DetectorQuantified)value; } }
        void ICollection<IDetectorQuantified>.Add(IDetectorQuantified item) 
        { this.Add((DetectorQuantified)item); }
        bool ICollection<IDetectorQuantified>.Contains(IDetectorQuantified item)
        { return Contains((DetectorQuantified)item); }
        /// <summary>
        /// Array covariance: the cast succeeds only when the array's runtime type is
        /// DetectorQuantified[] or a subtype. A plain IDetectorQuantified[] throws
        /// InvalidCastException.
        /// </summary>
        void ICollection<IDetectorQuantified>.CopyTo(IDetectorQuantified[] array, int arrayIndex) 
        { this.CopyTo((DetectorQuantified[])array, arrayIndex); }
        bool ICollection<IDetectorQuantified>.Remove(IDetectorQuantified item)
        { return Remove((DetectorQuantified)item); }
        IEnumerator<IDetectorQuantified> IEnumerable<IDetectorQuantified>.GetEnumerator()
        {
            // Enumerates a copy, so the list can change during enumeration without throwing, and
            // those changes are not seen.
            var detectors = new IDetectorQuantified[Count];
            for (int i = 0; i < Count; i++) { detectors[i] = this[i]; }
            return detectors.ToList().GetEnumerator();
        }

        int IList<IDetector>.IndexOf(IDetector item)
        { return this.IndexOf((DetectorQuantified)item); }
        void IList<IDetector>.Insert(int index, IDetector item)
        { this.Insert(index, (DetectorQuantified)item); }
        IDetector IList<IDetector>.this[int index]
        { get { return this[index]; } set { this[index] = (DetectorQuantified)value; } }
        void ICollection<IDetector>.Add(IDetector item)
        { Add((DetectorQuantified)item); }
        bool ICollection<IDetector>.Contains(IDetector item)
        { return Contains((DetectorQuantified)item); }
        /// <summary>
        /// Same array rule as the IDetectorQuantified CopyTo.
        /// </summary>
        void ICollection<IDetector>.CopyTo(IDetector[] array, int arrayIndex)
        { CopyTo((DetectorQuantified[])array, arrayIndex); }
        bool ICollection<IDetector>.Remove(IDetector item)
        { return Remove((DetectorQuantified)item); }
        IEnumerator<IDetector> IEnumerable<IDetector>.GetEnumerator() 
        {
            var detectors = new IDetector[Count];
            for (int i = 0; i < Count; i++) { detectors[i] = this[i]; }
            return detectors.ToList().GetEnumerator();
        }
        #endregion

        /// <summary>
        /// The ability to get the first analytical detector to help determine if quantification can be performed
        /// </summary>
        public IAnalyticalDetectorQuantified GetFirstAnalyticalDetector() 
        {
            // Find scans in list order and returns null when nothing matches, so callers get null
            // rather than an exception when no such detector is present.
            return Find(detector => detector is IAnalyticalDetectorQuantified) as IAnalyticalDetectorQuantified;
        }
        public IImagingDetectorQuantified GetFirstImagingDetector()
        {
            return Find(detector => detector is IImagingDetectorQuantified) as IImagingDetectorQuantified;
        }
        public IScanningDetectorQuantified GetFirstScanningDetector()
        {
            return Find(detector => detector is IScanningDetectorQuantified) as IScanningDetectorQuantified;
        }
    }
}
#pragma warning restore 1591
