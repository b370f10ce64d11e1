using System.Xml;
using System.Windows;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata.Interfaces.DataTypes
{
    /// <summary>
    /// This internal class holds methods meant to be used to assist in writing xml. For example, a method might 
    /// write out an element, but neglect to include the continueOnSerializationFailure flag checking or empty collection checking.
    /// This class would hold an extension method for writing out the element while checking those things.
    /// </summary>
    static class XmlHelper
    {
        /// <summary>
        /// Writes the element unconditionally, with no ShouldSerialize check. WriteValue formats
        /// the double culture-invariantly, so 1.5 is written as 1.5 whatever the thread culture.
        /// </summary>
        internal static void WriteDoubleValueAsElementContent(this System.Xml.XmlWriter writer, string elementName, double value)
        {
            writer.WriteStartElement(elementName);
            writer.WriteValue(value);
            writer.WriteEndElement();
        }
    }
}
