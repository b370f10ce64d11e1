/*
 * Stands for the sample section, which has no properties of its own yet; it can raise
 * PropertyChanged on request, and ShouldSerializeClass lets ShouldSerializeHelpers judge whether
 * the object is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The physical item or materials being imaged.
    /// </summary>
    [Serializable]
    [XmlType("Sample")]
    [TypeConverter(typeof(SampleConverter))]
    [Description("The physical item or materials being imaged.")]
    public class SampleQuantified : INotifyPropertyChanged, ISampleQuantified, ISample
    {
        public SampleQuantified() { }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps the null check and the call on the same delegate even if
            // subscribers change in between.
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
