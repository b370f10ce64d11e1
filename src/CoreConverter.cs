/*
 * Makes a CoreQuantified display as the fixed text "Core" wherever a type descriptor asks for its
 * string form. It keeps the expandable child-property view inherited from
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using Rendario.Common.Metadata.Interfaces;
using System.Globalization;


namespace Rendario.Common.Metadata
{
    public class CoreConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) ||
                    base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Values that are not CoreQuantified, and any target type other than string, fall
            // through to the base converter.
            if (destinationType == typeof(string) && value is CoreQuantified)
            {
                return "Core";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
