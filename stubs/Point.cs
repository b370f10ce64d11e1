// Stand-in for the outside quantity library (Rendario.Common.Quantities), which can't be had here.
// Written from the callers in src/: only the members they use.
namespace Rendario.Common.Quantities
{
    public struct Point<T> where T : Quantity
    {
        public Point(T x, T y) : this()
        {
            X = x;
            Y = y;
        }

        public T X { get; set; }

        public T Y { get; set; }

        public static implicit operator System.Windows.Point(Point<T> point)
        {
            return new System.Windows.Point((double)(Quantity)point.X, (double)(Quantity)point.Y);
        }

        public override string ToString()
        {
            return X + "; " + Y;
        }
    }

    public struct AngularRange
    {
        public Angle Begin { get; set; }

        public Angle End { get; set; }
    }

    public struct RectangleI
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public static implicit operator System.Drawing.Rectangle(RectangleI rectangle)
        {
            return new System.Drawing.Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }

        public static implicit operator RectangleI(System.Drawing.Rectangle rectangle)
        {
            return new RectangleI { X = rectangle.X, Y = rectangle.Y, Width = rectangle.Width, Height = rectangle.Height };
        }
    }

    /// <summary>
    /// Tells XmlSerializer whether a value is set and should be written.
    /// </summary>
    public static class ShouldSerializeHelper
    {
        public static bool ShouldSerialize(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool ShouldSerialize(this double value)
        {
            return !double.IsNaN(value);
        }

        public static bool ShouldSerialize(this double? value)
        {
            return value.HasValue && value.Value.ShouldSerialize();
        }

        public static bool ShouldSerialize(this Quantity value)
        {
            return value != null && value.Value.ShouldSerialize();
        }

        /// <summary>
        /// True when one of the object's public parameterless ShouldSerialize methods is.
        /// </summary>
        public static bool ShouldSerialize(this object value)
        {
            foreach (var method in value.GetType().GetMethods())
            {
                if (method.Name.StartsWith("ShouldSerialize") && method.GetParameters().Length == 0
                    && method.ReturnType == typeof(bool) && (bool)method.Invoke(value, null))
                    return true;
            }
            return false;
        }

        public static bool ShouldSerialize<T>(this Point<T>? value) where T : Quantity
        {
            return value.HasValue && (value.Value.X.ShouldSerialize() || value.Value.Y.ShouldSerialize());
        }

        public static bool ShouldSerializeBothRequired<T>(this Point<T>? value) where T : Quantity
        {
            return value.HasValue && value.Value.X.ShouldSerialize() && value.Value.Y.ShouldSerialize();
        }
    }
}
