/*
 * Stores a stage position as quantities, X, Y and Z as lengths, rotation as an angle and an
 * optional tilt of two angles, and tells the XML serializer and the property grid which parts are
 * set. Each ShouldSerialize method asks the member itself or ShouldSerializeHelpers, IsEmpty
 * negates the helper's verdict on the whole struct, and ToString uses ShouldSerializeRotation and
 * ShouldSerializeTilt to leave unset parts out of the text. StagePositionConverter shows the
 * struct in the grid and rebuilds it from edited values, and RefreshProperties.All makes the grid
 * re-read every property after a change.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The stage position of the acquisition as quantities: x, y, z, rotation, and tilt. A member
    /// that is null is not set and not written.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(StagePositionConverter))]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public struct StagePositionQuantified
    {
        /// <summary>
        /// Calling this() first assigns every member its default, so here Rotation keeps
        /// default(Angle) and Tilt stays null.
        /// </summary>
        public StagePositionQuantified(Length x, Length y, Length z)
            : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Sets the three lengths through the shorter constructor, then adds rotation and tilt.
        /// </summary>
        public StagePositionQuantified(Length x, Length y, Length z, Angle rotation, TiltQuantified tilt)
            : this(x, y, z)
        {
            Rotation = rotation;
            Tilt = tilt;
        }

        [Category("Positioning")]
        [Description("The X position as reported by the stage.")]
        public Length X { get; set; }

        [Category("Positioning")]
        [Description("The Y position as reported by the stage.")]
        public Length Y { get; set; }

        [Category("Positioning")]
        [Description("The Z position as reported by the stage.")]
        public Length Z { get; set; }

        [Category("Positioning")]
        [Description("Rotation of the stage.")]
        public Angle Rotation { get; set; }

        /// <summary>
        /// Null means no tilt was given; the refresh attribute makes the grid re-read the expanded
        /// Alpha and Beta after a change.
        /// </summary>
        [Category("Positioning")]
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [Description("The Tilt of the stage as reported.")]
        public TiltQuantified? Tilt { get; set; }

        /// <summary>
        /// The XML serializer and the property grid find these methods by the name ShouldSerialize
        /// followed by the property name, so renaming a property means renaming its method.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeX()
        {
            return X.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeY()
        {
            return Y.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeZ()
        {
            return Z.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeRotation()
        {
            return Rotation.ShouldSerialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeTilt()
        {
            return Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(Tilt);
        }

        /// <summary>
        /// If no member is set, I am considered empty.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEmpty
        {
            // The helper receives a boxed copy of the whole struct, so IsEmpty is true when it
            // finds nothing worth writing.
            get { return !Interfaces.DataTypes.ShouldSerializeHelpers.ShouldSerialize(this); }
        }

        /// <summary>
        /// As StagePosition's text; an unset rotation or tilt is left out.
        /// </summary>
        public override string ToString()
        {
            // The doubled braces in the format strings produce literal braces; with no rotation
            // and no tilt the text is {X=x, Y=y, Z=z}, and a set rotation inserts ", R=" and its
            // value after Z.
            var rotation = ShouldSerializeRotation() ? ", R=" + Rotation : string.Empty;
            if (!ShouldSerializeTilt())
                return string.Format("{{X={0}, Y={1}, Z={2}{3}}}", X, Y, Z, rotation);
            // Tilt.Value is read only after ShouldSerializeTilt returned true.
            return string.Format("{{X={0}, Y={1}, Z={2}{3}, TiltA={4}, TiltB={5}}}", X, Y, Z, rotation, Tilt.Value.Alpha, Tilt.Value.Beta);
        }
    }

    /// <summary>
    /// The tilt of the stage about its two axes, as angles.
    /// </summary>
    [Serializable]
    public struct TiltQuantified
    {
        /// <summary>
        /// As in StagePositionQuantified, this() gives every member its default before the two
        /// angles are assigned.
        /// </summary>
        public TiltQuantified(Angle alpha, Angle beta)
            : this()
        {
            Alpha = alpha;
            Beta = beta;
        }

        [Description("Tilt about the first axis.")]
        public Angle Alpha { get; set; }

        [Description("Tilt about the second axis.")]
        public Angle Beta { get; set; }
    }
}
