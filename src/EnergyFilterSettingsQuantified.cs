/*
 * Stores optional energy-filter settings as quantity objects with change notification and XML
 * serialization hooks: two voltages, the slit state and width, the energy shift, and the entrance
 * aperture diameter and type. A setter that receives a new value stores it and raises
 * PropertyChanged with the property name. The ShouldSerialize methods send quantities to the
 * Quantities helper and nullable values to the DataTypes helper. The IEnergyFilterSettings view
 * shows the five quantities as plain double? values and writes back through the quantified
 * setters. A write through either view therefore updates the same field and raises the same
 * notification.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Properties of the Energy Filter. The quantities are also seen as plain numbers through IEnergyFilterSettings.
    /// </summary>
    [Serializable]
    [XmlType("EnergyFilterSettings")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Properties of the Energy Filter.")]
    public class EnergyFilterSettingsQuantified : INotifyPropertyChanged, IEnergyFilterSettingsQuantified, IEnergyFilterSettings
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Voltage accelerationVoltageOffsetField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Voltage driftTubeVoltageField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool? energySelectionSlitInsertedField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ElectronVolt energySelectionSlitWidthField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ElectronVolt energyShiftField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Length entranceApertureDiameterField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EntranceApertureType? entranceApertureTypeField;

        public EnergyFilterSettingsQuantified() { }

        [Category("Optional")]
        [Description("Offset of the acceleration voltage.")]
        public Voltage AccelerationVoltageOffset
        {
            get { return accelerationVoltageOffsetField; }
            set
            {
                // The quantities are reference types compared with null here. An equal non-null
                // value returns early, while a null field always takes the assignment and the
                // event, even when null is assigned again.
                if (accelerationVoltageOffsetField != null && accelerationVoltageOffsetField.Equals(value)) return;
                accelerationVoltageOffsetField = value;
                OnPropertyChanged("AccelerationVoltageOffset");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeAccelerationVoltageOffset()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(AccelerationVoltageOffset);
        }

        [Category("Optional")]
        [Description("Voltage of the drift tube.")]
        public Voltage DriftTubeVoltage
        {
            get { return driftTubeVoltageField; }
            set
            {
                if (driftTubeVoltageField != null && driftTubeVoltageField.Equals(value)) return;
                driftTubeVoltageField = value;
                OnPropertyChanged("DriftTubeVoltage");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDriftTubeVoltage()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(DriftTubeVoltage);
        }

        [Category("Optional")]
        [Description("If true, the energy selection slit is inserted.")]
        public bool? EnergySelectionSlitInserted
        {
            get { return energySelectionSlitInsertedField; }
            set
            {
                // For bool? the comparison covers both presence and value, so switching from false
                // to true raises an event, while setting true twice raises one only the first
                // time.
                if (energySelectionSlitInsertedField != null && energySelectionSlitInsertedField.Equals(value)) return;
                energySelectionSlitInsertedField = value;
                OnPropertyChanged("EnergySelectionSlitInserted");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEnergySelectionSlitInserted()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(EnergySelectionSlitInserted);
        }

        [Category("Optional")]
        [Description("Width of the energy selection slit.")]
        public ElectronVolt EnergySelectionSlitWidth
        {
            get { return energySelectionSlitWidthField; }
            set
            {
                if (energySelectionSlitWidthField != null && energySelectionSlitWidthField.Equals(value)) return;
                energySelectionSlitWidthField = value;
                OnPropertyChanged("EnergySelectionSlitWidth");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEnergySelectionSlitWidth()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(EnergySelectionSlitWidth);
        }

        [Category("Optional")]
        [Description("Energy shift.")]
        public ElectronVolt EnergyShift
        {
            get { return energyShiftField; }
            set
            {
                // ElectronVolt values compare through their own Equals, so that type decides
                // whether a slightly different number counts as a change.
                if (energyShiftField != null && energyShiftField.Equals(value)) return;
                energyShiftField = value;
                OnPropertyChanged("EnergyShift");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEnergyShift()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(EnergyShift);
        }

        [Category("Optional")]
        [Description("Diameter of the entrance aperture.")]
        public Length EntranceApertureDiameter
        {
            get { return entranceApertureDiameterField; }
            set
            {
                if (entranceApertureDiameterField != null && entranceApertureDiameterField.Equals(value)) return;
                entranceApertureDiameterField = value;
                OnPropertyChanged("EntranceApertureDiameter");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEntranceApertureDiameter()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(EntranceApertureDiameter);
        }

        [Category("Optional")]
        [Description("Type of the entrance aperture.")]
        public EntranceApertureType? EntranceApertureType
        {
            get { return entranceApertureTypeField; }
            set
            {
                if (entranceApertureTypeField != null && entranceApertureTypeField.Equals(value)) return;
                entranceApertureTypeField = value;
                OnPropertyChanged("EntranceApertureType");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeEntranceApertureType()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(EntranceApertureType);
        }

        #region Interface Properties

        /// <summary>
        /// These double? members are explicit implementations, reachable only through an
        /// IEnergyFilterSettings reference; on the class itself the same names mean the quantity
        /// properties.
        /// </summary>
        double? IEnergyFilterSettings.AccelerationVoltageOffset
        {
            // The Voltage is returned where double? is required, which relies on a conversion from
            // Voltage defined with the quantity types.
            get { return AccelerationVoltageOffset; }
            // A null number clears the quantity. A number such as 250 becomes new Voltage(250) and
            // goes through the quantified setter, so the equality check and
            // PropertyChanged("AccelerationVoltageOffset") both apply.
            set { AccelerationVoltageOffset = value.HasValue ? new Voltage(value.Value) : null; }
        }

        double? IEnergyFilterSettings.DriftTubeVoltage
        {
            get { return DriftTubeVoltage; }
            set { DriftTubeVoltage = value.HasValue ? new Voltage(value.Value) : null; }
        }

        double? IEnergyFilterSettings.EnergySelectionSlitWidth
        {
            get { return EnergySelectionSlitWidth; }
            // The number is wrapped as ElectronVolt, the same type the quantified property holds,
            // not as a Length.
            set { EnergySelectionSlitWidth = value.HasValue ? new ElectronVolt(value.Value) : null; }
        }

        double? IEnergyFilterSettings.EnergyShift
        {
            get { return EnergyShift; }
            set { EnergyShift = value.HasValue ? new ElectronVolt(value.Value) : null; }
        }

        double? IEnergyFilterSettings.EntranceApertureDiameter
        {
            get { return EntranceApertureDiameter; }
            // Only the diameter becomes a Length. EntranceApertureType and
            // EnergySelectionSlitInserted have no double? counterpart here and are reached only
            // through the quantified properties.
            set { EntranceApertureDiameter = value.HasValue ? new Length(value.Value) : null; }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps a handler removed between the null check and the call from
            // causing a NullReferenceException; with no subscribers nothing happens.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        //used by XmlSerializer to ignore serialization of a class
        internal bool ShouldSerializeClass()
        {
            // Passes the whole object to the DataTypes helper, so the decision is made for the
            // class as a unit, not per property.
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
