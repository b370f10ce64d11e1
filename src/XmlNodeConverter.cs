/*
 * Provides two-way conversion between an XmlNode and a string, limited to string on both sides;
 * other source and destination types go to the base TypeConverter. ConvertTo writes the node's
 * outer XML, and ConvertFrom parses such text into a fresh document, so a value survives the round
 * trip as markup.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// Turns an XmlNode into its XML text and back. Empty text is no node; text that is not well
    /// formed XML throws an XmlException, so the grid refuses it.
    /// </summary>
    public class XmlNodeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Whitespace-only text such as "  " trims to length zero and also yields null
                // rather than reaching the parser.
                if (((string)value).Trim().Length == 0)
                {
                    return null;
                }
                var document = new XmlDocument();
                document.LoadXml((string)value);
                // Returns the root element, owned by a new XmlDocument created on each call.
                return document.DocumentElement;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null or any non-node value becomes an empty string, which ConvertFrom turns back
                // into null.
                return value is XmlNode ? ((XmlNode)value).OuterXml : string.Empty;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
