/*
 * Holds one gas entry: a gas type name and an optional crucible temperature as a Temperature
 * quantity. Both setters raise PropertyChanged for bound views. The IGas view exposes the
 * temperature as a nullable double converted to and from Temperature. ShouldSerialize methods let
 * serializers and designers skip unset values, and Clone and Copy make duplicates.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// XmlType names the type Gas in XML, and GasConverter lets a property grid expand an entry
    /// into its properties.
    /// </summary>
    [
    Serializable, 
    XmlType("Gas"), 
    TypeConverter(typeof (GasConverter)),
    Description("Gas Properties.")
    ]
    public class GasQuantified : INotifyPropertyChanged, IGasQuantified,IGas
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Temperature crucibleTemperatureField;

        [EditorBrowsable(EditorBrowsableState.Never)]
        private string gasTypeField;

        public GasQuantified()
        {
        }

        public GasQuantified(string gasType)
            : this(gasType, null)
        {
        }

        public GasQuantified(string gasType, Temperature crucibleTemperature)
        {
            this.GasType = gasType;
            this.CrucibleTemperature = crucibleTemperature;
        }

        [Category("Required")]
        [Description("Description of gas-type.")]
        [TypeConverter(typeof(GasTypeValuesConverter))]
        public string GasType
        {
            get { return this.gasTypeField; }
            set
            {
                // The change is skipped only when a value is already stored and equals the new
                // one; while the field is null every assignment, even of null, raises
                // PropertyChanged. Setting "X" twice raises the event once.
                if (gasTypeField != null && this.gasTypeField.Equals(value)) return;
                this.gasTypeField = value;
                OnPropertyChanged("GasType");
            }
        }

        /// <summary>
        /// Called by serializers and designers that follow the ShouldSerializeName pattern to
        /// decide whether to write GasType; the test itself is the ShouldSerialize extension.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeGasType()
        {
            return GasType.ShouldSerialize();
        }

        [Category("Optional")]
        [Description("Temperature of crucible at the time of GIS open.")]
        public Temperature CrucibleTemperature
        {
            get { return this.crucibleTemperatureField; }
            set
            {
                // Same rule as GasType, using Temperature's Equals.
                if (crucibleTemperatureField != null && this.crucibleTemperatureField.Equals(value)) return;
                this.crucibleTemperatureField = value;
                OnPropertyChanged("CrucibleTemperature");
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeCrucibleTemperature()
        {
            return CrucibleTemperature.ShouldSerialize();
        }

        #region IGasQuantified - Quantities/Null - Implementation

        /// <summary>
        /// Null stays null and any other number is wrapped in a new Temperature, so 20.5 becomes
        /// new Temperature(20.5); reading casts the quantity back to double?.
        /// </summary>
        double? IGas.CrucibleTemperature
        {
            get { return (double?) this.CrucibleTemperature; }
            set
            {
                if (value == null)
                {
                    CrucibleTemperature = null;
                }
                else
                {
                    CrucibleTemperature = new Temperature(value.Value);
                }
            }
        }
       
        #endregion

        #region Cloning and Copying

        /// <summary>
        /// Shallow. The clone shares the Temperature instance; the PropertyChanged handlers that
        /// MemberwiseClone copies are cleared, so it starts with no subscribers.
        /// </summary>
        public IGasQuantified Clone()
        {
            var clone = (GasQuantified)MemberwiseClone();
            // MemberwiseClone copies the event's delegate field, so without this the clone would
            // notify the original's subscribers.
            clone.PropertyChanged = null;
            return clone;
        }

        /// <summary>
        /// Makes a brand new instance with same values, but without shared references.
        /// </summary>
        public IGasQuantified Copy()
        {
            return new GasQuantified(this.GasType, this.CrucibleTemperature);
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Custom "ShouldSerialize"

        internal bool ShouldSerializeClass()
        {
            return this.ShouldSerialize();
        }

        #endregion

    }

   
}
