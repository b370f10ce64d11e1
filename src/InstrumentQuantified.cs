/*
 * Stores descriptive text about the instrument and its software as change-notifying string
 * properties ready for XML serialization and the property grid: server name and version, computer,
 * control software and version, class, ID, model and manufacturer. A setter returns if the stored
 * string matches the new one; otherwise it stores the string and raises PropertyChanged with the
 * property name. The ShouldSerialize methods pass each string to the Quantities helper. The class
 * uses InstrumentConverter for its grid display, InstrumentClass and InstrumentModel each carry
 * their own converter, and ShouldSerializeClass lets the helper judge the whole object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Instrument (system) and software used to obtain the result.
    /// </summary>
    [Serializable]
    [XmlType("Instrument")]
    [TypeConverter(typeof(InstrumentConverter))]
    [Description("Properties of the overall instrument (system) and software used to obtain the result.")]
    public class InstrumentQuantified : INotifyPropertyChanged, IInstrumentQuantified, IInstrument
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string acquisitionServerField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string acquisitionServerVersionField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string computerNameField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string controlSoftwareField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string controlSoftwareVersionField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string instrumentClassField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string instrumentIDField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string instrumentModelField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string manufacturerField;

        public InstrumentQuantified() { }

        [Category("Optional")]
        [Description("Name of the server that acquired the result.")]
        public string AcquisitionServer
        {
            get { return acquisitionServerField; }
            set
            {
                // string.Equals is ordinal and case-sensitive, so "sem 1" replacing "SEM 1" is a
                // change and raises PropertyChanged, while the same text again does nothing.
                if (acquisitionServerField != null && acquisitionServerField.Equals(value)) return;
                acquisitionServerField = value;
                // The name passed must match the property name exactly, because binding listeners
                // match on it; renaming the property means changing this string too.
                OnPropertyChanged("AcquisitionServer");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionServer()
        {
            // The string itself is passed, so the Quantities helper alone decides whether null or
            // empty text is written.
            return Quantities.ShouldSerializeHelper.ShouldSerialize(AcquisitionServer);
        }

        [Category("Optional")]
        [Description("Version of the acquisition server.")]
        public string AcquisitionServerVersion
        {
            get { return acquisitionServerVersionField; }
            set
            {
                if (acquisitionServerVersionField != null && acquisitionServerVersionField.Equals(value)) return;
                acquisitionServerVersionField = value;
                OnPropertyChanged("AcquisitionServerVersion");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAcquisitionServerVersion()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(AcquisitionServerVersion);
        }

        [Category("Optional")]
        [Description("Name of the computer that controls the instrument.")]
        public string ComputerName
        {
            get { return computerNameField; }
            set
            {
                // When the field is null the check is skipped, so assigning null to an unset
                // property still raises PropertyChanged. Assigning "" also raises it, since "" and
                // null are stored as different values.
                if (computerNameField != null && computerNameField.Equals(value)) return;
                computerNameField = value;
                OnPropertyChanged("ComputerName");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeComputerName()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(ComputerName);
        }

        [Category("Optional")]
        [Description("Software that controls the instrument.")]
        public string ControlSoftware
        {
            get { return controlSoftwareField; }
            set
            {
                if (controlSoftwareField != null && controlSoftwareField.Equals(value)) return;
                controlSoftwareField = value;
                OnPropertyChanged("ControlSoftware");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeControlSoftware()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(ControlSoftware);
        }

        [Category("Optional")]
        [Description("Version of the control software.")]
        public string ControlSoftwareVersion
        {
            get { return controlSoftwareVersionField; }
            set
            {
                if (controlSoftwareVersionField != null && controlSoftwareVersionField.Equals(value)) return;
                controlSoftwareVersionField = value;
                OnPropertyChanged("ControlSoftwareVersion");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeControlSoftwareVersion()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(ControlSoftwareVersion);
        }

        /// <summary>
        /// The grid converts this property's text through InstrumentClassValuesConverter instead of
        /// the default string converter. The stored value is still a plain string, and the setter
        /// accepts any text from code.
        /// </summary>
        [Category("Optional")]
        [Description("Class of the instrument.")]
        [TypeConverter(typeof(InstrumentClassValuesConverter))]
        public string InstrumentClass
        {
            get { return instrumentClassField; }
            set
            {
                if (instrumentClassField != null && instrumentClassField.Equals(value)) return;
                instrumentClassField = value;
                OnPropertyChanged("InstrumentClass");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeInstrumentClass()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(InstrumentClass);
        }

        [Category("Optional")]
        [Description("Identification of the instrument.")]
        public string InstrumentID
        {
            get { return instrumentIDField; }
            set
            {
                // InstrumentID is free text, not a Guid like AcquisitionID in
                // AcquisitionQuantified, so any string is stored as given.
                if (instrumentIDField != null && instrumentIDField.Equals(value)) return;
                instrumentIDField = value;
                OnPropertyChanged("InstrumentID");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeInstrumentID()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(InstrumentID);
        }

        /// <summary>
        /// Like InstrumentClass, this string has its own grid converter,
        /// InstrumentModelValuesConverter, and the setter applies no check against it.
        /// </summary>
        [Category("Optional")]
        [Description("Model of the instrument.")]
        [TypeConverter(typeof(InstrumentModelValuesConverter))]
        public string InstrumentModel
        {
            get { return instrumentModelField; }
            set
            {
                if (instrumentModelField != null && instrumentModelField.Equals(value)) return;
                instrumentModelField = value;
                OnPropertyChanged("InstrumentModel");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeInstrumentModel()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(InstrumentModel);
        }

        [Category("Optional")]
        [Description("Manufacturer of the instrument.")]
        public string Manufacturer
        {
            get { return manufacturerField; }
            set
            {
                // The example program sets this value and InstrumentModel and prints both after
                // loading; they come back only if their ShouldSerialize methods let them be
                // written.
                if (manufacturerField != null && manufacturerField.Equals(value)) return;
                manufacturerField = value;
                OnPropertyChanged("Manufacturer");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeManufacturer()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(Manufacturer);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate prevents a NullReferenceException when the last
        /// subscriber detaches between the check and the call; with no subscribers nothing happens.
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
            // Hands this whole object to the DataTypes helper, the one the nullable members in the
            // sibling classes use, rather than the Quantities helper that this class's properties
            // use.
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
