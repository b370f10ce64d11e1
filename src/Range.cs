using System;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// A range of angles as plain numbers, the counterpart of AngularRange. An unset end is NaN.
    /// </summary>
    [Serializable]
    public struct Range
    {
        public double Begin { get; set; }

        public double End { get; set; }

        public static explicit operator Range(AngularRange range)
        {
            return new Range { Begin = (double)range.Begin, End = (double)range.End };
        }

        public static explicit operator AngularRange(Range range)
        {
            return new AngularRange
            {
                Begin = double.IsNaN(range.Begin) ? null : new Angle(range.Begin),
                End = double.IsNaN(range.End) ? null : new Angle(range.End)
            };
        }
    }
}
