namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Turns a DateTime? into text and back for the property grid. Empty text is null, and null
    /// shows as empty text.
    /// </summary>
    public class DateTimePickerConverter : DateTimeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string && ((string)value).Trim().Length == 0)
            {
                return null;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value == null)
            {
                return string.Empty;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
