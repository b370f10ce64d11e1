/*
 * Holds stage settings: the stage position, the specimen holder type and temperature, and the
 * sample loader. PropertyChanged is raised with the property name whenever a setter accepts a new
 * value, and ShouldSerialize methods let XmlSerializer omit properties through shared helpers. The
 * explicit IStageSettings members convert between the quantity-typed values stored here and plain
 * numbers. HolderTemperature maps to a double?, and StagePosition is translated field by field,
 * including the optional alpha and beta tilt, into or out of a StagePosition built from doubles.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows;
using Rendario.Common.Quantities;

using IStageSettings = Rendario.Common.Metadata.Interfaces.Quantified.IStageSettingsQuantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Stage setting
    /// </summary>
    [Serializable]
    [XmlType("StageSettings")]
    [TypeConverter(typeof(StageSettingsConverter))]
    [Description("Properties of the Stage position and hardware.")]
    public class StageSettingsQuantified : INotifyPropertyChanged, IStageSettings
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private StagePositionQuantified stagePositionField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string holderTypeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Temperature holderTemperatureField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string sampleLoaderField;

        /// <summary>
        /// Leaves every field at its default. Being internal, only code in this assembly can create
        /// an empty instance this way.
        /// </summary>
        internal StageSettingsQuantified() { }

        public StageSettingsQuantified(StagePositionQuantified stagePosition)
        {
            StagePosition = stagePosition;
        }

        /// <summary>
        /// Builds the position from X, Y and Z alone; rotation and tilt are whatever that
        /// StagePositionQuantified constructor sets.
        /// </summary>
        public StageSettingsQuantified(Length x, Length y, Length z)
        {
            StagePosition = new StagePositionQuantified(x,y,z);
        }

        /// <summary>
        /// Stage position (X, Y and Z), Tilt and Rotation
        /// </summary>
        [Category("Required")]
        [Description("The position as reported by the stage (X, Y and Z). The Tilt of the stage as reported. Rotation of the stage.")]
        public StagePositionQuantified StagePosition
        {
            get { return stagePositionField; }
            set
            {
                // An equal position, judged by StagePositionQuantified's Equals called on the
                // current value, returns early with no event.
                if (stagePositionField.Equals(value))
                {
                    return;
                }

                stagePositionField = value;
                OnPropertyChanged("StagePosition");
            }
        }

        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeStagePosition()
        {
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(StagePosition);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// Identification of the type of specimen holder used. 
        /// </summary>
        /// <seealso cref="Metadata.HolderType"/>
        [TypeConverter(typeof(Metadata.HolderTypeValuesConverter))]
        [Category("Optional")]
        [Description("Identification of the type of specimen holder used.")]
        public string HolderType 
        {
            get { return holderTypeField; }
            set
            {
                // As with SampleLoader below, the early return needs a non-null current value, so
                // assigning null over null still notifies.
                if (holderTypeField != null && holderTypeField.Equals(value)) return;

                holderTypeField = value;
                OnPropertyChanged("HolderType");
            }
        }

        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeHolderType()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(HolderType);
        }
        #endregion ShouldSerialize methods

        [Category("Optional")]
        [Description("Only applies to some holder types (cryo, heating).")]
        public Temperature HolderTemperature
        {
            get { return holderTemperatureField; }
            set
            {
                // Temperature's Equals decides whether the value is the same. A null current value
                // always takes the new one.
                if (holderTemperatureField!=null && holderTemperatureField.Equals(value)) return;
                holderTemperatureField = value;
                OnPropertyChanged("HolderTemperature");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeHolderTemperature()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(HolderTemperature);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// Possible values are implementation specific. If it is not possible to retrieve reliable data for this element using the microscope API it should not be included.
        /// </summary>
        [TypeConverter(typeof(Metadata.SampleLoaderValuesConverter))]
        [Description("The type of sample loader mounted on the stage.")]
        public string SampleLoader
        {
            get { return sampleLoaderField; }
            set
            {
                if (sampleLoaderField != null && sampleLoaderField.Equals(value)) return;
                sampleLoaderField = value;
                OnPropertyChanged("SampleLoader");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeSampleLoader()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(SampleLoader);
        }
        #endregion ShouldSerialize methods

        #region Conversion methods

        double? Interfaces.IStageSettings.HolderTemperature
        {
            get { return HolderTemperature; }
            // Null clears the temperature, and a number is wrapped in a new Temperature built from
            // that value. Reads rely on the Temperature type's conversion to double?.
            set { HolderTemperature = value.HasValue ? new Temperature(value.Value) : null; }
        }

        StagePosition Interfaces.IStageSettings.StagePosition
        {
            get
            {
                // An empty position maps straight to a default StagePosition, skipping the
                // conversions below.
                if (StagePosition.IsEmpty) 
                    return new StagePosition();
                Tilt tilt = new Tilt();
                // Without a stored tilt the result carries a parameterless Tilt. With one, alpha
                // and beta are each cast to double?.
                if (StagePosition.Tilt.HasValue)
                {
                    tilt = new Tilt((double?)StagePosition.Tilt.Value.Alpha, (double?)StagePosition.Tilt.Value.Beta);
                }
                // X, Y, Z and Rotation are cast to plain double through conversions defined by the
                // quantity types.
                return new StagePosition((double)StagePosition.X, (double)StagePosition.Y, (double)StagePosition.Z, (double)StagePosition.Rotation,
                    tilt);
            }

            set
            {
                // An empty incoming position becomes a parameterless StagePositionQuantified.
                if (value.IsEmpty)
                {
                    StagePosition = new StagePositionQuantified();
                }
                else
                {
                    // The tilt stays default when the incoming position has none. Otherwise each
                    // angle is wrapped only when present, so Alpha 0.1 with no Beta becomes
                    // TiltQuantified(Angle(0.1), null).
                    TiltQuantified tilt = default(TiltQuantified);
                    if (value.Tilt.HasValue)
                    {
                        Angle alpha = null;
                        Angle beta = null;
                        if (value.Tilt.Value.Alpha.HasValue)
                        {
                            alpha = new Angle(value.Tilt.Value.Alpha.Value);
                        }
                        if (value.Tilt.Value.Beta.HasValue)
                        {
                            beta = new Angle(value.Tilt.Value.Beta.Value);
                        }
                        tilt = new TiltQuantified(alpha, beta);
                    }
                    // X, Y, Z and Rotation are always wrapped as new quantities, so this path
                    // never stores a null coordinate. Assigning through StagePosition raises
                    // PropertyChanged unless the result equals the current position.
                    StagePosition = new StagePositionQuantified(new Length(value.X), new Length(value.Y), new Length(value.Z),
                        new Angle(value.Rotation), tilt);
                }
            }
        }
        

        #endregion Conversion methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
    
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Same local-copy pattern as in ApertureQuantified, guarding against a handler being
            // removed between the check and the call.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        //used by XmlSerializer to ignore serialization of a class
        internal bool ShouldSerializeClass()
        {
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }

    }
}
