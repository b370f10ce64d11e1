/*
 * Presents one position of a CustomSectionCollection as a property descriptor, so that each
 * section can appear as its own row named by its index. The descriptor keeps the collection and
 * the index rather than the section, and it reads the entry again on each call. When the index is
 * no longer below Count, the name and description fall back to empty strings and the value and
 * type fall back to null.
 */
using System;
using System.Linq;

namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    internal class CustomSectionCollectionPropertyDescriptor : PropertyDescriptor
    {
        readonly CustomSectionCollection collection;
        readonly int index = -1;

        public CustomSectionCollectionPropertyDescriptor(CustomSectionCollection collection, int index)
            : base(index.ToString(), null)
        {
            this.collection = collection;
            this.index = index;
        }

        public override System.ComponentModel.AttributeCollection Attributes
        {
            get
            {
                return new AttributeCollection(null);
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return collection.GetType();}
        }

        public override string DisplayName
        {
            get
            {
                return "Custom Section";
            }
        }

        public override string Description
        {
            get
            {
                if (index < collection.Count)
                {
                    CustomSection cs = collection[index];
                    return "Custom Section : " + cs.Scope;
                }
                else
                    return string.Empty;
            }
        }

        public override object GetValue(object component)
        {
            // CustomSection is a struct, so the returned object is a boxed copy, and changing it
            // leaves the list entry as it was.
            if (index >= collection.Count)
                return null;
            else
                return collection[index];
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                // With Count 3, index 2 gives "2". If the list shrinks to 2 items, the same
                // descriptor gives an empty name.
                if (index >= collection.Count)
                    return string.Empty;
                else
                    return index.ToString();
            }
        }

        public override Type PropertyType
        {
            get
            {
                if (index >= collection.Count)
                    return null;
                else
                    return collection[index].GetType();
            }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override void SetValue(object component, object value)
        {
        }
    }
}
