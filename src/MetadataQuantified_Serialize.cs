/*
 * Converts the object to and from XML text using one XmlSerializer, built on first use and shared
 * by all instances. Serialize writes into a MemoryStream with the xsi and nil prefixes declared,
 * rewinds it and reads it back as a string. Deserialize parses a string back into a new object.
 * The out-parameter variants catch exceptions and report them instead of throwing.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using Interfaces.Quantified;
    public sealed partial class MetadataQuantified
    {
        private static XmlSerializer _serializer;
        /// <summary>
        /// Embedded resource name of the schema that the validation code loads.
        /// </summary>
        internal const string XsdResourcePath = "Rendario.Common.Metadata.XSD.RendarioMetadata1.0.xsd";
        private static XmlSerializer serializer {
            get {
                // Built on first access and reused after that.
                if (_serializer == null) { _serializer = new XmlSerializer(typeof(MetadataQuantified)); }
                return _serializer;
            }
        }

        public string Serialize()
        {
            // Disposing the reader also disposes the MemoryStream from serializeToStream.
            using (var reader = new StreamReader(serializeToStream()))
            {
                return reader.ReadToEnd();
            }
        }

        public string Serialize(out Exception exception)
        {
            var data = string.Empty;
            exception = null;
            // On failure the empty string is returned and exception holds the cause.
            try { data = Serialize(); }
            catch (Exception ex) { exception = ex; }
            return data;
        }

        private MemoryStream serializeToStream()
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            namespaces.Add("nil", "http://schemas.rendario.com/Metadata/v1/2013/07");
            var stream = new MemoryStream();
            serializer.Serialize(stream, this, namespaces);
            // Without rewinding, the reader would start at the end and return an empty string.
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        public static Boolean Deserialize(string xml, out MetadataQuantified obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (Exception e) {
                exception = e;
                return false;
            }
        }

        public static bool Deserialize(string xml, out MetadataQuantified obj)
        {
            Exception exception;
            return Deserialize(xml, out obj, out exception);
        }

        public static MetadataQuantified Deserialize(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                // Malformed XML or an unexpected root element makes the serializer throw.
                return (MetadataQuantified)serializer.Deserialize(reader);
            }
        }
    }
}
