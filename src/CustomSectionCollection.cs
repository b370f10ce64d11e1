using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;

    [Serializable]
    [TypeConverter(typeof(CustomSectionCollectionConverter))]
    [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
    [Description("Any Arbitrary application defined xml.")]
    [RefreshProperties(RefreshProperties.All)]
    public class CustomSectionCollection : List<CustomSection>
    {
        /// <summary>
        /// Shallow copy: the result points to the same internal item storage, so changes through
        /// either list can affect the other.
        /// </summary>
        public CustomSectionCollection Clone()
        {
            return (CustomSectionCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Builds a separate list with its own storage. Each item goes through CustomSection.Copy,
        /// which still shares each section's XmlNode.
        /// </summary>
        public CustomSectionCollection Copy()
        {
            CustomSectionCollection collection = new CustomSectionCollection();
            collection.AddRange(this.Select((CustomSection cs) =>
            {
                return cs.Copy();
            }));
            return collection;
        }
    }
}
