namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Windows;
    using System.Xml.Serialization;
    using Rendario.Common;
    using Rendario.Common.Metadata.Interfaces;
    using Rendario.Common.Metadata.Interfaces.DataTypes;
    using Rendario.Common.Metadata.Interfaces.Quantified;
    using Rendario.Common.Quantities;
    using Rendario.Common.Types;

    /// <summary>
    /// This acquisition metadata subgroup defines the properties related to the resulting binary data.
    /// </summary>
    [Serializable]
    // Suppressed Because this type is serialized from Stream and the type name must b kept the the same as in XSD, for future versions to be compatible and be able to load also old data.
    [SuppressMessage("Microsoft.Naming", "CA1720:CheckForIncompatibleTypeNames")]
    [XmlType("BinaryResult")]
    [TypeConverter(typeof(BinaryResultConverter))]
    [Description("Properties related to the resulting binary data such as an image.")]
    public class BinaryResultQuantified : INotifyPropertyChanged, IBinaryResultQuantified
    {
        /// <summary>
        /// The basic unit of acquisition.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AcquisitionUnit? acquisitionUnitField;
        /// <summary>
        /// The method used to compose the <see cref="AcquisitionUnit"/>s.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private CompositionType? compositionTypeField;
        /// <summary>
        /// The x and y dimension of the image. (the number of pixels)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PointUInt? imageSizeField;
        /// <summary>
        /// Defines which detector is the main detector that has been used to form the result.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string detectorField;
        /// <summary>
        /// Type of filter used, e.g. integrate or average filter, etc.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string filterTypeField;
        /// <summary>
        /// User-Selected value that describes the filtering. For RecursiveAverage
        /// filter, (Averaging: alpha).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? recursiveFilterCoefficientField;
        /// <summary>
        /// Number of source frames combined using the averaging or integration filter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? filterFrameCountField;
        /// <summary>
        /// X and Y physical size of the image data pixels.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Point<Quantity>? pixelSizeField;
        /// <summary>
        /// Relative distance the top-left (0,0) pixel represents from the geometric center of the scanned area (the 0,0 x,y coordinate).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Point? offsetField;
        /// <summary>
        /// Multiplication factor to convert intensity values to other physical measurement in the event they do not represent intensity. 
        /// default intensity scale = 1.0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Quantity intensityScaleField;
        /// <summary>
        /// The value added to the scaled input value to determine actual intensity. 
        /// Default IntensityOffset = 0.0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? intensityOffsetField;
        /// <summary>
        /// Luminosity value in the image to display as the "black" (darkest) level. (E.g. for histogram "stretching.")
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? blackLevelField;
        /// <summary>
        /// Luminosity value in the image to display as the "white" (brightest) level. (E.g. for histogram "stretching.")
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? whiteLevelField;
        /// <summary>
        /// Computed maximum numeric value of pixel values of the unprocessed image.  For 
        /// grayscale images corresponds to the white-most value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? pixelValueMaximumField;
        /// <summary>
        /// Computed minimum numeric value of pixel values of the unprocessed image.  For
        /// grayscale images corresponds to the black-most value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? pixelValueMinimumField;
        /// <summary>
        /// Computed average (mean) numeric value of pixel values of the unprocessed image.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? pixelValueMeanField;
        /// <summary>
        /// Computed standard deviation numeric value of pixel values of the unprocessed image.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? pixelValueStandardDeviationField;
        /// <summary>
        /// Sharpness as computed from the image pixel data.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? sharpnessField;
        /// <summary>
        /// The algorithm used to calculate the sharpness value.  Default: Unknown.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string sharpnessAlgorithmField;
        /// <summary>
        /// Contrast which is applied to the image after acquisition and prior to saving.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? digitalContrastField;
        /// <summary>
        /// Brightness which is applied to the image after acquisition and prior to saving. 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? digitalBrightnessField;
        /// <summary>
        /// Image adjustment gamma setting.  Default of 1.0 = no adjustment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? gammaField;
        /// <summary>
        /// Sigma adjustment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private double? sigmaField;
        /// <summary>
        /// The type of color channel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Encoding? encodingField;
        /// <summary>
        /// The number of bits per pixel.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? bitsPerPixelField;

        /// <summary>
        /// The reference transformation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ReferenceTransformation referenceTransformationField;

        /// <summary>
        /// The acquisition area
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RectangleR? acquisitionAreaField;

        /// <summary>
        /// The detectorIndex.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? detectorIndexField;

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryResult"/> class.
        /// </summary>
        public BinaryResultQuantified()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryResult"/> class.
        /// </summary>
        /// <param name="acquisitionUnit">Defines the basic unit of acquisition.</param>
        /// <param name="compositionType">Composition type which is used to create the results.</param>
        /// <param name="detector">Defines which detector is the main detector that has been used to form the result.</param>
        public BinaryResultQuantified(AcquisitionUnit acquisitionUnit, CompositionType compositionType, string detector)
        {
            // The parameterless constructor, which XmlSerializer requires, leaves every field
            // null. Only this constructor seeds scale, offset and gamma with the values named in
            // their DefaultValue attributes (1.0 with no unit, 0.0 and 1.0). They are written
            // straight to the fields, so no PropertyChanged is raised for them.
            this.intensityScaleField = new Quantity(1.0,Unit.None);
            this.intensityOffsetField = 0.0;
            this.gammaField = 1.0;

            // These go through the setters, so each raises PropertyChanged even though no handler
            // can be attached yet. Since the fields start null, AcquisitionUnit and
            // CompositionType are always stored, and Detector is stored even when the argument is
            // null.
            this.AcquisitionUnit = acquisitionUnit;
            this.CompositionType = compositionType;
            this.Detector = detector;
        }

        /// <summary>
        /// The basic unit of acquisition.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The basic unit of acquisition.")]
        public AcquisitionUnit? AcquisitionUnit
        {
            get
            {
                return this.acquisitionUnitField;
            }

            set
            {
                // Nullable Equals treats two nulls as equal, so assigning null to an unset unit
                // does nothing. Any other change is stored and announced.
                if (this.acquisitionUnitField.Equals(value))
                {
                    return;
                }

                this.acquisitionUnitField = value;
                this.OnPropertyChanged("AcquisitionUnit");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionUnit()
        {
            // XmlSerializer and the property grid find ShouldSerialize plus the property name by
            // name. Returning false leaves the member out of the XML and shows it as unmodified in
            // the grid, so renaming the property means renaming this method too.
            return ShouldSerializeHelpers.ShouldSerialize(this.AcquisitionUnit);
        }

        /// <summary>
        /// The method used to compose the <see cref="AcquisitionUnit"/>.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The method used to compose the acquisition units.")]
        public CompositionType? CompositionType
        {
            get
            {
                return this.compositionTypeField;
            }

            set
            {
                // Same rule as AcquisitionUnit: null over null is a no-op, every real change
                // raises PropertyChanged.
                if (this.compositionTypeField.Equals(value))
                {
                    return;
                }

                this.compositionTypeField = value;
                this.OnPropertyChanged("CompositionType");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeCompositionType()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.CompositionType);
        }

        /// <summary>
        /// The x and y dimension of the image. (the number of pixels)
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The number of pixels in the X and Y Dimension.")]
        public PointUInt? ImageSize
        {
            get
            {
                return this.imageSizeField;
            }

            set
            {
                // Unlike AcquisitionUnit, this check needs a stored value. While ImageSize is
                // null, every assignment, null included, is stored and raises PropertyChanged.
                if (this.imageSizeField.HasValue && this.imageSizeField.Equals(value))
                {
                    return;
                }

                this.imageSizeField = value;
                this.OnPropertyChanged("ImageSize");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeImageSize()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.ImageSize);
        }

        /// <summary>
        /// Defines which detector is the main detector that has been used to form the result.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Defines which detector is the main detector that has been used to form the result.")]
        [TypeConverter(typeof(DetectorNameValuesConverter))]
        public string Detector
        {
            get
            {
                return this.detectorField;
            }

            set
            {
                // String Equals is ordinal and case sensitive, so "SE" replacing "se" counts as a
                // change and is announced. While no detector is set, any assignment, null
                // included, raises the event.
                if (this.detectorField != null && this.detectorField.Equals(value))
                {
                    return;
                }

                this.detectorField = value;
                this.OnPropertyChanged("Detector");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDetector()
        {
            // This is ShouldSerializeHelper, without the final s. It is a different class from the
            // ShouldSerializeHelpers used for the nullable struct members above.
            return ShouldSerializeHelper.ShouldSerialize(this.Detector);
        }

        /// <summary>
        /// Type of filter used, e.g. integrate or average filter, etc.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Type of filter used, e.g. integrate or average filter, etc.")]
        [TypeConverter(typeof(FilterTypeValuesConverter))]
        public string FilterType
        {
            get
            {
                return this.filterTypeField;
            }

            set
            {
                // Same rule as Detector: ordinal, case-sensitive comparison, and every assignment
                // is announced while the field is null.
                if (this.filterTypeField != null && this.filterTypeField.Equals(value))
                {
                    return;
                }

                this.filterTypeField = value;
                this.OnPropertyChanged("FilterType");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeFilterType()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.FilterType);
        }

        /// <summary>
        /// User-Selected value that describes the filtering.  For RecursiveAverage filter, (Averaging: alpha)
        /// </summary>
        [Category(Categories.Optional)]
        [Description("User-Selected value that describes the filtering.  For RecursiveAverage filter, ( Averaging: alpha).")]
        public double? RecursiveFilterCoefficient
        {
            get
            {
                return this.recursiveFilterCoefficientField;
            }

            set
            {
                // Nullable double Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                // such reassignments raise no notification. While the coefficient is null, every
                // assignment is announced.
                if (this.recursiveFilterCoefficientField.HasValue && this.recursiveFilterCoefficientField.Equals(value))
                {
                    return;
                }

                this.recursiveFilterCoefficientField = value;
                this.OnPropertyChanged("RecursiveFilterCoefficient");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeRecursiveFilterCoefficient()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.RecursiveFilterCoefficient);
        }

        /// <summary>
        /// Number of source frames combined using the averaging or integration filter.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Number of source frames combined using the averaging or integration filter.")]
        public int? FilterFrameCount
        {
            get
            {
                return this.filterFrameCountField;
            }

            set
            {
                // Plain Nullable Equals: assigning null to an unset count is a no-op, unlike the
                // double properties that check HasValue first.
                if (this.filterFrameCountField.Equals(value))
                {
                    return;
                }

                this.filterFrameCountField = value;
                this.OnPropertyChanged("FilterFrameCount");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeFilterFrameCount()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.FilterFrameCount);
        }

        /// <summary>
        /// Physical size of the image pixel. (In X,Y dimension. m, eV, m-1, rad)
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Physical size of the image pixel. (In X,Y dimension. m, eV, m-1, rad)")]
        [RefreshProperties(RefreshProperties.All)]
        public Point<Quantity>? PixelSize
        {
            get
            {
                return this.pixelSizeField;
            }

            set
            {
                // The early return needs a stored size. Otherwise the value is compared with
                // Point<Quantity>.Equals, so unit differences decide equality as that type defines
                // them.
                if (this.pixelSizeField.HasValue && this.pixelSizeField.Equals(value))
                {
                    return;
                }

                this.pixelSizeField = value;
                this.OnPropertyChanged("PixelSize");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePixelSize()
        {
            // PixelSize uses the BothRequired variant of the helper, not the plain ShouldSerialize
            // used for the other members.
            return ShouldSerializeHelper.ShouldSerializeBothRequired(this.PixelSize);
        }

        /// <summary>
        /// Vertical and horizontal physical offset of the image from the center of the scan. Default is (0.0, 0.0).
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Relative distance the top-left (0,0) pixel represents from the geometric center of the scanned area (the 0,0 x,y coordinate).")]
        public Point? Offset
        {
            get
            {
                return this.offsetField;
            }

            set
            {
                if (this.offsetField.HasValue && this.offsetField.Equals(value))
                {
                    return;
                }

                this.offsetField = value;
                this.OnPropertyChanged("Offset");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeOffset()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.Offset);
        }

        /// <summary>
        /// Multiplication factor to convert intensity values to other physical measurement in the event they do not represent intensity. 
        /// default intensity scale = 1.0.
        /// </summary>
        [Category(Categories.Optional)]
        [DefaultValue(1.0)]
        [Description("Multiplication factor to convert intensity values to other physical measurement in the event they do not represent intensity.\r\ndefault intensity scale = 1.0.")]
        public Quantity IntensityScale
        {
            get
            {
                // A null scale is returned as null. Otherwise the value is produced by
                // QuantityDimensionCache.QuantityFrom, and the stored field itself is not
                // returned.
                return this.intensityScaleField == null ? this.intensityScaleField : DimensionDescriptors.QuantityDimensionCache.QuantityFrom(this.intensityScaleField);
            }

            set
            {
                // Two null scales count as equal, so clearing an already cleared scale raises no
                // notification. A non-null stored value is compared with Quantity.Equals.
                if ((this.intensityScaleField != null && this.intensityScaleField.Equals(value)) || (this.intensityScaleField == null && value == null))
                {
                    return;
                }

                // The field keeps its own Quantity built from Value and Unit rather than the
                // caller's instance.
                this.intensityScaleField = value == null ? null : new Quantity(value.Value, value.Unit);
                this.OnPropertyChanged("IntensityScale");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeIntensityScale()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.IntensityScale);
        }

        /// <summary>
        /// The value added to the scaled input value to determine actual intensity. 
        /// Default IntensityOffset = 0.0.
        /// </summary>
        [Category(Categories.Optional)]
        [DefaultValue(0.0)]
        [Description("The value added to the scaled input value to determine actual intensity.\r\nDefault IntensityOffset = 0.0.")]
        public double? IntensityOffset
        {
            get
            {
                return this.intensityOffsetField;
            }

            set
            {
                // The stored 0.0 from the constructor compares equal to -0.0, so that assignment
                // raises no notification.
                if (this.intensityOffsetField.HasValue && this.intensityOffsetField.Equals(value))
                {
                    return;
                }

                this.intensityOffsetField = value;
                this.OnPropertyChanged("IntensityOffset");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeIntensityOffset()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.IntensityOffset);
        }

        /// <summary>
        /// Luminosity value in the image to display as the "black" (darkest) level. (E.g. for histogram "stretching.")
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Luminosity value in the image to display as the \"black\" (darkest) level. (E.g. for histogram \"stretching.\")")]
        public double? BlackLevel
        {
            get
            {
                return this.blackLevelField;
            }

            set
            {
                if (this.blackLevelField.HasValue && this.blackLevelField.Equals(value))
                {
                    return;
                }

                this.blackLevelField = value;
                this.OnPropertyChanged("BlackLevel");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeBlackLevel()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.BlackLevel);
        }

        /// <summary>
        /// Luminosity value in the image to display as the "white" (brightest) level. (E.g. for histogram "stretching.")
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Luminosity value in the image to display as the \"white\" (brightest) level. (E.g. for histogram \"stretching.\")")]
        public double? WhiteLevel
        {
            get
            {
                return this.whiteLevelField;
            }

            set
            {
                if (this.whiteLevelField.HasValue && this.whiteLevelField.Equals(value))
                {
                    return;
                }

                this.whiteLevelField = value;
                this.OnPropertyChanged("WhiteLevel");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeWhiteLevel()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.WhiteLevel);
        }

        /// <summary>
        /// Computed maximum numeric value of pixel values of the unprocessed image.  For 
        /// grayscale images corresponds to the white-most value.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Computed maximum numeric value of pixel values of the unprocessed image. For grayscale images corresponds to the white-most value.")]
        public double? PixelValueMaximum
        {
            get
            {
                return this.pixelValueMaximumField;
            }

            set
            {
                if (this.pixelValueMaximumField.HasValue && this.pixelValueMaximumField.Equals(value))
                {
                    return;
                }

                this.pixelValueMaximumField = value;
                this.OnPropertyChanged("PixelValueMaximum");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePixelValueMaximum()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.PixelValueMaximum);
        }

        /// <summary>
        /// Computed minimum numeric value of pixel values of the unprocessed image.  For
        /// grayscale images corresponds to the black-most value.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Computed minimum numeric value of pixel values of the unprocessed image. For grayscale images corresponds to the black-most value.")]
        public double? PixelValueMinimum
        {
            get
            {
                return this.pixelValueMinimumField;
            }

            set
            {
                if (this.pixelValueMinimumField.HasValue && this.pixelValueMinimumField.Equals(value))
                {
                    return;
                }

                this.pixelValueMinimumField = value;
                this.OnPropertyChanged("PixelValueMinimum");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePixelValueMinimum()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.PixelValueMinimum);
        }

        /// <summary>
        /// Computed average (mean) numeric value of pixel values of the unprocessed image.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Computed average (mean) numeric value of pixel values of the unprocessed image.")]
        public double? PixelValueMean
        {
            get
            {
                return this.pixelValueMeanField;
            }

            set
            {
                if (this.pixelValueMeanField.HasValue && this.pixelValueMeanField.Equals(value))
                {
                    return;
                }

                this.pixelValueMeanField = value;
                this.OnPropertyChanged("PixelValueMean");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePixelValueMean()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.PixelValueMean);
        }

        /// <summary>
        /// Computed standard deviation numeric value of pixel values of the unprocessed image.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Computed standard deviation numeric value of pixel values of the unprocessed image.")]
        public double? PixelValueStandardDeviation
        {
            get
            {
                return this.pixelValueStandardDeviationField;
            }

            set
            {
                if (this.pixelValueStandardDeviationField.HasValue && this.pixelValueStandardDeviationField.Equals(value))
                {
                    return;
                }

                this.pixelValueStandardDeviationField = value;
                this.OnPropertyChanged("PixelValueStandardDeviation");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePixelValueStandardDeviation()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.PixelValueStandardDeviation);
        }

        /// <summary>
        /// Sharpness as computed from the image pixel data.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Sharpness as computed from the image pixel data.")]
        public double? Sharpness
        {
            get
            {
                return this.sharpnessField;
            }

            set
            {
                if (this.sharpnessField.HasValue && this.sharpnessField.Equals(value))
                {
                    return;
                }

                this.sharpnessField = value;
                this.OnPropertyChanged("Sharpness");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeSharpness()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.Sharpness);
        }

        /// <summary>
        /// The algorithm used to calculate the sharpness value.  Default: Unknown.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The algorithm used to calculate the sharpness value. Default: Unknown.")]
        [TypeConverter(typeof(SharpnessAlgorithmValuesConverter))]
        public string SharpnessAlgorithm
        {
            get
            {
                return this.sharpnessAlgorithmField;
            }

            set
            {
                if (this.sharpnessAlgorithmField != null && this.sharpnessAlgorithmField.Equals(value))
                {
                    return;
                }

                this.sharpnessAlgorithmField = value;
                this.OnPropertyChanged("SharpnessAlgorithm");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeSharpnessAlgorithm()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.SharpnessAlgorithm);
        }

        /// <summary>
        /// Contrast which is applied to the image after acquisition and prior to saving.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Contrast which is applied to the image after acquisition and prior to saving.")]
        public double? DigitalContrast
        {
            get
            {
                return this.digitalContrastField;
            }

            set
            {
                if (this.digitalContrastField.HasValue && this.digitalContrastField.Equals(value))
                {
                    return;
                }

                this.digitalContrastField = value;
                this.OnPropertyChanged("DigitalContrast");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDigitalContrast()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.DigitalContrast);
        }

        /// <summary>
        /// Brightness which is applied to the image after acquisition and prior to saving.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Brightness which is applied to the image after acquisition and prior to saving.")]
        public double? DigitalBrightness
        {
            get
            {
                return this.digitalBrightnessField;
            }

            set
            {
                if (this.digitalBrightnessField.HasValue && this.digitalBrightnessField.Equals(value))
                {
                    return;
                }

                this.digitalBrightnessField = value;
                this.OnPropertyChanged("DigitalBrightness");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDigitalBrightness()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.DigitalBrightness);
        }

        /// <summary>
        /// Image adjustment gamma setting.  Default of 1.0 = no adjustment.
        /// </summary>
        [Category(Categories.Optional)]
        [DefaultValue(1.0)]
        [Description("Image adjustment gamma setting. Default of 1.0 = no adjustment.")]
        public double? Gamma
        {
            get
            {
                return this.gammaField;
            }

            set
            {
                // A null gamma and the constructor's 1.0 are distinct states. Only the non-null
                // value is compared before storing.
                if (this.gammaField.HasValue && this.gammaField.Equals(value))
                {
                    return;
                }

                this.gammaField = value;
                this.OnPropertyChanged("Gamma");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeGamma()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.Gamma);
        }

        /// <summary>
        /// Sigma adjustment.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("Sigma adjustment.")]
        public double? Sigma
        {
            get
            {
                return this.sigmaField;
            }

            set
            {
                if (this.sigmaField.HasValue && this.sigmaField.Equals(value))
                {
                    return;
                }

                this.sigmaField = value;
                this.OnPropertyChanged("Sigma");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeSigma()
        {
            return ShouldSerializeHelper.ShouldSerialize(this.Sigma);
        }

        /// <summary>
        /// The type of color channel.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The type of color channel.")]
        public Encoding? Encoding
        {
            get
            {
                return this.encodingField;
            }

            set
            {
                // Same HasValue rule as BitsPerPixel: every assignment is announced while no
                // encoding is stored.
                if (this.encodingField.HasValue && this.encodingField.Equals(value))
                {
                    return;
                }

                this.encodingField = value;
                this.OnPropertyChanged("Encoding");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEncoding()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.Encoding);
        }

        /// <summary>
        /// The number of bits per pixel.
        /// </summary>
        [Category(Categories.Optional)]
        [Description("The number of bits per pixel.")]
        public int? BitsPerPixel
        {
            get
            {
                return this.bitsPerPixelField;
            }

            set
            {
                // While the bit count is null, assigning null still stores it and raises
                // PropertyChanged.
                if (this.bitsPerPixelField.HasValue && this.bitsPerPixelField.Equals(value))
                {
                    return;
                }

                this.bitsPerPixelField = value;
                this.OnPropertyChanged("BitsPerPixel");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeBitsPerPixel()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.BitsPerPixel);
        }

        /// <summary>
        /// Gets or sets the reference transformation. The reference transformation matrix translates pixel coordinates to the coordinate system at the sample. The unit can be Meter or Radian.
        /// </summary>
        /// <value>The reference transformation.</value>
        [Category(Categories.Optional)]
        [Description("The reference transformation matrix translates pixel coordinates to the coordinate system at the sample. The unit can be Meter or Radian.")]
        public ReferenceTransformation ReferenceTransformation
        {
            get
            {
                return this.referenceTransformationField;
            }

            set
            {
                if (this.referenceTransformationField.Equals(value))
                {
                    return;
                }

                // Only Meter and Radian are accepted. Any other unit throws ArgumentException
                // before the field is touched, so the old transformation stays and no
                // PropertyChanged is raised. The equality check runs first, so assigning a value
                // equal to the stored one returns without its unit being checked.
                if (value.Unit != Unit.Meter && value.Unit != Unit.Radian)
                {
                    throw new ArgumentException("Unit can be Meter or Radian only.");
                }

                // The field is stored and the change announced only after the unit check has
                // passed.
                this.referenceTransformationField = value;
                this.OnPropertyChanged("ReferenceTransformation");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeReferenceTransformation()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.ReferenceTransformation);
        }

        /// <summary>
        /// Gets or sets the acquisition area. The relative area from the full potential area used for acquisition to arrive at ImageSize and Offset.
        /// </summary>
        /// <value>The acquisition area.</value>
        [Category(Categories.Optional)]
        [Description("The relative area from the full potential area used for acquisition to arrive at ImageSize and Offset.")]
        public RectangleR? AcquisitionArea
        {
            get
            {
                return this.acquisitionAreaField;
            }

            set
            {
                // Plain Nullable Equals uses RectangleR's own equality. Null over null returns
                // early.
                if (this.acquisitionAreaField.Equals(value))
                {
                    return;
                }

                this.acquisitionAreaField = value;
                this.OnPropertyChanged("AcquisitionArea");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionArea()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.AcquisitionArea);
        }

        /// <summary>
        /// Gets or sets the index of the detector. The index of the detector in the list of detectors. Other detectors are listed as well because they may influence the detector.
        /// </summary>
        /// <value>Index of the detector.</value>
        [Category(Categories.Optional)]
        [Description("The index of the detector in the list of detectors. Other detectors are listed as well because they may influence the detector.")]
        public int? DetectorIndex
        {
            get
            {
                return this.detectorIndexField;
            }

            set
            {
                // Null over null returns early here, as for FilterFrameCount.
                if (this.detectorIndexField.Equals(value))
                {
                    return;
                }

                this.detectorIndexField = value;
                this.OnPropertyChanged("DetectorIndex");
            }
        }

        /// <summary>
        /// Determines whether this property should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this property has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDetectorIndex()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.DetectorIndex);
        }

        /// <summary>
        /// The explicit implementations keep the unitless IBinaryResult view apart from the
        /// Quantity-based public members. CA1033 is suppressed because derived types reach the same
        /// data through those public members.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        double? IBinaryResult.IntensityScale
        {
            get
            {
                // Reading through IBinaryResult keeps only the number produced by the Quantity to
                // double? cast; the unit is not passed on.
                return (double?)this.IntensityScale;
            }

            set
            {
                // Values coming through IBinaryResult carry no unit, so they are wrapped with
                // Unit.None. Setting 2.5 stores Quantity(2.5, Unit.None), and any unit set earlier
                // through the quantified property is replaced. Null clears the scale.
                this.IntensityScale = (value == null) ? null : new Quantity(value.Value, Unit.None);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        Point? IBinaryResult.PixelSize
        {
            get
            {
                // Comparing the nullable to null tests HasValue, so Value below is only read when
                // a size exists.
                if (this.PixelSize == null)
                {
                    return null;
                }

                // Each axis Quantity is cast to double and its unit is dropped. An unset PixelSize
                // gives null rather than a zero point.
                return new Point((double)this.PixelSize.Value.X, (double)this.PixelSize.Value.Y);
            }

            set
            {
                // Each axis is wrapped as a unitless Quantity. A point (2.0E-9, 3.0E-9) becomes
                // Quantity(2.0E-9, Unit.None) and Quantity(3.0E-9, Unit.None), replacing any units
                // PixelSize held before. Null clears PixelSize.
                this.PixelSize = (value == null) ? (Point<Quantity>?)null : new Point<Quantity>(new Quantity(value.Value.X, Unit.None), new Quantity(value.Value.Y, Unit.None));
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        Point? IBinaryResult.ImageSize
        {
            get
            {
                // The unsigned pixel counts are handed to the interface as a double-based Point by
                // ConvertToNonQuantifiedHelpers.ToNullablePoint.
                return ConvertToNonQuantifiedHelpers.ToNullablePoint(this.ImageSize);
            }

            set
            {
                // The double coordinates are cast to uint, which drops the fractional part:
                // (1023.9, 767.2) becomes (1023, 767). Callers need to pass non-negative whole
                // pixel counts.
                this.ImageSize = (value == null) ? (PointUInt?)null : new PointUInt((uint)value.Value.X, (uint)value.Value.Y);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        Rect? IBinaryResult.AcquisitionArea
        {
            get
            {
                // Both directions rely on the conversion operators between RectangleR and Rect.
                // Because both are structs, the conversion is lifted for nullables, so null maps
                // to null either way.
                return (Rect?)this.AcquisitionArea;
            }

            set
            {
                // The value goes through the public setter, so an equal area raises no
                // notification.
                this.AcquisitionArea = (RectangleR?)value;
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: EditorBrowsable(EditorBrowsableState.Never)]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Named Event Handler.
        /// </summary>
        /// <param name="propertyName">Property Name.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread after the check cannot leave the call with null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Determines whether this class should be serialized in its parent class.
        /// </summary>
        /// <returns>Returns <code>true</code> if this class has an entry in its parent class.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal bool ShouldSerializeClass()
        {
            // The whole instance is passed to the helper so the parent can leave out the
            // BinaryResult element entirely. The method is internal, so only types in this
            // assembly call it.
            return ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }

    /// <summary>
    /// Converts <see cref="BinaryResultQuantified"/> to a user friendly string in the property grid.
    /// </summary>
    public class BinaryResultConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        /// <returns>
        /// <code>true</code> if <see cref="TypeConverter"/> can perform the conversion; otherwise, <code>false</code>.
        /// </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // This adds only string to what ExpandableObjectConverter already supports. The grid
            // still expands the object into its properties.
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">The CultureInfo to use as the current culture.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        /// <returns>
        /// An Object that represents the converted value.
        /// </returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is BinaryResultQuantified)
            {
                // Every instance shows the same fixed caption whatever its content. Other
                // destination types and other values fall back to the base conversion.
                return "Binary Result";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
