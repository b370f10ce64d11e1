namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Rendario.Common.Metadata.Interfaces;
    using Rendario.Common.Metadata.Interfaces.DataTypes;
    using Rendario.Common.Metadata.Interfaces.Quantified;
    using Rendario.Common.Quantities;
    using Length = Rendario.Common.Quantities.Length;

    /// <summary>
    /// Stores the imaging detector data from the metadata
    /// </summary>
    [Serializable]
    [XmlType("ImagingDetector")]
    [TypeConverter(typeof(DetectorConverter))]
    [Description("Properties that apply to imaging detectors.")]
    public class ImagingDetectorQuantified : DetectorQuantified, IImagingDetectorQuantified
    {
        /// <summary>
        ///   Exposure method of data acquisition.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ExposureMode? exposureModeField;
        /// <summary>
        ///   Gain of CCD in dB
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Magnitude gainField;
        /// <summary>
        ///   Number of pixels used to make one pixel in the output data
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PointUInt binningField;
        /// <summary>
        ///   Part of the detector area readout for this output image.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RectangleI readoutAreaField;
        /// <summary>
        ///   Total exposure time in seconds
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time exposureTimeField;
        /// <summary>
        ///   2nd exposure time for dual exposure.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time exposureTime2Field;
        /// <summary>
        ///   Pre-exposure time in seconds.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time preExposureTimeField;
        /// <summary>
        ///   Describes the shutter configuration during the image acquisition
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ShutterCollection shuttersField;
        /// <summary>
        ///   The type of dark/gain normalization needed for postprocessing the images.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DarkGainCorrectionType darkGainCorrectionTypeField;
        /// <summary>
        ///   PreExposurePauseTime is the time between pre-exposure and the Exposure. Only applicable if pre-exposure was used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time preExposurePauseTimeField;

        /// <summary>
        ///   The pixel size at the scintillator.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Point<Length>? scintillatorPixelSizeField;

        /// <summary>
        /// The post-magnification of the ccd camera with respect to the nominal magnification plane.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? postMagnificationField;

        /// <summary>
        /// Initializes a new instance of the ImagingDetector class.
        /// Default constructor required by the serializer
        /// </summary>
        public ImagingDetectorQuantified()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ImagingDetector class.
        /// </summary>
        /// <param name="detectorName">Name of the detector</param>
        /// <param name="detectorType">Type of detector</param>
        /// <param name="binning">The binning factor</param>
        /// <param name="readoutArea">The readout area</param>
        /// <param name="exposureTime">ExposureTime time</param>
        /// <param name="darkGainCorrectionType">Type of dark/gain applied to acquisition</param>
        public ImagingDetectorQuantified(string detectorName, string detectorType, PointUInt binning, RectangleI readoutArea, Time exposureTime, DarkGainCorrectionType darkGainCorrectionType)
            : this(detectorName, detectorType, binning, readoutArea, exposureTime, null, darkGainCorrectionType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ImagingDetector class.
        /// </summary>
        /// <param name="detectorName"> Name of the detector</param>
        /// <param name="detectorType">Type of detector</param>
        /// <param name="binning">The binning factor</param>
        /// <param name="readoutArea">The readout area</param>
        /// <param name="exposureTime">ExposureTime time</param>
        /// <param name="shutters">Shutters used</param>
        /// <param name="darkGainCorrectionType">Type of dark/gain applied to acquisition</param>
        public ImagingDetectorQuantified(string detectorName, string detectorType, PointUInt binning, RectangleI readoutArea, Time exposureTime, ShutterCollection shutters, DarkGainCorrectionType darkGainCorrectionType)
        {
            // Assignments go through the property setters, so each one raises a change
            // notification for that property during construction.
            DetectorName = detectorName;
            DetectorType = detectorType;
            Binning = binning;
            ReadoutArea = readoutArea;
            ExposureTime = exposureTime;
            // A null here is stored as is. The Shutters getter then replaces it with an empty
            // collection on first read.
            Shutters = shutters;
            DarkGainCorrectionType = darkGainCorrectionType;
        }

        /// <summary>
        /// Gets or sets ExposureMode.
        /// Exposure method of data acquisition.
        /// </summary>
        [Category("Optional")]
        [Description("Exposure.")]
        public ExposureMode? ExposureMode
        {
            get
            {
                return exposureModeField;
            }

            set
            {
                // The early return applies only when a value is already stored. Setting null while
                // the field is null still raises a notification.
                if (exposureModeField.HasValue && exposureModeField.Equals(value))
                {
                    return;
                }

                exposureModeField = value;
                OnPropertyChanged("ExposureMode");
            }
        }

        /// <summary>
        /// Determines whether the ExposureMode property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeExposureMode()
        {
            return ShouldSerializeHelpers.ShouldSerialize(ExposureMode);
        }

        /// <summary>
        /// Gets or sets Gain.
        /// Gain of CCD in dB
        /// </summary>
        [Category("Optional")]
        [Description("Gain of the CCD camera in dB.")]
        public Magnitude Gain
        {
            get
            {
                return gainField;
            }

            set
            {
                // With no stored gain the comparison is skipped, so assigning null to a null field
                // still notifies. Equality is decided by Magnitude.Equals.
                if(gainField != null && gainField.Equals(value))
                {
                    return;
                }

                gainField = value;
                OnPropertyChanged("Gain");
            }
        }

        /// <summary>
        /// Determines whether the Gain property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeGain()
        {
            return ShouldSerializeHelper.ShouldSerialize(Gain);
        }

        /// <summary>
        /// Gets or sets Binning.
        /// Number of pixels used to make one pixel in the output data
        /// </summary>
        [Category("Required")]
        [Description("Number of pixels (in X,Y respectively) whose combined signal produces one pixel output.")]
        public PointUInt Binning
        {
            get
            {
                return binningField;
            }

            set
            {
                // PointUInt is compared by value through Equals. A notification fires only when
                // the X or Y binning actually changes.
                if (binningField.Equals(value))
                {
                    return;
                }

                binningField = value;
                OnPropertyChanged("Binning");
            }
        }

        /// <summary>
        /// Determines whether the Binning property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeBinning()
        {
            return ShouldSerializeHelpers.ShouldSerialize(Binning);
        }

        /// <summary>
        /// Gets or sets ReadoutArea.
        /// Part of the detector area readout for this output image.
        /// </summary>
        [Category("Required")]
        [Description("The area that is readout on the CCD. (Binning included)")]
        public RectangleI ReadoutArea
        {
            get
            {
                return readoutAreaField;
            }

            set
            {
                // Equal rectangles are ignored, so reassigning the same readout area raises no
                // change notification.
                if (readoutAreaField.Equals(value))
                {
                    return;
                }

                readoutAreaField = value;
                OnPropertyChanged("ReadoutArea");
            }
        }

        /// <summary>
        /// Determines whether the ReadoutArea property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeReadoutArea()
        {
            return ShouldSerializeHelpers.ShouldSerialize(ReadoutArea);
        }

        /// <summary>
        /// Gets or sets ExposureTime.
        /// Total exposure time in seconds
        /// </summary>
        [Category("Required")]
        [Description("Total time in seconds to expose one frame.")]
        public Time ExposureTime
        {
            get
            {
                return exposureTimeField;
            }

            set
            {
                // Guarding on null avoids calling Equals on a missing field. A Time equal to the
                // stored one is ignored.
                if (exposureTimeField != null && exposureTimeField.Equals(value))
                {
                    return;
                }

                exposureTimeField = value;
                OnPropertyChanged("ExposureTime");
            }
        }

        /// <summary>
        /// Determines whether the ExposureTime property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeExposureTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(ExposureTime);
        }

        /// <summary>
        /// Gets or sets ExposureTime2.
        /// 2nd exposure time for dual exposure.
        /// </summary>
        [Category("Optional")]
        [Description("2nd exposure time for dual exposure.")]
        public Time ExposureTime2
        {
            get
            {
                return exposureTime2Field;
            }

            set
            {
                if (exposureTime2Field != null && exposureTime2Field.Equals(value))
                {
                    return;
                }

                exposureTime2Field = value;
                OnPropertyChanged("ExposureTime2");
            }
        }

        /// <summary>
        /// Determines whether the ExposureTime2 property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeExposureTime2()
        {
            return ShouldSerializeHelper.ShouldSerialize(ExposureTime2);
        }

        /// <summary>
        /// Gets or sets PreExposureTime.
        /// Pre-exposure time in seconds.
        /// </summary>
        [Category("Optional")]
        [Description("Pre-exposure time in seconds.")]
        public Time PreExposureTime
        {
            get
            {
                return preExposureTimeField;
            }

            set
            {
                if (preExposureTimeField != null && preExposureTimeField.Equals(value))
                {
                    return;
                }

                preExposureTimeField = value;
                OnPropertyChanged("PreExposureTime");
            }
        }

        /// <summary>
        /// Determines whether the PreExposureTime property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePreExposureTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(PreExposureTime);
        }

        /// <summary>
        /// Gets or sets Shutter.
        /// The shutter state for the detector when the image was collected.  Some images may have been collected with no shutter
        /// and others may have been collected with shutters so we need this information to know how to 
        /// perform the correct data collection. 
        /// </summary>
        [Category("Optional")]
        [Description("List of which shutter types were in effect for detection. Can be combination of 1 or more.")]
        public ShutterCollection Shutters
        {
            get
            {
                // The getter always returns a collection by creating an empty one on first read.
                // That creation stores the collection but raises no change notification.
                return shuttersField ?? (shuttersField = new ShutterCollection());
            }

            set
            {
                // Comparison relies on ShutterCollection.Equals. If that uses reference equality,
                // an equal but separate collection still counts as a change.
                if (shuttersField != null && shuttersField.Equals(value))
                {
                    return;
                }

                shuttersField = value;
                OnPropertyChanged("Shutters");
            }
        }

        /// <summary>
        /// Determines whether the Shutters property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeShutters()
        {
            // This checks the backing field rather than the property, so reading it does not
            // create the lazy collection. A collection that was never touched stays null here.
            return ShouldSerializeHelpers.ShouldSerialize(shuttersField);
        }

        /// <summary>
        /// Gets or sets DarkGainCorrectionType.
        /// The type of dark/gain normalization needed for postprocessing the images.
        /// </summary>
        [Category("Required")]
        [Description("The type of dark gain correction applied.")]
        public DarkGainCorrectionType DarkGainCorrectionType
        {
            get
            {
                return darkGainCorrectionTypeField;
            }

            set
            {
                // The dark/gain type is compared through Equals, so repeated assignment of the
                // same value is silent.
                if(darkGainCorrectionTypeField.Equals(value))
                {
                    return;
                }

                darkGainCorrectionTypeField = value;
                OnPropertyChanged("DarkGainCorrectionType");
            }
        }

        /// <summary>
        /// Determines whether the DarkGainCorrectionType property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDarkGainCorrectionType()
        {
            return ShouldSerializeHelpers.ShouldSerialize(DarkGainCorrectionType);
        }

        /// <summary>
        /// Gets or sets PreExposurePauseTime.
        /// PreExposurePauseTime is the time between pre-exposure and the Exposure. Only applicable if pre-exposure was used.
        /// </summary>
        [Category("Optional")]
        [Description("PreExposurePauseTime is the time between pre-exposure and the Exposure. Only applicable if pre-exposure was used.")]
        public Time PreExposurePauseTime
        {
            get
            {
                return preExposurePauseTimeField;
            }

            set
            {
                if (preExposurePauseTimeField != null && preExposurePauseTimeField.Equals(value))
                {
                    return;
                }

                preExposurePauseTimeField = value;
                OnPropertyChanged("PreExposurePauseTime");
            }
        }

        /// <summary>
        /// Determines whether the PreExposurePauseTime property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePreExposurePauseTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(PreExposurePauseTime);
        }

        /// <summary>
        /// Gets or sets property "ScintillatorPixelSize".
        /// The pixel size as projected onto the scintillator.
        /// </summary>
        [Category("Optional")]
        [Description("The size of the ccd pixels at the scintillator.")]

        public Point<Length>? ScintillatorPixelSize
        {
            get
            {
                return scintillatorPixelSizeField;
            }

            set
            {
                // Nullable Equals compares both the presence of a value and the value, so two
                // nulls count as equal and raise no notification.
                if (scintillatorPixelSizeField.Equals(value))
                {
                    return;
                }

                scintillatorPixelSizeField = value;
                OnPropertyChanged("ScintillatorPixelSize");
            }
        }

        /// <summary>
        /// Determines whether the ScintillatorPixelSize property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeScintillatorPixelSize()
        {
            return ShouldSerializeHelper.ShouldSerialize(ScintillatorPixelSize);
        }

        /// <summary>
        /// Gets or sets PostMagnification.
        /// The magnification of the ccd camera with respect to the nominal magnification plane.
        /// </summary>
        [Category("Optional")]
        [Description("The post-magnification of the ccd camera with respect to the nominal magnification plane.")]
        public double? PostMagnification
        {
            get
            {
                return postMagnificationField;
            }

            set
            {
                // Only a stored value can short-circuit. Assigning null to an already null
                // magnification still notifies.
                if (postMagnificationField.HasValue && postMagnificationField.Equals(value))
                {
                    return;
                }

                postMagnificationField = value;
                OnPropertyChanged("PostMagnification");
            }
        }

        /// <summary>
        /// Determines whether the PostMagnification property should be serialized to XML.
        /// </summary>
        /// <returns>True if the property should be serialized, otherwise false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePostMagnification()
        {
            return ShouldSerializeHelper.ShouldSerialize(PostMagnification);
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        System.Drawing.Point IImagingDetector.Binning
        {
            // The unsigned binning is cast to int for System.Drawing.Point. Values above
            // int.MaxValue wrap to negatives in an unchecked context.
            get { return new System.Drawing.Point((int)Binning.X, (int)Binning.Y); }

            // Negative coordinates wrap to large unsigned values when cast. For example, -1
            // becomes 4294967295 in an unchecked context.
            set { Binning = new PointUInt((uint)value.X, (uint)value.Y); }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        double IImagingDetector.ExposureTime
        {
            // This reads Value without a null check, so it depends on ExposureTime having been
            // set. The default constructor leaves it null.
            get { return ExposureTime.Value; }

            // Each set wraps the double in a new Time. Because of the equality check in the
            // setter, an equal value raises no notification.
            set { ExposureTime = new Time(value); }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        double? IImagingDetector.ExposureTime2
        {
            get { return ExposureTime2; }

            // A null input clears the quantified value instead of creating a zero Time.
            set { ExposureTime2 = value.HasValue ? new Time(value.Value) : null; }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        double? IImagingDetector.Gain
        {
            get { return Gain; }

            // Gain follows the same rule as the times: null clears the value, and anything else is
            // wrapped in a new Magnitude.
            set { Gain = value.HasValue ? new Magnitude(value.Value) : null; }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        double? IImagingDetector.PreExposureTime
        {
            get { return PreExposureTime; }

            set { PreExposureTime = value.HasValue ? new Time(value.Value) : null; }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        System.Drawing.Rectangle IImagingDetector.ReadoutArea
        {
            // This relies on a conversion from RectangleI to System.Drawing.Rectangle being
            // available.
            get { return ReadoutArea; }

            set { ReadoutArea = value; }
        }

        /// <summary>
        /// IImagingDetector non-quantified interface property
        /// </summary>
        double? IImagingDetector.PreExposurePauseTime
        {
            get { return PreExposurePauseTime; }

            set { PreExposurePauseTime = value.HasValue ? new Time(value.Value) : null; }
        }

        /// <summary>
        /// Gets or sets the ScintillatorPixelSize as a non-quantified point.
        /// </summary>
        System.Windows.Point? IImagingDetector.ScintillatorPixelSize
        {
            get
            {
                return ScintillatorPixelSize;
            }

            set
            {
                // Both axes are wrapped as Length. The explicit nullable cast lets the conditional
                // expression yield null.
                ScintillatorPixelSize = value.HasValue ? new Point<Length>(new Length(value.Value.X), new Length(value.Value.Y)) : (Point<Length>?)null;
            }
        }

        /// <summary>
        /// Deep clones this instance.
        /// </summary>
        /// <returns>A deep clone of this instance.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new IImagingDetectorQuantified Clone()
        {
            // Copy gives the clone its own Shutters and custom collections, so changing them
            // leaves the original as it is.
            return Copy();
        }

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        /// <returns>A deep copy of this instance.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new IImagingDetectorQuantified Copy()
        {
            // Shutters and the custom collections are copied through their own Copy methods. The
            // Time and Magnitude references are assigned as they are.
            var clone = new ImagingDetectorQuantified
                           {
                               DetectorName = DetectorName,
                               DetectorType = DetectorType,
                               Inserted = Inserted,
                               Enabled = Enabled,
                               CustomProperties = CustomProperties.Copy(),
                               CustomSections = CustomSections.Copy(),
                               ExposureMode = ExposureMode,
                               Gain = Gain,
                               Binning = Binning,
                               ReadoutArea = ReadoutArea,
                               ExposureTime = ExposureTime,
                               ExposureTime2 = ExposureTime2,
                               PreExposureTime = PreExposureTime,
                               Shutters = Shutters.Copy(),
                               DarkGainCorrectionType = DarkGainCorrectionType,
                               PreExposurePauseTime = PreExposurePauseTime,
                               ScintillatorPixelSize = ScintillatorPixelSize,
                               PostMagnification = PostMagnification
                           };
            return clone;
        }
    }
}
