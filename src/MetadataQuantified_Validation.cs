namespace Rendario.Common.Metadata
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using Interfaces;
    using Interfaces.Quantified;
    public sealed partial class MetadataQuantified
    {
        /// <summary>
        /// Collects messages for one validation run. It is kept per thread, so runs on other
        /// threads don't share it, and cleared at the start of each run.
        /// </summary>
        private static StringBuilder ValidationErrors => validationErrors ??= new StringBuilder();
        [ThreadStatic]
        private static StringBuilder validationErrors;

        /// <summary>
        /// Returns a shallow copy of the object.
        /// </summary>
        public IMetadataQuantified Clone()
        {
            // This is a shallow copy, so it shares the same section objects with this instance,
            // including Core and its Guid. Use Copy for an independent instance.
            return (MetadataQuantified)this.MemberwiseClone();
        }

        /// <summary>
        /// Recommend using Copy() instead.
        /// </summary>
        [Obsolete]
        public IMetadataQuantified DeepCopy()
        {
            return Copy();
        }

        /// <summary>
        /// Returns a copy of the object, while assigning a new guid to the Core/Guid attribute.
        /// </summary>
        public IMetadataQuantified Copy()
        {
            // Round-trips through XML, so only content that would be written is copied. Sections
            // left out by their ShouldSerialize check come back empty. Throws if serializing or
            // parsing fails.
            var txt = Serialize();
            var c = Deserialize(txt);
            // Reading Core creates it if absent, so the copy always gets a new Guid.
            c.Core.Guid = Guid.NewGuid();
            return c;
        }

        /// <summary>
        /// Validates the existing object against the XSD
        /// </summary>
        /// <returns>false if any errors or missing required tags</returns>
        public bool IsValid()
        {
            try { return validateAgainstXsd(this); }
            catch { return false; }
        }

        /// <summary>
        /// Validates the existing object against the XSD
        /// </summary>
        /// <returns>false if any errors or missing required tags</returns>
        public bool IsValid(out Exception exception)
        {
            exception = null;
            try { return validateAgainstXsd(this); }
            catch (Exception ex) { exception = ex; return false; }
        }

        public static bool Validate(MetadataQuantified metadata)
        {
            try { return validateAgainstXsd(metadata); }
            catch { return false; }
        }

        public static bool Validate(MetadataQuantified metadata, out Exception exception)
        {
            exception = null;
            try { return validateAgainstXsd(metadata); }
            catch (Exception ex) { exception = ex; }
            return false;
        }

        private static bool validateAgainstXsd(MetadataQuantified metadata)
        {
            ValidationErrors.Remove(0, ValidationErrors.Length);
            // The schema is an embedded resource in the assembly that defines IMetadata.
            using (Stream xSchemaStream = Assembly.GetAssembly(typeof(IMetadata)).GetManifestResourceStream(XsdResourcePath))
            {
                var readerSettings = new XmlReaderSettings();
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
                readerSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
                readerSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                readerSettings.ValidationEventHandler += validationCallBack;

                // If the resource is missing, no schema is added. The reader then reports
                // warnings, which the callback records, so validation fails instead of passing.
                if (xSchemaStream != null)
                    readerSettings.Schemas.Add(null, XmlReader.Create(xSchemaStream));

                // Reading to the end drives validation. Problems go to the callback instead of
                // throwing.
                var reader = XmlReader.Create(metadata.serializeToStream(), readerSettings);
                while (reader.Read());
            }

            // Any recorded message, warning or error, fails validation. IsValid and Validate turn
            // the resulting exception into false.
            if (ValidationErrors.ToString() != string.Empty)
                throw new XmlSchemaValidationException(ValidationErrors.ToString());
            
            return true;
        }

        private static void validationCallBack(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning) // when schema is not found
                ValidationErrors.AppendLine("Error: Matching schema not found.  No validation occurred." + args.Message);
            else
                ValidationErrors.AppendLine("Validation error: " + args.Message);
        }
    }
}
