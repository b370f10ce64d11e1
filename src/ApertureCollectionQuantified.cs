/*
 * Stores the apertures of one item as a List<ApertureQuantified> and exposes the same storage
 * through two interface views, IList<IApertureQuantified> and IList<IAperture>. Their explicit
 * members cast each incoming item to ApertureQuantified and forward to the base list, and
 * enumerating through either view walks a snapshot copy. Clone duplicates only the list, while
 * Copy also duplicates each element. ApertureCollectionPropertyDescriptor lets a property grid
 * show one element by its position: it holds the collection and an index and reads the name,
 * description, type and value from the list on every call. Past the end of the list it falls back
 * to defaults, and its set and reset members do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

using IApertureCollection = Rendario.Common.Metadata.Interfaces.Quantified.IApertureCollectionQuantified;
using IAperture = Rendario.Common.Metadata.Interfaces.IAperture;
using IApertureQuantified = Rendario.Common.Metadata.Interfaces.Quantified.IApertureQuantified;

namespace Rendario.Common.Metadata
{
    [TypeConverter(typeof(ApertureCollectionConverter))]
    [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
    [Serializable]
    [Description("Collection of Aperture Properties. One set per Aperture.")]
    [RefreshProperties(RefreshProperties.All)]
    public class ApertureCollection : List<ApertureQuantified>, IApertureCollection
    {
        /// <summary>
        /// Always false, so the list can be changed through any view. As a public member it also
        /// answers IsReadOnly for the two interface views, which have no explicit version here.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        #region IList<IApertureQuantified> members
        /// <summary>
        /// Each view member casts the interface reference to ApertureQuantified before forwarding.
        /// An item of another implementation throws InvalidCastException, while a null reference
        /// casts to null and reaches the base list unchanged.
        /// </summary>
        int IList<IApertureQuantified>.IndexOf(IApertureQuantified item)
        {
            return IndexOf((ApertureQuantified)item);
        }

        void IList<IApertureQuantified>.Insert(int index, IApertureQuantified item)
        {
            Insert(index, (ApertureQuantified)item);
        }

        /// <summary>
        /// Reads upcast the stored element. Writes cast back to ApertureQuantified, so they fail in
        /// the same way for other implementations.
        /// </summary>
        IApertureQuantified IList<IApertureQuantified>.this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = (ApertureQuantified)value;
            }
        }

        void System.Collections.Generic.ICollection<IApertureQuantified>.Add(IApertureQuantified item)
        {
            Add((ApertureQuantified)item);
        }

        bool System.Collections.Generic.ICollection<IApertureQuantified>.Contains(IApertureQuantified item)
        {
            return Contains((ApertureQuantified)item);
        }

        void System.Collections.Generic.ICollection<IApertureQuantified>.CopyTo(IApertureQuantified[] array, int arrayIndex)
        {
            // The non-generic CopyTo copies each item into the interface-typed array.
            ((System.Collections.ICollection)this).CopyTo(array, arrayIndex);
        }

        bool System.Collections.Generic.ICollection<IApertureQuantified>.Remove(IApertureQuantified item)
        {
            return Remove((ApertureQuantified)item);
        }

        /// <summary>
        /// Copies the elements into an array and then into a second list, so the caller enumerates
        /// a snapshot. Changing the collection during this enumeration neither throws nor shows up
        /// in the loop, and each call makes two copies of Count references.
        /// </summary>
        IEnumerator<IApertureQuantified> IEnumerable<IApertureQuantified>.GetEnumerator()
        {
            Metadata.Interfaces.Quantified.IApertureQuantified[] items = new Interfaces.Quantified.IApertureQuantified[Count];
            for (int i = 0; i < Count; ++i)
            {
                items[i] = base[i];
            }
            return items.ToList().GetEnumerator();
        }

        #endregion


        #region IList<IAperture> members
        int IList<IAperture>.IndexOf(IAperture item)
        {
            return IndexOf((ApertureQuantified)item);
        }

        void IList<IAperture>.Insert(int index, IAperture item)
        {
            Insert(index, (ApertureQuantified)item);
        }

        IAperture IList<IAperture>.this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = (ApertureQuantified)value;
            }
        }

        void ICollection<IAperture>.Add(IAperture item)
        {
            Add((ApertureQuantified)item);
        }

        bool ICollection<IAperture>.Contains(IAperture item)
        {
            return Contains((ApertureQuantified)item);
        }

        void ICollection<IAperture>.CopyTo(IAperture[] array, int arrayIndex)
        {
            // As in the IApertureQuantified view, each item is copied into the interface-typed array.
            ((System.Collections.ICollection)this).CopyTo(array, arrayIndex);
        }

        bool ICollection<IAperture>.Remove(IAperture item)
        {
            return Remove((ApertureQuantified)item);
        }

        /// <summary>
        /// Same snapshot approach as the IApertureQuantified view, typed as IAperture.
        /// </summary>
        IEnumerator<IAperture> IEnumerable<IAperture>.GetEnumerator()
        {
            IAperture[] items = new IAperture[Count];
            for (int i = 0; i < Count; ++i)
            {
                items[i] = base[i];
            }
            return items.ToList().GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Make a Shallow clone.
        /// </summary>
        /// <returns></returns>
        public IApertureCollection Clone()
        {
            // Only the list object is duplicated, with its own storage; both lists refer to the
            // same ApertureQuantified instances.
            var clone = new ApertureCollection();
            clone.AddRange(this);
            return clone;
        }

        /// <summary>
        /// Make a deep copy.
        /// </summary>
        /// <returns></returns>
        public IApertureCollection Copy()
        {
            ApertureCollection copy = new ApertureCollection();
            foreach (ApertureQuantified a in this)
            {
                // Each element's own Copy builds a new ApertureQuantified from its property values
                // and returns it as the interface type, hence the cast back; a null element would
                // throw here. The new elements have no PropertyChanged subscribers but still refer
                // to the same Diameter object as their sources.
                copy.Add((ApertureQuantified)a.Copy());
            }
            return copy;
        }

    }

    /// <summary>
    /// A Class that implements descriptors for items in a list of aperture props
    /// </summary>
    public class ApertureCollectionPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The list whose element is described. It is kept by reference, so every getter sees the
        /// list as it is at the time of the call.
        /// </summary>
        private readonly ApertureCollection collection;
        /// <summary>
        /// Position of the described element. The constructor always overwrites the -1 default, and
        /// the same number, as text, is the name passed to the base constructor.
        /// </summary>
        private readonly int index = -1;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="index"></param>
        public ApertureCollectionPropertyDescriptor(ApertureCollection collection,
            int index)
            : base(index.ToString(), null)
        {
            this.collection = collection;
            this.index = index;
        }

        /// <summary>
        /// Gets the attributes
        /// </summary>
        public override AttributeCollection Attributes
        {
            get
            {
                // A new collection built from no attributes on every call, so none of the element
                // type's own attributes are reported through this descriptor.
                return new AttributeCollection(null);
            }
        }

        /// <summary>
        /// Always return false, since ResetValue does nothing
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Gets the component type
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                // The runtime type of the collection object, not of the element.
                return collection.GetType();
            }
        }

        /// <summary>
        /// Gets the display name
        /// </summary>
        public override string DisplayName
        {
            get
            {

                // Only the upper bound is checked, so the index is expected to be zero or more. A
                // Number of int.MinValue counts as no number: Number 2 with Name "C2" gives
                // "Aperture: 2 : C2", and Number 2 with no name gives "Aperture: 2". int.MinValue
                // with Name "C2" gives "Aperture: C2", and with neither, or past the end, the
                // result is just "Aperture".
                if (this.index < collection.Count)
                {
                    ApertureQuantified apertureProp = collection[this.index];
                    if (apertureProp.Number != int.MinValue)
                    {
                        if (!string.IsNullOrEmpty(apertureProp.Name))
                        {
                            return "Aperture: " + apertureProp.Number + " : " +
                                apertureProp.Name;
                        }
                        return "Aperture: " + apertureProp.Number;
                    }
                    else if (!string.IsNullOrEmpty(apertureProp.Name))
                    {
                        return "Aperture: " + apertureProp.Name;
                    }
                    else
                    {
                        return "Aperture";
                    }
                }
                else
                {
                    return "Aperture";
                }
            }
        }

        /// <summary>
        /// Gets the description
        /// </summary>
        public override string Description
        {
            get
            {
                if (this.index < collection.Count)
                {
                    ApertureQuantified apertureProp = collection[this.index];

                    // Builds the same text as DisplayName, then appends ", Type: " and the Type
                    // value when Type is set. For example, Number 3 with no name and a set Type T
                    // gives "Aperture: 3, Type: T". Unlike DisplayName, an index past the end
                    // yields an empty string.
                    return ((apertureProp.Number == int.MinValue) ? 
                        (string.IsNullOrEmpty(apertureProp.Name) ? "Aperture" : "Aperture: " + apertureProp.Name) 
                        : (string.IsNullOrEmpty(apertureProp.Name) ? "Aperture: " + apertureProp.Number : 
                        "Aperture: " + apertureProp.Number + " : " + apertureProp.Name)) +
                        (apertureProp.Type!=null? ", Type: " + apertureProp.Type : string.Empty);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the value of the specified component.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override object GetValue(object component)
        {
            // The component argument is ignored and the value always comes from the stored
            // collection. Null signals an index past the end, for instance after elements were
            // removed.
            if (this.index >= collection.Count)
            {
                return null;
            }
            return collection[this.index];
        }

        /// <summary>
        /// Overridden to always return false
        /// </summary>
        public override bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the name
        /// </summary>
        public override string Name
        {
            get
            {
                if (this.index >= collection.Count)
                {
                    return string.Empty;
                }
                // Past the end the name becomes empty, while the name given to the base
                // constructor stays the index text.
                return this.index.ToString();
            }
        }

        /// <summary>
        /// Gets the type
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                if (this.index >= collection.Count)
                {
                    return null;
                }
                // Reports the element's runtime type, which may be a subclass of
                // ApertureQuantified, or null past the end.
                return collection[this.index].GetType();
            }
        }

        /// <summary>
        /// always does nothing!
        /// </summary>
        /// <param name="component"></param>
        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Checks the value for should serialized
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        public override bool ShouldSerializeValue(object component)
        {
            // Always true, so the value is always reported as needing to be persisted.
            return true;
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="value"></param>
        public override void SetValue(object component, object value)
        {
        }
    }


}
