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
        /// Shallow copy: the result holds the same sections in its own storage, so adding to or
        /// changing either list leaves the other as it is.
        /// </summary>
        public CustomSectionCollection Clone()
        {
            var clone = new CustomSectionCollection();
            clone.AddRange(this);
            return clone;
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
