namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml.Serialization;
    using Rendario.Common.Metadata.Interfaces.DataTypes;
    using Rendario.Common.Metadata.Interfaces.Quantified;

    /// <summary>
    /// Converter for displaying instruments in a more intuitive way
    /// </summary>
    public class InstrumentConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Determines if the converter can convert to the given data type
        /// </summary>
        /// <param name="context">Type description context</param>
        /// <param name="destinationType">Destination type</param>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // A string target is accepted, so a property editor shows the summary text instead of
            // the type name.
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
            if (destinationType == typeof(string) && value is InstrumentQuantified)
            {
                var instrument = (InstrumentQuantified) value;
                // For example, a manufacturer "Acme" gives "Acme Instrument". A null or empty
                // manufacturer gives "Instrument".
                return string.IsNullOrEmpty(instrument.Manufacturer) ? "Instrument" : instrument.Manufacturer + " Instrument";
            }

            // Any other value or target type falls through to the expandable converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
