using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The groups of custom properties, one per application scope.
    /// </summary>
    [Serializable]
    [Description("Tracked properties (name value pairs) specific to an application that are not part of the Metadata standard.")]
    public class CustomPropertyCollectionCollection : List<CustomPropertyCollection>
    {
        /// <summary>
        /// Builds a separate list; each group goes through CustomPropertyCollection.Copy.
        /// </summary>
        public CustomPropertyCollectionCollection Copy()
        {
            CustomPropertyCollectionCollection collection = new CustomPropertyCollectionCollection();
            collection.AddRange(this.Select(properties => properties.Copy()));
            return collection;
        }
    }

    /// <summary>
    /// The custom properties (name value pairs) of one application scope.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CustomPropertyCollection
    {
        public CustomPropertyCollection()
        {
            Properties = new List<CustomProperty>();
        }

        public CustomPropertyCollection(string scope)
            : this()
        {
            Scope = scope;
        }

        [XmlAttribute("scope")]
        [Category("Application")]
        [Description("The Application scope of tracked properties. (What application do these properties belong too).")]
        public string Scope { get; set; }

        [XmlElement("CustomProperty")]
        [Category("Properties")]
        [Description("The name value pairs.")]
        public List<CustomProperty> Properties { get; set; }

        /// <summary>
        /// A new group with the same scope and its own list of the same properties.
        /// </summary>
        public CustomPropertyCollection Copy()
        {
            CustomPropertyCollection collection = new CustomPropertyCollection(Scope);
            collection.Properties.AddRange(Properties);
            return collection;
        }
    }

    /// <summary>
    /// A name value pair. The datatype tells how to read the value.
    /// </summary>
    [Serializable]
    public struct CustomProperty
    {
        [Description("The name of the property.")]
        public string Name { get; set; }

        [Description("The value of the property, as text.")]
        public string Value { get; set; }

        [Description("The datatype of the value.")]
        public RawDatatype Datatype { get; set; }
    }
}
