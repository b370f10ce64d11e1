/*
 * Describes the vacuum subsystem as one section of the metadata, written by XmlSerializer under
 * the type name VacuumProperties and shown in a property grid as a node that can be expanded. It
 * raises change notification by property name, and it hands the whole object to a shared helper to
 * decide whether the section is written at all.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Properties of the vacuum subsystem.
    /// </summary>
    [Serializable]
    [XmlType("VacuumProperties")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Properties of the vacuum subsystem.")]
    public class VacuumPropertiesQuantified : INotifyPropertyChanged, IVacuumPropertiesQuantified, IVacuumProperties
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object when it
        /// reads XML.
        /// </summary>
        public VacuumPropertiesQuantified() { }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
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
