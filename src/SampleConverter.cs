namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml.Serialization;
    using Rendario.Common.Metadata.Interfaces.DataTypes;
    using Rendario.Common.Metadata.Interfaces.Quantified;
    using Rendario.Common.Quantities;

    /// <summary>
    /// Converter for displaying samples in a more intuitive way
    /// </summary>
    public class SampleConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Determines if the converter can convert to the given data type
        /// </summary>
        /// <param name="context">Type description context</param>
        /// <param name="destinationType">Destination type</param>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Claiming string conversion lets a property grid display a fixed caption for samples.
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts to the specified data type
        /// </summary>
        /// <param name="context"> Type description context</param>
        /// <param name="culture">Culture info </param>
        /// <param name="value">Value to convert</param>
        /// <param name="destinationType">Type to convert to</param>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is SampleQuantified)
            {
                // Every sample shows the same fixed caption, whatever its contents.
                return "Sample";
            }

            // Values that are not samples, or targets other than string, use the base conversion.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
