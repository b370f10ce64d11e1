/*
 * Converts nullable point values of several kinds into nullable System.Drawing or System.Windows
 * points whose coordinates are plain numbers. Every method is an extension that maps a null input
 * to null and otherwise copies X and Y into a new point.
 */
using System.Drawing;
using System.Windows;
using Point = System.Windows.Point;

namespace Rendario.Common.Metadata
{
    internal static class ConvertToNonQuantifiedHelpers
    {
        /// <summary>
        /// Builds an integer System.Drawing.Point by casting each coordinate to int, whereas the
        /// other methods here return System.Windows.Point with double coordinates.
        /// </summary>
        public static System.Drawing.Point? GetNullableDrawingPoint(this PointUInt? pointUInt)
        {
            if (pointUInt.HasValue)
            {
                return new System.Drawing.Point((int)pointUInt.Value.X,
                     (int)pointUInt.Value.Y);
            }
            return null;
        }

        public static Point? ToNullablePoint(this PointUInt? pointUInt)
        {
            if (pointUInt.HasValue)
            {
                return new Point(pointUInt.Value.X,
                                pointUInt.Value.Y);
            }
            return null;
        }
        public static Point? ToNullablePoint(this PointRatioPlusMinus? pointRatioPlusMinus)
        {
            if (pointRatioPlusMinus.HasValue)
            {
                // The explicit double casts turn each ratio coordinate into a double for the
                // System.Windows.Point constructor.
                return new Point((double)pointRatioPlusMinus.Value.X,
                                (double)pointRatioPlusMinus.Value.Y);
            }
            return null;
        }
        public static Point? ToNullablePoint(this Quantities.Point<Quantities.Length>? pointLength)
        {
            if (pointLength.HasValue)
            {
                // Each coordinate is converted to Quantities.Quantity first and then to double, so
                // the resulting point carries only the number and no unit. The voltage and angle
                // overloads below use the same two-step conversion.
                return new Point((double)(Quantities.Quantity)pointLength.Value.X,
                                (double)(Quantities.Quantity)pointLength.Value.Y);
            }
            return null;
        }
        public static Point? ToNullablePoint(this Quantities.Point<Quantities.Voltage>? pointVoltage)
        {
            if (pointVoltage.HasValue)
            {
                return new Point((double)(Quantities.Quantity)pointVoltage.Value.X,
                                 (double)(Quantities.Quantity)pointVoltage.Value.Y);
            }
            return null;
        }
        public static Point? ToNullablePoint(this Quantities.Point<Quantities.Angle>? pointAngle)
        {
            if (pointAngle.HasValue)
            {
                return new Point((double)(Quantities.Quantity)pointAngle.Value.X,
                                (double)(Quantities.Quantity)pointAngle.Value.Y);
            }
            return null;
        }
    }
}
