/*
 * Holds optional acquisition values (start and acquisition times, an ID, and beam, column and
 * source types) as a change-notifying object for binding and XML serialization. When the new value
 * equals the stored one, a setter does nothing; otherwise it stores the value and raises
 * PropertyChanged with the property name. Each property has a ShouldSerialize method, the name
 * pattern that XmlSerializer and the property grid look for, and it leaves the decision to a
 * shared helper. ShouldSerializeClass passes the whole object to the same helper.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// General properties of the acquisition not related to a specific subsystem.
    /// </summary>
    [Serializable]
    [XmlType("Acquisition")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("General properties of the acquisition not related to a specific subsystem.")]
    public class AcquisitionQuantified : INotifyPropertyChanged, IAcquisitionQuantified, IAcquisition
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime? acquisitionStartDatetimeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DateTime acquisitionDatetimeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Guid? acquisitionIDField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BeamType? beamTypeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string columnTypeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private SourceType? sourceTypeField;

        public AcquisitionQuantified() { }

        [Category("Optional")]
        [Description("Date and time the acquisition started.")]
        public DateTime? AcquisitionStartDatetime
        {
            get { return acquisitionStartDatetimeField; }
            set
            {
                // With a non-null field, setting an equal value returns without an event. With a
                // null field the check fails, so assigning null again still stores null and raises
                // PropertyChanged.
                if (acquisitionStartDatetimeField != null && acquisitionStartDatetimeField.Equals(value)) return;
                acquisitionStartDatetimeField = value;
                OnPropertyChanged("AcquisitionStartDatetime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionStartDatetime()
        {
            // The decision rests wholly on the helper's nullable overload; this class adds no rule
            // of its own.
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(AcquisitionStartDatetime);
        }

        [Category("Optional")]
        [Description("Date and time of the acquisition.")]
        public DateTime AcquisitionDatetime
        {
            get { return acquisitionDatetimeField; }
            set
            {
                // DateTime is a value type with no null state, so the comparison alone decides; an
                // unset field holds default(DateTime). DateTime.Equals compares ticks only, so two
                // times that differ only in Kind count as equal and raise no event.
                if (acquisitionDatetimeField.Equals(value)) return;
                acquisitionDatetimeField = value;
                OnPropertyChanged("AcquisitionDatetime");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionDatetime()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(AcquisitionDatetime);
        }

        [Category("Optional")]
        [Description("Identification of the acquisition.")]
        public Guid? AcquisitionID
        {
            get { return acquisitionIDField; }
            set
            {
                if (acquisitionIDField != null && acquisitionIDField.Equals(value)) return;
                acquisitionIDField = value;
                OnPropertyChanged("AcquisitionID");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionID()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(AcquisitionID);
        }

        [Category("Optional")]
        [Description("Type of the beam.")]
        public BeamType? BeamType
        {
            get { return beamTypeField; }
            set
            {
                if (beamTypeField != null && beamTypeField.Equals(value)) return;
                beamTypeField = value;
                OnPropertyChanged("BeamType");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeBeamType()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(BeamType);
        }

        [Category("Optional")]
        [Description("Type of the column.")]
        public string ColumnType
        {
            get { return columnTypeField; }
            set
            {
                // string.Equals is ordinal and case-sensitive, so "sem" replacing "SEM" is a
                // change and raises PropertyChanged, while the same text again does nothing.
                if (columnTypeField != null && columnTypeField.Equals(value)) return;
                columnTypeField = value;
                OnPropertyChanged("ColumnType");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeColumnType()
        {
            // Unlike the other members here, this string goes to the Quantities helper rather than
            // the DataTypes helper.
            return Quantities.ShouldSerializeHelper.ShouldSerialize(ColumnType);
        }

        [Category("Optional")]
        [Description("Type of the source.")]
        public SourceType? SourceType
        {
            get { return sourceTypeField; }
            set
            {
                if (sourceTypeField != null && sourceTypeField.Equals(value)) return;
                sourceTypeField = value;
                OnPropertyChanged("SourceType");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeSourceType()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(SourceType);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a subscriber removed on another thread
        /// between the null check and the call cannot cause a NullReferenceException. The method is
        /// public and virtual, so callers can raise the event for any name and subclasses can
        /// override it.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        //used by XmlSerializer to ignore serialization of a class
        internal bool ShouldSerializeClass()
        {
            // Passes this object itself to the DataTypes helper, so the answer covers the class as
            // a whole rather than one property.
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
