/*
 * Pairs an application scope string with a block of arbitrary XML, and carries attributes for XML
 * serialization and property-grid editing. The XML is either parsed from text or taken as an
 * existing node.
 */
using System;
using System.Linq;

namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType]
    [TypeConverter(typeof(CustomSectionConverter))]
    [Description("Any Arbitrary application defined XML.")]
    [RefreshProperties(RefreshProperties.All)]
    public struct CustomSection
    {
        public CustomSection(String scope, String anyXmlString)
            : this()
        {
            Scope = scope;

            XmlDocument doc = new XmlDocument();
            // Throws XmlException on malformed text. AnyXML then holds only the root element of
            // the newly built document.
            doc.LoadXml(anyXmlString);

            AnyXML = doc.DocumentElement;
        }

        public CustomSection(String scope, XmlNode anyXml)
            : this()
        {
            Scope = scope;
            AnyXML = anyXml;
        }

        [XmlAttribute("scope")]
        [Category("Application")]
        [Description("The Application scope of tracked properties. (What application do these properties belong too).")]
        [RefreshProperties(RefreshProperties.All)]
        public String Scope { get; set; }

        [XmlAnyElement(Order = 1)]
        [Category("Properties")]
        [Description("Any Arbitrary application defined XML.")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(XmlNodeConverter))]
        [Editor(typeof(XmlNodeEditor), typeof(UITypeEditor))]
        public XmlNode AnyXML { get; set; }

        public CustomSection Clone()
        {
            // MemberwiseClone boxes the struct and copies its fields, so the result refers to the
            // same XmlNode, and edits to that XML show in both.
            return (CustomSection)this.MemberwiseClone();
        }

        public CustomSection Copy()
        {
            // Passes along the same XmlNode reference, so for the XML this gives the same sharing
            // as Clone.
            return new CustomSection(this.Scope, this.AnyXML);
        }
    }
}
