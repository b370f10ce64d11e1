/*
 * Holds the gases of a metadata record as a List<GasQuantified> and also exposes the same items
 * through IList<IGasQuantified> and IList<IGas>, so code that only knows the interfaces can read
 * and edit them. Each interface member forwards to the underlying list and casts incoming items
 * down to GasQuantified. Clone gives a shallow duplicate and Copy a deep one.
 * GasCollectionPropertyDescriptor presents one element, chosen by index, as a property so a
 * designer grid can list the gases as rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Linq;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Temperature=Rendario.Common.Quantities.Temperature;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The converter and collection editor let a PropertyGrid expand the list and edit its items;
    /// RefreshProperties.All makes the grid requery every property after a change, so added or
    /// removed gases show up at once.
    /// </summary>
    [
    Serializable,
    TypeConverter(typeof (GasCollectionConverter)),
    Editor(typeof (CustomCollectionEditor), typeof (UITypeEditor)),
    Description("Collection of Gas properties. One set per Gas Type."),
    RefreshProperties(RefreshProperties.All)
    ]
    public class GasCollection : List<GasQuantified>, IGasCollectionQuantified
    {
        #region IList<IGasQuantified> Members

        /// <summary>
        /// The PropertyGrid doesn't seem to have a problem making it read-only,
        /// however the XSD generated class is not flexible with implementing the interface.
        /// Return true if the list is read-only. This interface is rarely used.
        /// </summary>
        public bool IsReadOnly
        {
            // Always false, because items can be changed through both the concrete and the
            // interface members.
            get { return false; }
        }

        #endregion

        #region IList<IGasQuantified> and IList<IGas> Implementation

        /// <summary>
        /// Every interface member here casts its argument to GasQuantified before delegating, so an
        /// IGasQuantified of any other class raises InvalidCastException, while null passes the
        /// cast unchanged.
        /// </summary>
        int IList<IGasQuantified>.IndexOf(IGasQuantified item)
        {
            return base.IndexOf((GasQuantified) item);
        }

        void IList<IGasQuantified>.Insert(int index, IGasQuantified item)
        {
            base.Insert(index, (GasQuantified) item);
        }

        IGasQuantified IList<IGasQuantified>.this[int index]
        {
            get { return base[index]; }
            set { base[index] = (GasQuantified) value; }
        }

        void ICollection<IGasQuantified>.Add(IGasQuantified item)
        {
            base.Add((GasQuantified) item);
        }

        bool ICollection<IGasQuantified>.Contains(IGasQuantified item)
        {
            return base.Contains((GasQuantified) item);
        }

        void ICollection<IGasQuantified>.CopyTo(IGasQuantified[] array, int arrayIndex)
        {
            // The non-generic CopyTo copies each item into the interface-typed array.
            ((System.Collections.ICollection) this).CopyTo(array, arrayIndex);
        }

        bool ICollection<IGasQuantified>.Remove(IGasQuantified item)
        {
            return base.Remove((GasQuantified) item);
        }

        /// <summary>
        /// Enumerates a snapshot: the items are copied into an array first, so adding or removing
        /// gases during the loop changes the list but not the sequence being walked, and does not
        /// throw as a List&lt;T&gt; enumerator would.
        /// </summary>
        IEnumerator<IGasQuantified> IEnumerable<IGasQuantified>.GetEnumerator()
        {
            var ts = new IGasQuantified[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                ts[i] = this[i];
            }
            return ts.ToList().GetEnumerator();
        }

        /// <summary>
        /// The IGas members mirror the IGasQuantified ones, with the same downcast.
        /// </summary>
        int IList<IGas>.IndexOf(IGas item)
        {
            return base.IndexOf((GasQuantified) item);
        }

        void IList<IGas>.Insert(int index, IGas item)
        {
            base.Insert(index, (GasQuantified) item);
        }

        IGas IList<IGas>.this[int index]
        {
            get { return base[index]; }
            set { base[index] = (GasQuantified) value; }
        }

        void ICollection<IGas>.Add(IGas item)
        {
            base.Add((GasQuantified) item);
        }

        bool ICollection<IGas>.Contains(IGas item)
        {
            return base.Contains((GasQuantified) item);
        }

        void ICollection<IGas>.CopyTo(IGas[] array, int arrayIndex)
        {
            ((System.Collections.ICollection) this).CopyTo(array, arrayIndex);
        }

        bool ICollection<IGas>.Remove(IGas item)
        {
            return base.Remove((GasQuantified) item);
        }

        IEnumerator<IGas> IEnumerable<IGas>.GetEnumerator()
        {
            var ts = new IGas[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                ts[i] = this[i];
            }
            return ts.ToList().GetEnumerator();
        }

        #endregion

        #region Cloning and Copying

        /// <summary>
        /// Shallow: the clone holds the same GasQuantified instances as this list, in its own
        /// storage.
        /// </summary>
        public IGasCollectionQuantified Clone()
        {
            var clone = new GasCollection();
            // AddRange copies references, so editing a gas through the clone changes it here too,
            // while adding or removing entries does not.
            clone.AddRange(this);
            return clone;
        }

        /// <summary>
        /// Makes a brand new instance with same values, but without shared references.
        /// </summary>
        public IGasCollectionQuantified Copy()
        {
            var copy = new GasCollection();
            foreach (GasQuantified gas in this)
            {
                // Each element builds its own new instance through Copy; the result is cast back
                // to GasQuantified to fit the list.
                copy.Add((GasQuantified) gas.Copy());
            }
            return copy;
        }

        #endregion
    }


    #region PropertyDescriptor

    /// <summary>
    /// Describes the element at one fixed index of a collection; a grid reads its value, label and
    /// tooltip from these overrides.
    /// </summary>
    public class GasCollectionPropertyDescriptor : PropertyDescriptor
    {
        private readonly GasCollection collection;
        /// <summary>
        /// Set once in the constructor; the base name is its decimal text, so element 2 is named
        /// "2".
        /// </summary>
        private readonly int index = -1;

        public GasCollectionPropertyDescriptor(GasCollection collection, int index)
            : base(index.ToString(), null)
        {
            this.collection = collection;
            this.index = index;
        }


        public override AttributeCollection Attributes
        {
            get { return new AttributeCollection(null); }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return this.collection.GetType(); }
        }


        public override string DisplayName
        {
            get
            {
                // The index is checked against the current Count on each call because the
                // collection can shrink after the descriptor is made; past the end the label falls
                // back to plain "Gas".
                if (index < collection.Count)
                {
                    var gasProperties = collection[index];
                    return "Gas: " + gasProperties.GasType;
                }
                return "Gas";
            }
        }

        public override string Description
        {
            get
            {
                if (index < collection.Count)
                {
                    var gasProperties = collection[index];
                    // The temperature is shown only when present and not NaN; for gas type X with
                    // no temperature the text is just "GasType: X".
                    if (gasProperties.CrucibleTemperature != null && 
                        !Double.IsNaN((double) gasProperties.CrucibleTemperature)) //null allowed
                    {
                        return "GasType: " + gasProperties.GasType +
                            ", CrucibleTemperature: " + gasProperties.CrucibleTemperature;
                    }
                    return "GasType: " + gasProperties.GasType;
                }
                return String.Empty;
            }
        }

        public override object GetValue(object component)
        {
            // An index past the end yields null instead of throwing, as Name and PropertyType also
            // do.
            if (index >= collection.Count)
            {
                return null;
            }
            return collection[index];
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override string Name
        {
            get
            {
                if (index >= collection.Count)
                {
                    return String.Empty;
                }
                return index.ToString();
            }
        }

        public override Type PropertyType
        {
            get
            {
                if (index >= collection.Count)
                {
                    return null;
                }
                // Uses the runtime type of the stored element, so the grid picks up the converter
                // and editors declared on that element's class.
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

#endregion

}
