/*
 * Holds the settings of a single aperture: its number, name, type, diameter, selected index,
 * mechanism type and position offset. Every accepted change is reported through PropertyChanged
 * with the property's name. All constructors funnel into the seven-argument one, which assigns
 * through the property setters. Paired ShouldSerialize methods let XmlSerializer leave properties
 * out, handing the decision to shared helpers. Explicit IAperture members translate the
 * quantity-typed Diameter and PositionOffset to and from a plain double and a
 * System.Windows.Point, and Clone and Copy both produce an object with no subscribers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Rendario.Common.Quantities;

using IAperture = Rendario.Common.Metadata.Interfaces.Quantified.IApertureQuantified;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Aperture properties for a single Aperture
    /// </summary>
    [Serializable]
    [XmlType("Aperture")]
    [Description("An Aperture.")]
    [TypeConverter(typeof(ApertureConverter))]
    public class ApertureQuantified : INotifyPropertyChanged, IAperture
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string nameField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int numberField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ApertureType? typeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Length diameterField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private int? indexField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ApertureMechanismType? mechanismTypeField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Point<Length>? positionOffsetField;
        
        /// <summary>
        /// Leaves Number at 0 and every other field null. XmlSerializer needs a public
        /// parameterless constructor like this one to create instances.
        /// </summary>
        public ApertureQuantified() { }

        public ApertureQuantified(int number) :
            this(number, null, null, null, null)
        { }

        public ApertureQuantified(int number, string name) :
            this(number, name, null, null, null)
        { }

        public ApertureQuantified(int number, ApertureType? type, Length diameter, int? index) :
            this(number, null, type, diameter, index)
        { }

        public ApertureQuantified(int number, string name, ApertureType? type, Length diameter, int? index) :
            this(number, name, type, diameter, index, null, null)
        { }

        public ApertureQuantified(int number, ApertureType? type, Length diameter, int? index, 
            ApertureMechanismType? mechanismType, Point<Length>? positionOffset) :
            this(number, null, type, diameter, index, mechanismType, positionOffset)
        { }

        /// <summary>
        /// Assigning through the setters runs their change checks and raises PropertyChanged for
        /// each non-default value. No handler can be subscribed yet, but an override of
        /// OnPropertyChanged in a subclass would still run.
        /// </summary>
        public ApertureQuantified(int number, string name, ApertureType? type, Length diameter, int? index,
            ApertureMechanismType? mechanismType, Point<Length>? positionOffset)
        {
            Number = number;
            Name = name;
            Type = type;
            Diameter = diameter;
            Index = index;
            MechanismType = mechanismType;
            PositionOffset = positionOffset;
        }


        /// <summary>
        /// The sequence of the aperture mechanisms starting at 1 being the top most aperture mechanism in the column.
        /// </summary>
        [Description("The sequence of the aperture mechanisms starting at 1 being the top most aperture mechanism in the column.")]
        public int Number
        {
            get { return numberField; }
            set
            {
                // An equal value returns early with no event. A freshly built object holds 0, so
                // setting 0 raises nothing.
                if (numberField.Equals(value))
                {
                    return;
                }

                numberField = value;
                OnPropertyChanged("Number");
            }
        }

        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeNumber()
        {
            // XmlSerializer calls a public bool method named ShouldSerialize plus the property
            // name to decide whether to write that property. This one and those below hand the
            // decision to a helper from the DataTypes or Quantities namespace.
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(Number);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// Name of Aperture.
        /// </summary>
        [TypeConverter(typeof(ApertureNameValuesConverter))]
        [Description("The name of the Aperture.")]
        public string Name
        {
            get { return nameField; }
            set
            {
                // The early return needs a non-null current name, so assigning null while the name
                // is already null still raises PropertyChanged. The string comparison is ordinal
                // and case-sensitive.
                if (nameField!=null && nameField.Equals(value)) return;
                nameField = value;
                OnPropertyChanged("Name");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeName()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(Name);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// Aperture mechanism where the aperture is located.
        /// </summary>
        [Description("The type of aperture mechanism.")]
        public ApertureMechanismType? MechanismType
        {
            get { return mechanismTypeField; }
            set
            {
                // The early return applies only when a value is stored and the new one matches it,
                // so assigning null over null still notifies. Type, Index and PositionOffset below
                // behave the same way.
                if (mechanismTypeField.HasValue && mechanismTypeField.Equals(value))
                {
                    return;
                }

                mechanismTypeField = value;
                OnPropertyChanged("MechanismType");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeMechanismType()
        {
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(MechanismType);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// Aperture Type. e.g. 'circular'.
        /// </summary>
        [Description("The type of Aperture.")]
        public ApertureType? Type
        {
            get { return typeField; }
            set
            {
                if (typeField.HasValue && typeField.Equals(value))
                {
                    return;
                }

                typeField = value;
                OnPropertyChanged("Type");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeType()
        {
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(Type);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        /// For circular apertures, the diameter.
        /// </summary>
        [Description("For circular apertures, the diameter.")]
        public Length Diameter
        {
            get { return diameterField; }
            set
            {
                // Length's own Equals decides whether the value is the same. A null current value
                // always takes the assignment and notifies.
                if (diameterField!=null && diameterField.Equals(value)) return;
                diameterField = value;
                OnPropertyChanged("Diameter");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeDiameter()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(Diameter);
        }
        #endregion ShouldSerialize methods

        /// <summary>
        ///Numeric indicator of aperture selected. 
        /// </summary>
        [Description("Numeric indicator of aperture selected.")]
        public int? Index
        {
            get { return indexField; }
            set
            {
                if (indexField.HasValue && indexField.Equals(value))
                {
                    return;
                }

                indexField = value;
                OnPropertyChanged("Index");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializeIndex()
        {
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(Index);
        }
        #endregion ShouldSerialize methods

        [Category("Extended")]
        [Description("X, Y position offset from the align position.")]
        [RefreshProperties(RefreshProperties.All)]
        public Point<Length>? PositionOffset
        {
            get { return positionOffsetField; }
            set
            {
                if (positionOffsetField.HasValue && positionOffsetField.Equals(value))
                {
                    return;
                }

                positionOffsetField = value;
                OnPropertyChanged("PositionOffset");
            }
        }
        #region ShouldSerialize Methods
        //used by XmlSerializer to ignore serialization of a property
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldSerializePositionOffset()
        {
            // PositionOffset is a nullable point of Length, so the generic Length overload of the
            // helper is used.
            return Quantities.ShouldSerializeHelper.ShouldSerialize<Length>(PositionOffset);
        }
        #endregion ShouldSerialize methods
        
        #region Conversion methods

        /// <summary>
        /// The getter relies on a conversion from Length to double? defined by the Length type. The
        /// setter wraps a given number in a new Length built from that plain value, and null clears
        /// the diameter.
        /// </summary>
        double? Interfaces.IAperture.Diameter
        {
            get { return Diameter; }
            set { Diameter = value.HasValue ? new Length(value.Value) : null; }
        }

        System.Windows.Point? Interfaces.IAperture.PositionOffset
        {
            get
            {
                if (PositionOffset == null)
                    return null;
                // Relies on the implicit conversion from Point<Length> to System.Windows.Point.
                return (System.Windows.Point)PositionOffset.Value;
            }
            set
            {
                // Null is ignored here, so the offset is not cleared through this view, unlike
                // Diameter; otherwise X and Y each become a new Length.
                if (value != null)
                {
                    PositionOffset = new Point<Length>(new Length(value.Value.X), new Length(value.Value.Y));
                }
            }
        }

        /// <summary>
        /// Clone 
        /// </summary>
        /// <returns></returns>
        public IAperture Clone()
        {
            // MemberwiseClone copies every field, including the PropertyChanged delegate, which
            // is cleared so the clone starts with no subscribers. It shares the same Diameter
            // instance.
            var clone = (ApertureQuantified)MemberwiseClone();
            clone.PropertyChanged = null;
            return clone;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <returns></returns>
        public IAperture Copy()
        {
            // Rebuilds the object through the full constructor, so every setter runs on the new
            // instance. The result shares the Diameter Length object with this one, while the
            // nullable PositionOffset, being a struct, is copied as a value.
            return new ApertureQuantified(this.Number, this.Name, this.Type, this.Diameter, this.Index, this.MechanismType, this.PositionOffset);
        }

        #endregion Conversion methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Reading the event into a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        //used by XmlSerializer to ignore serialization of a class
        internal bool ShouldSerializeClass()
        {
            // Passes the whole object to the helper; being internal, it is reachable only within
            // this assembly.
            return Metadata.Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this);
        }

    }

}
