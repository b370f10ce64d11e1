using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces.DataTypes;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// I describe the stage position of the acquisition at a centroid taking
    /// into account x, y, z, rotation, and tilt.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LocatorXYZRT")]
    [TypeConverter(typeof(StagePositionConverter))]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public struct StagePosition
    {
        /// <summary>
        /// Constructor from a position
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public StagePosition(double x, double y, double z)
            : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Constructor from a position and a rotation
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="rotation"></param>
        public StagePosition(double x, double y, double z, double rotation)
            : this(x, y, z)
        {
            // Rotation is set only by this overload and the ones that chain to it. The
            // three-argument form leaves Rotation at 0, not NaN.
            Rotation = rotation;
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="rotation"></param>
        /// <param name="tilt"></param>
        public StagePosition(double x, double y, double z, double rotation, Tilt tilt) : this(x, y, z, rotation)
        {
            this.Tilt = tilt;
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <param name="rotation"></param>
        /// <param name="tiltA"></param>
        /// <param name="tiltB"></param>
        public StagePosition(double x, double y, double z, double rotation, double tiltA, double tiltB): this(x, y, z, rotation, new Tilt(tiltA, tiltB))
        {
        }

        /// <summary>
        /// XPos
        /// </summary>
        [Category("Positioning")]
        [Description("The X position as reported by the stage.")]
        public double X { get; set; }

        /// <summary>
        /// YPos
        /// </summary>
        [Category("Positioning")]
        [Description("The Y position as reported by the stage.")]
        public double Y { get; set; }

        /// <summary>
        /// ZPos
        /// </summary>
        [Category("Positioning")]
        [Description("The Z position as reported by the stage.")]
        public double Z { get; set; }

        /// <summary>
        /// Rotation
        /// </summary>
        [Category("Positioning")]
        [Description("Rotation of the stage.")]
        public double Rotation { get; set; }

        /// <summary>
        /// TiltA, TiltB
        /// </summary>
        [Category("Positioning")]
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [Description("The Tilt of the stage as reported.")]
        public Tilt? Tilt { get; set; }

        /// <summary>
        /// Function to allow serializing only when non-default as per http://msdn.microsoft.com/en-us/library/53b8022e.aspx
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeTilt()
        {
            return Tilt.ShouldSerialize();
        }

        /// <summary>
        /// If all of the members are NaN, I am considered empty.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEmpty
        {
            get
            {
                // The struct counts as empty only when every member is NaN, but the constructors
                // and default(StagePosition) give 0. A default instance is therefore not empty.
                return double.IsNaN(X) && double.IsNaN(Y) && double.IsNaN(Z) && double.IsNaN(Rotation)
                    && (!Tilt.HasValue || ((!Tilt.Value.Alpha.HasValue || double.IsNaN((double)Tilt.Value.Alpha)) && (!Tilt.Value.Beta.HasValue || double.IsNaN((double)Tilt.Value.Beta))));
            }
        }

        public override string ToString()
        {
            // Rotation is left out only when it is NaN, so a rotation of 0 still prints as R=0.
            if (!Tilt.HasValue)
            {
                if (double.IsNaN(Rotation))
                {
                    return string.Format("{{X={0}, Y={1}, Z={2}}}", X, Y, Z);
                }
                return string.Format("{{X={0}, Y={1}, Z={2}, R={3}}}", X, Y, Z, Rotation);
            }
            else
            {
                if (double.IsNaN(Rotation))
                {
                    // Null tilt angles print as blank text, for example TiltA=, TiltB=1.
                    return string.Format("{{X={0}, Y={1}, Z={2}, TiltA={3}, TiltB={4}}}", X, Y, Z, Tilt.Value.Alpha, Tilt.Value.Beta);
                }
                return string.Format("{{X={0}, Y={1}, Z={2}, R={3}, TiltA={4}, TiltB={5}}}", X, Y, Z, Rotation, Tilt.Value.Alpha, Tilt.Value.Beta);
            }
        }
    }

}
