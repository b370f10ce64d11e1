/*
 * Holds the apertures in effect during acquisition and raises PropertyChanged when the collection
 * is replaced. The Apertures getter creates an empty collection on first read, so it never returns
 * null, and the setter raises the event only when the new value differs from the stored one.
 * ShouldSerializeApertures and ShouldSerializeClass pass the collection, or the whole object, to
 * ShouldSerializeHelpers, which decides whether it is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Properties of the Optics subsystem in effect during acquisition.
    /// </summary>
    [Serializable]
    [XmlType("Optics")]
    [TypeConverter(typeof(OpticsConverter))]
    [Description("Properties of the Optics subsystem in effect during acquisition.")]
    public class OpticsQuantified : INotifyPropertyChanged, IOpticsQuantified, IOptics
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ApertureCollection aperturesField;

        public OpticsQuantified() { }

        [Category("Optional")]
        [Description("The apertures in effect during acquisition.")]
        public ApertureCollection Apertures
        {
            // Even a plain read stores a new empty collection, so after any read the field is no
            // longer null.
            get { return aperturesField ??= new ApertureCollection(); }
            set
            {
                // With the field still null no comparison is made, so assigning null to an unset
                // field still raises the event; assigning the same instance returns early without
                // one.
                if (aperturesField != null && aperturesField.Equals(value)) return;
                aperturesField = value;
                OnPropertyChanged("Apertures");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeApertures()
        {
            // This reads through the property, so asking whether to serialize creates an empty
            // collection if none existed.
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(Apertures);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first means a subscriber removed between the null check and the
            // call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        //used by XmlSerializer to ignore serialization of a class
        internal bool ShouldSerializeClass()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
