namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Gives the metadata a caption in a property grid, with the file name when there is one, and
    /// keeps it expandable.
    /// </summary>
    public class MetadataConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is MetadataQuantified)
            {
                var fileName = ((MetadataQuantified)value).Core.FileName;
                return string.IsNullOrEmpty(fileName) ? "Metadata" : "Metadata: " + fileName;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Gives a detector a caption in a property grid: its kind, as the detector rows show it, and
    /// its name when it has one, e.g. "ScanningDetector: ETD".
    /// </summary>
    public class DetectorConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DetectorQuantified)
            {
                var detector = (DetectorQuantified)value;
                var kind = new DetectorCollectionPropertyDescriptor(new DetectorCollection { detector }, 0).DisplayName;
                return string.IsNullOrEmpty(detector.DetectorName) ? kind : kind + ": " + detector.DetectorName;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Gives an aperture the caption that the aperture rows show, e.g. "Aperture: 2 : Objective".
    /// </summary>
    public class ApertureConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is ApertureQuantified)
            {
                return new ApertureCollectionPropertyDescriptor(new ApertureCollection { (ApertureQuantified)value }, 0).DisplayName;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
