/*
 * Holds the settings of a gas injection system port for metadata: port number or name, heater and
 * gas-flow flags, needle state and temperature, the gases in use, and application-defined custom
 * properties and sections. Each setter returns early when the new value equals the stored one, and
 * otherwise stores it and raises PropertyChanged. Each paired ShouldSerializeX method passes its
 * value to the ShouldSerialize helper, which decides whether XmlSerializer writes that member. The
 * collection getters create empty collections on first read. Explicit interface members expose the
 * same state as a plain double temperature and as interface-typed gas collections.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Rendario.Common;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using System.Xml.Serialization;

namespace Rendario.Common.Metadata {
    /// <summary>
    /// XmlType makes the serialized element type "Gis", and the TypeConverter lets property-grid
    /// style editors handle the whole object through GisConverter.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute("Gis")]
    [TypeConverter(typeof(GisConverter))]
    [Description("Gas Injection System (GIS) properties.")]
    public class GisQuantified : INotifyPropertyChanged, IGisQuantified, IGis {

        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Nullable<int> portNumberField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string portNameField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Nullable<bool> heaterOnField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Nullable<bool> gasFlowOnField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private NeedleState needleStateField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private Temperature needleTemperatureField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private GasCollection gasesField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private CustomPropertyCollectionCollection customPropertiesField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private CustomSectionCollection customSectionField;

        #region CTORs
        public GisQuantified() {}
        /// <summary>
        /// Every other constructor funnels into this one. A null or empty gasType leaves Gases
        /// unassigned, so the getter later returns a fresh empty collection. Events raised here
        /// reach no one, because nothing can subscribe before construction ends.
        /// </summary>
        public GisQuantified(Int32 portNumber, String portName, NeedleState needleState, String gasType) {
            PortNumber = portNumber;
            PortName = portName;
            NeedleState = needleState;
            if (!String.IsNullOrEmpty(gasType))
                Gases = new GasCollection { new GasQuantified(gasType)};
            }

        public GisQuantified(Int32 portNumber, String portName, NeedleState needleState) : this(portNumber, portName, needleState, null) {
        }

        public GisQuantified(Int32 portNumber, NeedleState needleState, String gasType) : this(portNumber, String.Empty, needleState, gasType) {
        }

        /// <summary>
        /// An absent port number is passed as Int32.MinValue rather than null, so PortNumber holds
        /// that value and not an empty nullable.
        /// </summary>
        public GisQuantified(String portName, NeedleState needleState, String gasType) : this(Int32.MinValue, portName, needleState, gasType) {
        }

        public GisQuantified(Int32 portNumber, NeedleState needleState) : this(portNumber, String.Empty, needleState, null) {
        }

        public GisQuantified(String portName, NeedleState needleState) : this(Int32.MinValue, portName, needleState, null) {
        }

        #endregion

        [Category("Required/Optional")]
        [Description("Ordinal number of GIS port. Optional if PortName supplied.")]
        public System.Nullable<Int32> PortNumber {
            get {
                return portNumberField;
            }
            set {
                // Nullable Equals treats two nulls as equal, so assigning null to an unset port
                // number raises no event.
                if (portNumberField.Equals(value))
                    return;
                portNumberField = value;
                OnPropertyChanged("PortNumber");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializePortNumber() {
            return PortNumber.ShouldSerialize();
        }

        [Category("Required/Optional")]
        [Description("The configured GIS port name. Optional if PortNumber supplied.")]
        [TypeConverter(typeof(PortNameValuesConverter))]
        public string PortName {
            get {
                return portNameField;
            }
            set {
                // While the stored name is null, any assignment, including null, is stored and
                // raises PropertyChanged. Only a non-null name is compared with the new value.
                if (portNameField != null && portNameField.Equals(value))
                    return;
                portNameField = value;
                OnPropertyChanged("PortName");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializePortName() {
            return PortName.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Whether heater is on.")]
        public System.Nullable<Boolean> HeaterOn {
            get {
                return heaterOnField;
            }
            set {
                // The HasValue guard means an unset flag always takes the new value and notifies,
                // even when null is assigned again. GasFlowOn follows the same rule.
                if (heaterOnField.HasValue && heaterOnField.Equals(value))
                    return;
                heaterOnField = value;
                OnPropertyChanged("HeaterOn");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeHeaterOn() {
            return HeaterOn.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Whether gas is flowing.")]
        public System.Nullable<Boolean> GasFlowOn {
            get {
                return gasFlowOnField;
            }
            set {
                if (gasFlowOnField.HasValue && gasFlowOnField.Equals(value))
                    return;
                gasFlowOnField = value;
                OnPropertyChanged("GasFlowOn");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeGasFlowOn() {
            return GasFlowOn.ShouldSerialize();
        }

        [Category("Required")]
        [Description("The inserted state of the needle.")]
        public NeedleState NeedleState {
            get {
                return needleStateField;
            }
            set {
                // No event is raised when Equals reports the state unchanged.
                if (needleStateField.Equals(value))
                    return;
                needleStateField = value;
                OnPropertyChanged("NeedleState");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeNeedleState() {
            return NeedleState.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Temperature of heated needle at time of execution start.")]
        public Temperature NeedleTemperature {
            get {
                return needleTemperatureField;
            }
            set {
                // Both sides are cast to Quantity so the comparison uses Quantity's Equals.
                // Assigning any value while the field is null always stores it and notifies.
                if (needleTemperatureField != null && ((Quantity)needleTemperatureField).Equals((Quantity)value))
                    return;
                needleTemperatureField = value;
                OnPropertyChanged("NeedleTemperature");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeNeedleTemperature() {
            // The cast selects the Quantity overload of ShouldSerialize.
            return ((Quantity)NeedleTemperature).ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Collection of Gas properties. One set per Gas type.")]
        public GasCollection Gases {
            get {
                // Reading this creates and keeps an empty collection without raising
                // PropertyChanged. ShouldSerializeGases and Copy read it, so both fill in the
                // field.
                return gasesField ?? (gasesField = new GasCollection());
            }
            set {
                // The setter returns early only when the stored collection's Equals accepts the
                // new one. Otherwise the reference is replaced, including with null, which the
                // getter then swaps for a new empty collection on the next read.
                if (gasesField != null && gasesField.Equals(value))
                    return;
                gasesField = value;
                OnPropertyChanged("Gases");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeGases() {
            return Gases.ShouldSerialize();
        }

        /// <summary>
        /// The list is written inside a CustomPropertyGroup wrapper element, with each entry as a
        /// CustomProperties element.
        /// </summary>
        [XmlArray("CustomPropertyGroup")]
        [XmlArrayItem("CustomProperties")]
        [Category("Optional")]
        [Description("Tracked properties (name value pairs) specific to an application that are not part of the MetadataNet standard.")]
        public CustomPropertyCollectionCollection CustomProperties {
            get {
                return customPropertiesField ?? (customPropertiesField = new CustomPropertyCollectionCollection());
            }
            set {
                if (customPropertiesField != null && customPropertiesField.Equals(value))
                    return;
                customPropertiesField = value;
                OnPropertyChanged("CustomProperties");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeCustomProperties() {
            return CustomProperties.ShouldSerialize();
        }

        /// <summary>
        /// The list is written inside a CustomSectionGroup wrapper element, with each entry as a
        /// CustomSection element.
        /// </summary>
        [XmlArray("CustomSectionGroup")]
        [XmlArrayItem("CustomSection")]
        [Category("Optional")]
        [Description("Any Arbitrary application defined xml.")]
        public CustomSectionCollection CustomSections {
            get {
                return customSectionField ?? (customSectionField = new CustomSectionCollection());
            }
            set {
                if (customSectionField != null && customSectionField.Equals(value))
                    return;
                customSectionField = value;
                OnPropertyChanged("CustomSections");
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeCustomSections() {
            return CustomSections.ShouldSerialize();
        }

        #region Quantified<-->ISILON conversions

        Double? IGis.NeedleTemperature {
            get {
                // The temperature is exposed as a bare double through Quantity's explicit
                // conversion to Double?.
                return (Double?)(Quantity)NeedleTemperature;
            }
            set {
                // A null value clears the temperature. Any other value is wrapped in a new
                // Temperature, and that passes through the change check and notification of the
                // quantified setter.
                NeedleTemperature = value.HasValue ? new Temperature(value.Value) : null;
            }
        }

        IGasCollection IGis.Gases {
            get {
                return Gases;
            }
            set {
                // The cast requires the concrete GasCollection type. Any other IGasCollection
                // implementation throws InvalidCastException.
                Gases = (GasCollection)value;
            }
        }

        IGasCollectionQuantified IGisQuantified.Gases {
            get {
                return Gases;
            }
            set {
                // This has the same cast requirement as the IGis setter: only a GasCollection is
                // accepted.
                Gases = (GasCollection)value;
            }
        }

        #endregion

        #region INotifyPropertyChanged implementation

        /// <summary>Property Changed event definition - required by INotifyPropertyChanged</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Fires the property changed event</summary>
        /// <param name="propertyName">The name of the changing property</param>
        public virtual void OnPropertyChanged(string propertyName) {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this,new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Cloning

        public IGisQuantified Clone() {
            // MemberwiseClone is shallow, so the clone shares the Gases, CustomProperties,
            // CustomSections and NeedleTemperature objects with the original. Changes to a shared
            // collection show in both.
            var clone = (GisQuantified) MemberwiseClone();
            // Clearing the event keeps the original's subscribers from being notified about
            // changes made to the clone.
            clone.PropertyChanged = null;
            return clone;
        }

        public IGisQuantified Copy() {
            // Values go through the public setters of a fresh object, and each collection is
            // replaced by its own Copy. NeedleTemperature is assigned by reference, so the copy
            // shares that object with the source.
            var copy = new GisQuantified {
                PortNumber = PortNumber,
                PortName = PortName,
                HeaterOn = HeaterOn,
                GasFlowOn = GasFlowOn,
                NeedleState = NeedleState,
                NeedleTemperature = NeedleTemperature,
                Gases = (GasCollection) Gases.Copy(),
                CustomProperties = CustomProperties.Copy(),
                CustomSections = CustomSections.Copy()
            };
            return copy;
        }
        #endregion

        #region Custom "ShouldSerialize"

        internal Boolean ShouldSerializeClass() {
            // Casting to object selects the object overload of ShouldSerialize for this whole
            // instance, so it does not resolve to a more specific overload.
            return ((object)this).ShouldSerialize();
        }
        #endregion
    }
}
