using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Defines 4 parameters: (X, Y) position and Width and Height of a rectangle using Ratio. 
    /// Metapositions are used because apertures of rects can vary in size. 
    /// Note. this object uses Ratio, which deviates from the normal instrument Coordinate system,
    /// because Ratios can be undefined; this allows less sub-specifications to be defined.
    /// </summary>
    [Serializable]
    [XmlType()]
    [TypeConverter(typeof(RectangleRConverter))]
    public struct RectangleR
    {

        /// <summary>
        /// I contruct a metaposition from a position and a size given as ratios.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public RectangleR(Ratio x, Ratio y, Ratio width, Ratio height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
        /// <summary>
        /// I create a metaposition from a point and a size.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="size"></param>
        public RectangleR(Point location, Size size) : this()
        {
            X = location.X;
            Y = location.Y;
            Width = size.Width;
            Height = size.Height;
        }

        /// <summary>
        /// I create a metaposition from a point and a size.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="size"></param>
        public RectangleR(System.Windows.Point location, System.Windows.Size size)
            : this()
        {
            X = location.X;
            Y = location.Y;
            Width = size.Width;
            Height = size.Height;
        }

        public static implicit operator Rectangle(RectangleR rectangle) 
        {
            // Each Ratio goes through double and then int, so fractions are cut toward zero; X=2.9
            // becomes 2 and Width=-1.5 becomes -1. The result for a null or NaN member rests on
            // Ratio's conversion.
            return new Rectangle((int)(double)rectangle.X, (int)(double)rectangle.Y, (int)(double)rectangle.Width, (int)(double)rectangle.Height);
        }

        public static implicit operator RectangleR(Rectangle rectangle) 
        {
            // The int members widen to Ratio, so this direction keeps every value exactly.
            return new RectangleR(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static explicit operator System.Windows.Rect(RectangleR rectangle)
        {
            return new System.Windows.Rect((double)rectangle.X, (double)rectangle.Y, (double)rectangle.Width, (double)rectangle.Height);
        }
        public static explicit operator RectangleR(System.Windows.Rect rectangle)
        {
            return new RectangleR(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        /// <summary>
        /// A null input gives a null Rect, so an undefined rectangle stays undefined rather than
        /// becoming Rect.Empty.
        /// </summary>
        public static explicit operator System.Windows.Rect?(RectangleR? rectangle)
        {
            // Each member goes through the explicit double conversion, so a non-null RectangleR
            // always gives a Rect.
            if (rectangle .HasValue)
                return new System.Windows.Rect((double)rectangle.Value.X, (double)rectangle.Value.Y, (double)rectangle.Value.Width, (double)rectangle.Value.Height);
            else
                return null;
        }
        public static explicit operator RectangleR?(System.Windows.Rect? rectangle)
        {
            if (rectangle.HasValue)
                return new RectangleR(rectangle.Value.X, rectangle.Value.Y, rectangle.Value.Width, rectangle.Value.Height);
            else
                return null;
        }

        /// <summary>
        /// The X position.
        /// </summary>
        public Ratio X
        {
            get;
            set;
        }

        /// <summary>
        /// The Y position.
        /// </summary>
        public Ratio Y
        {
            get;
            set;
        }

        /// <summary>
        /// The width.
        /// </summary>
        public Ratio Width
        {
            get;
            set;
        }

        /// <summary>
        /// The height.
        /// </summary>
        public Ratio Height
        {
            get;
            set;
        }

        /// <summary>
        /// I determine if the metaposition contains only null objects or NaNs.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEmpty
        {
            get
            {
                // All four members must be null or NaN; one defined member such as Width alone
                // makes the rectangle non-empty.
                return (isNullOrNaN(X) && isNullOrNaN(Y) && isNullOrNaN(Width) && isNullOrNaN(Height));
            }
        }

        public override string ToString()
        {
            // Undefined members print as "undefined" instead of throwing, for example {X=1,
            // Y=undefined, Width=2, Height=undefined}.
            return string.Format("{{X={0}, Y={1}, Width={2}, Height={3}}}", ToStringPossiblyNullRatio(X), ToStringPossiblyNullRatio(Y), ToStringPossiblyNullRatio(Width), ToStringPossiblyNullRatio(Height));
        }

        string ToStringPossiblyNullRatio(Ratio member)
        {
            if (member != null)
                return ((Ratio)member).ToString();
            else
                return "undefined";
        }

        /// <summary>
        /// Ratio reaches this method through an implicit conversion to double?, so null and NaN
        /// both count as unset.
        /// </summary>
        bool isNullOrNaN(double? value)
        {
            return !value.HasValue || double.IsNaN((double)value);
        }
    }
}
