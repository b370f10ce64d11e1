/*
 * Holds the scan engine settings as an observable, XML-serializable object, and supplies
 * property-grid converters for it and for optics and stage settings. Each public property setter
 * ignores a value equal to the current non-null one; otherwise it stores the value and raises
 * PropertyChanged through OnPropertyChanged. Paired ShouldSerialize methods decide whether each
 * property is written out. Explicit IScanSettings members expose the Time and Angle quantities as
 * plain doubles and the area as a System.Drawing rectangle, and route writes back through the same
 * setters. The three converters only change the text shown for a collapsed object; expansion comes
 * from ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows;
using System.Globalization;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Makes an OpticsQuantified node expandable in a property grid, while its collapsed row reads
    /// as a fixed caption.
    /// </summary>
    public class OpticsConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Adds string to the convertible targets so the grid asks for display text; every other
        /// target is left to the base converter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return ((destinationType == typeof(string)) || base.CanConvertTo(context, destinationType));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only an OpticsQuantified value gets the caption; any other value, including null,
            // falls through to the base conversion.
            if ((destinationType == typeof(string)) && (value is OpticsQuantified))
            {
                return "Optics";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// XmlType makes the serializer use ScanSettings as the XML type name instead of the class
    /// name, and the TypeConverter attribute gives the object its caption and expandable children
    /// in a property grid.
    /// </summary>
    [Serializable()]
    [XmlType("ScanSettings")]
    [TypeConverter(typeof(ScanSettingsConverter))]
    [Description("Settings of the Scan Engine.")]
    public class ScanSettingsQuantified : INotifyPropertyChanged, IScanSettingsQuantified, IScanSettings
    {
        /// <summary>
        /// Backing fields hold the raw values; null in a reference or nullable field means the
        /// setting was never given.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time dwellTimeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Drawing.Size scanSizeField;

        /// <summary>
        /// May be null in the field, but the ScanArea getter replaces null with an empty RectangleI
        /// on first read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RectangleI? scanAreaField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool? mainsLockOnField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time lineTimeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? lineIntegrationCountField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? lineInterlacingField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time frameTimeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private Time acquisitionTimeField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private Angle scanRotationField;

        /// <summary>
        /// Leaves every field at its default, so unlike the public constructors,
        /// LineIntegrationCount and LineInterlacing start as null rather than 1.
        /// </summary>
        internal ScanSettingsQuantified()
        {
        }

        /// <summary>
        /// Chains with a null rotation, so ScanRotation stays unset.
        /// </summary>
        public ScanSettingsQuantified(System.Drawing.Size scanSize)
            :this(scanSize, null)
        {
        }

        public ScanSettingsQuantified(System.Drawing.Size scanSize, Angle scanRotation)
        {
            // Writes the backing fields directly, so these defaults of 1, which match the
            // DefaultValue attributes, raise no PropertyChanged.
            lineIntegrationCountField = 1;
            lineInterlacingField = 1;
            // Goes through the setters; any PropertyChanged raised here reaches no one, because no
            // handler can be subscribed while the constructor is still running.
            ScanSize = scanSize;
            ScanRotation = scanRotation;
        }

        #region Public Properties

        [Category("Optional")]
        [Description("Time to scan one pixel. (Scan only)")]
        public Time DwellTime
        {
            get
            {
                return dwellTimeField;
            }
            set
            {
                // The equality check only runs for a non-null current value, so assigning null
                // while the field is already null still stores it and raises PropertyChanged; the
                // other nullable setters below follow the same pattern.
                if ((this.dwellTimeField != null) && this.dwellTimeField.Equals(value))
                {
                    return;
                }
                this.dwellTimeField = value;
                this.OnPropertyChanged("DwellTime");
            }
        }

        /// <summary>
        /// Follows the ShouldSerialize{Property} naming convention that XmlSerializer and the
        /// component model look for when deciding whether to write the property; EditorBrowsable
        /// hides it from IntelliSense. Time and Angle values go to ShouldSerializeHelper, and the
        /// other types to Interfaces.DataTypes.ShouldSerializeHelpers.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDwellTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(DwellTime);
        }

        [Category("Required")]
        [Description("Total size of the frame (scan only) Width, Height [pixels]. Total size possible.\r\nAlso spans the resolution of the pixel series or spectrum series.")]
        [TypeConverter(typeof(System.Drawing.SizeConverter))]
        public System.Drawing.Size ScanSize
        {
            get
            {
                return scanSizeField;
            }
            set
            {
                // Size is a struct, so it is never null and equality compares Width and Height;
                // for example, setting 512x512 over 512x512 raises nothing.
                if (scanSizeField.Equals(value))
                {
                    return;
                }
                scanSizeField = value;
                this.OnPropertyChanged("ScanSize");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeScanSize()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(ScanSize);
        }

        [Category("Optional")]
        [Description("Rectangular area of the scan. The actual captured area, which must be <= the Scan Size.\r\nexpressed in pixel units as defined by the scan size.\r\nIf the ScanArea is not provided then it is assumed to be the Scan Size with 0,0 for X, Y.")]
        public RectangleI? ScanArea
        {
            get
            {
                // Never returns null: a null field is replaced with a new RectangleI and stored,
                // without raising PropertyChanged. Because ShouldSerializeScanArea reads this
                // getter, even that check fills in the field.
                return scanAreaField ?? (scanAreaField = new RectangleI());
            }
            set
            {
                // A value equal to the current area is ignored; setting null clears the field, but
                // the next read recreates an empty rectangle.
                if ((this.scanAreaField != null) && this.scanAreaField.Equals(value))
                {
                    return;
                }
                this.scanAreaField = value;
                this.OnPropertyChanged("ScanArea");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeScanArea()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(ScanArea);
        }

        [Category("Optional")]
        [Description("If on (true), the image line or frame scan frequency is synced with the power supply frequency.")]
        public bool? MainsLockOn
        {
            get
            {
                return mainsLockOnField;
            }
            set
            {
                // The comparison is on the nullable value, so changing true to false or true to
                // null both count as changes and notify listeners.
                if ((this.mainsLockOnField != null) && this.mainsLockOnField.Equals(value))
                {
                    return;
                }
                this.mainsLockOnField = value;
                this.OnPropertyChanged("MainsLockOn");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeMainsLockOn()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(MainsLockOn);
        }

        [Category("Optional")]
        [Description("Time to scan one line including flyback time.(Scan Only)")]
        public Time LineTime
        {
            get
            {
                return lineTimeField;
            }
            set
            {
                if ((this.lineTimeField != null) && this.lineTimeField.Equals(value))
                {
                    return;
                }
                this.lineTimeField = value;
                this.OnPropertyChanged("LineTime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeLineTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(LineTime);
        }

        /// <summary>
        /// DefaultValue(1) lets a property grid treat 1 as the unchanged value and reset the
        /// property to it.
        /// </summary>
        [Category("Optional")]
        [Description("The number of lines that you average before you proceed to the next line. Default value is 1.")]
        [DefaultValue(1)]
        public int? LineIntegrationCount
        {
            get
            {
                return lineIntegrationCountField;
            }
            set
            {
                if ((this.lineIntegrationCountField != null) && this.lineIntegrationCountField.Equals(value))
                {
                    return;
                }
                this.lineIntegrationCountField = value;
                this.OnPropertyChanged("LineIntegrationCount");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeLineIntegrationCount()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(LineIntegrationCount);
        }

        [Category("Optional")]
        [Description("The number of partial frames to get one total frame. Default value is 1.")]
        [DefaultValue(1)]
        public int? LineInterlacing
        {
            get
            {
                return lineInterlacingField;
            }
            set
            {
                if ((this.lineInterlacingField != null) && this.lineInterlacingField.Equals(value))
                {
                    return;
                }
                this.lineInterlacingField = value;
                this.OnPropertyChanged("LineInterlacing");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeLineInterlacing()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(LineInterlacing);
        }

        [Category("Optional")]
        [Description("Time to scan one frame, including flyback times. (scan only)")]
        public Time FrameTime
        {
            get
            {
                return frameTimeField;
            }
            set
            {
                if ((this.frameTimeField != null) && this.frameTimeField.Equals(value))
                {
                    return;
                }
                this.frameTimeField = value;
                this.OnPropertyChanged("FrameTime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeFrameTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(FrameTime);
        }

        [Category("Optional")]
        [Description("Total time taken to acquire the image/result. Always >= the frame time, but may be larger due to post processing or multi-frame compositing.")]
        public Time AcquisitionTime
        {
            get
            {
                return acquisitionTimeField;
            }
            set
            {
                if ((this.acquisitionTimeField != null) && this.acquisitionTimeField.Equals(value))
                {
                    return;
                }
                this.acquisitionTimeField = value;
                this.OnPropertyChanged("AcquisitionTime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionTime()
        {
            return ShouldSerializeHelper.ShouldSerialize(AcquisitionTime);
        }

        [Category("Optional")]
        [Description("The rotation angle of the scan.")]
        public Angle ScanRotation
        {
            get
            {
                return scanRotationField;
            }
            set
            {
                if ((this.scanRotationField != null) && this.scanRotationField.Equals(value))
                {
                    return;
                }
                this.scanRotationField = value;
                this.OnPropertyChanged("ScanRotation");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeScanRotation()
        {
            return ShouldSerializeHelper.ShouldSerialize(ScanRotation);
        }

        #endregion
        #region Interface Properties

        /// <summary>
        /// Explicit IScanSettings members present each quantity as a bare double. Reading relies on
        /// an explicit conversion from the quantity to double?, and writing wraps the number in a
        /// new quantity, or stores null when no value is given.
        /// </summary>
        double? IScanSettings.AcquisitionTime
        {
            get
            {
                return (double?)AcquisitionTime;
            }
            set
            {
                // Assigns through the public property, so the equality check and the
                // PropertyChanged event named AcquisitionTime apply here as well.
                AcquisitionTime = value.HasValue ? new Time(value.Value) : null;
            }
        }

        double? IScanSettings.DwellTime
        {
            get
            {
                return (double?)DwellTime;
            }
            set
            {
                DwellTime = value.HasValue ? new Time(value.Value) : null;
            }
        }

        double? IScanSettings.FrameTime
        {
            get
            {
                return (double?)FrameTime;
            }
            set
            {
                FrameTime = value.HasValue ? new Time(value.Value) : null;
            }
        }

        double? IScanSettings.LineTime
        {
            get
            {
                return (double?)LineTime;
            }
            set
            {
                LineTime = value.HasValue ? new Time(value.Value) : null;
            }
        }

        double? IScanSettings.ScanRotation
        {
            get
            {
                return (double?)ScanRotation;
            }
            set
            {
                // A double is wrapped as an Angle; a null double leaves the rotation unset.
                ScanRotation = value.HasValue ? new Angle(value.Value) : null;
            }
        }

        System.Drawing.Rectangle? IScanSettings.ScanArea
        {
            get
            {
                // ScanArea never yields null, so this cast always receives a rectangle, the empty
                // one when no area was set.
                return (System.Drawing.Rectangle?)ScanArea;
            }
            set
            {
                // Converts through RectangleI's conversion and then passes through the ScanArea
                // setter, so the equality check and notification apply.
                ScanArea = (RectangleI?)value;
            }
        }
        #endregion
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by every public property setter, with the property's name, after a value actually
        /// changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means an unsubscribe on another thread,
            // between the null check and the call, cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region XmlSerialization Helpers
        /// <summary>
        /// Lets an owning object ask whether these settings hold anything worth writing; the whole
        /// instance is handed to the shared helper.
        /// </summary>
        internal bool ShouldSerializeClass()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }
        #endregion
    }

    /// <summary>
    /// Gives a ScanSettingsQuantified the caption Scan Settings in a property grid, while its
    /// properties stay expandable beneath it.
    /// </summary>
    public class ScanSettingsConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return ((destinationType == typeof(string)) || base.CanConvertTo(context, destinationType));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Any value other than a ScanSettingsQuantified, or any target other than string,
            // falls through to ExpandableObjectConverter.
            if ((destinationType == typeof(string)) && (value is ScanSettingsQuantified))
            {
                return "Scan Settings";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }


	/// <summary>
	/// Same pattern for StageSettingsQuantified, which is shown with the caption Stage Settings.
	/// </summary>
	public class StageSettingsConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return ((destinationType == typeof(string)) || base.CanConvertTo(context, destinationType));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if ((destinationType == typeof(string)) && (value is StageSettingsQuantified))
			{
				return "Stage Settings";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
