/*
 * Decides, for each metadata value type, whether a writer should emit it, returning false when a
 * value is null, empty, or holds a sentinel such as a min/max bound or Guid.Empty. Composite types
 * are judged by calling the overloads for their parts. The nullable overloads unwrap and delegate
 * to the non-nullable ones, and rectangles, points and tilts recurse into their coordinates. Some
 * composites need every part to qualify, while others need just one. The object overload covers
 * types with no overload here by invoking that type's own ShouldSerializeXXX methods through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Rendario.Base.PortableTypes;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces.DataTypes;

namespace Rendario.Common.Metadata.Interfaces.DataTypes
{
    /// <summary>
    /// This class provides helper methods for provider writers to use when writing data to file.
    /// All of these methods can be used in property declarations as ShouldXXX member functions.
    /// for example:
    /// \code
    /// class MyClass
    /// {
    ///     private int a;
    ///     public int A 
    ///     {
    ///         get { return a;}
    ///         set { a = value;}
    ///     }
    ///
    ///     public bool ShouldSerializeA()
    ///     {
    ///         return a.ShouldSerialize();
    ///     }
    /// }
    /// \endcode
    /// or alternatively, and in this specific case,
    /// \code
    ///     public bool ShouldSerializeA()
    ///     {
    ///         return ShouldSerializeHelpers.ShouldSerialize(a);
    ///     }
    /// \endcode    
    /// </summary>
    public static class ShouldSerializeHelpers
    {
        public static bool ShouldSerialize(this Nullable<AngularRange> value)
        {
            if ( value.HasValue)
            {
                // Both ends must qualify, so a range with a valid Begin but a sentinel End is
                // skipped.
                return value.Value.Begin.ShouldSerialize() && value.Value.End.ShouldSerialize();
            }
            return false;
        }

        public static bool ShouldSerialize(this Nullable <bool> value)
        {
            return value != null;
        }
        public static bool ShouldSerialize(this byte[] value)
        {
            return ((value != null) && (value.Length > 0));
        }
        public static bool ShouldSerialize(this DateTime value)
        {
            // default(DateTime) equals DateTime.MinValue, so an unset DateTime field is skipped,
            // as is one set to MaxValue.
            return (value != DateTime.MinValue) && (value != DateTime.MaxValue);
        }
        public static bool ShouldSerialize(this Nullable<DateTime> value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize(this Enum value)
        {
            // Enum.IsDefined rejects values outside the declared members, e.g. a zero-initialized
            // BeamType field, since BeamType members start at 1.
            return (value != null) && Enum.IsDefined(value.GetType(), value);
        }
        public static bool ShouldSerialize(this Guid value)
        {
            return (value != Guid.Empty);
        }
        public static bool ShouldSerialize(this Nullable <Guid> value)
        {
            // A null Guid? and one holding Guid.Empty are both skipped.
            return value !=null && value!=Guid.Empty;
        }
        public static bool ShouldSerialize(this int value)
        {
            // Only the two extreme values count as unset; zero and negatives are written, e.g. 0
            // gives true and int.MaxValue gives false.
            return (int.MinValue < value && value < int.MaxValue);
        }
        public static bool ShouldSerialize(this int? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize<TT>(this List<TT> value)
        {
            return value != null && value.Count > 0;
        }
        public static bool ShouldSerialize(this Point? value)
        {
            // Unlike PointUInt, one qualifying coordinate is enough to write the point.
            return value != null && ( value.Value.X.ShouldSerialize() || value.Value.Y.ShouldSerialize());
        }
        public static bool ShouldSerialize(this PointRatioPlusMinus? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize(this PointRatioPlusMinus value)
        {
            return value.X.ShouldSerialize() || value.Y.ShouldSerialize();
        }
        public static bool ShouldSerialize(this PointUInt value)
        {
            // Both coordinates must pass the uint check, so (5, 0) is skipped because zero fails
            // it.
            return (value.X.ShouldSerialize() && value.Y.ShouldSerialize());
        }
        public static bool ShouldSerialize(this uint value)
        {
            // Zero counts as unset here, unlike the int overload where zero is written.
            return (0 < value && value < uint.MaxValue);
        }
        public static bool ShouldSerialize(this PointUInt? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize(this RatioBase value)
        {
            // The ratio is judged only by its Value.
            return value != null && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize(this RectangleR? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }

        public static bool ShouldSerialize(this RectangleR value)
        {
            // All four fields must qualify for the rectangle to be written.
            return value.X.ShouldSerialize() && value.Y.ShouldSerialize() && value.Width.ShouldSerialize() && value.Height.ShouldSerialize();
        }
        public static bool ShouldSerialize(this RectangleI value)
        {
            // Width and Height must avoid the int extremes, and at least one of the four fields
            // must be non-zero: (0,0,0,0) is skipped, while (0,0,10,5) is written.
            return value.Width.ShouldSerialize() && value.Height.ShouldSerialize() && 
            (value.X != 0 || value.Y !=0 || value.Width != 0 || value.Height != 0);
        }
        public static bool ShouldSerialize(this RectangleI? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }

        public static bool ShouldSerialize(this ReferenceTransformation value)
        {
            // The transform is written if any one of its six entries qualifies.
            return value.M11.ShouldSerialize() || value.M12.ShouldSerialize()
                        || value.M21.ShouldSerialize() || value.M22.ShouldSerialize()
                        || value.OffsetX.ShouldSerialize() || value.OffsetY.ShouldSerialize();
        }

        public static bool ShouldSerialize(this System.Drawing.Size value)
        {
            // IsEmpty is true only when both dimensions are zero; the int checks then drop sizes
            // holding an extreme value.
            return (value.IsEmpty != true && value.Height.ShouldSerialize() && value.Width.ShouldSerialize());
        }
        public static bool ShouldSerialize(this StagePositionQuantified value)
        {
            // Uses the position's own per-axis checks; one qualifying axis is enough to write the
            // whole position.
            return (value.ShouldSerializeRotation() ||
                    value.ShouldSerializeTilt() ||
                    value.ShouldSerializeX() ||
                    value.ShouldSerializeY() ||
                    value.ShouldSerializeZ());
        }
        public static bool ShouldSerialize(this TiltQuantified? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        public static bool ShouldSerialize(this Tilt? value)
        {
            return (value != null) && value.Value.ShouldSerialize();
        }
        
        public static bool ShouldSerialize(this TiltQuantified value)
        {
            // Either angle qualifying is enough.
            return value.Alpha.ShouldSerialize() || value.Beta.ShouldSerialize();
        }
        public static bool ShouldSerialize(this Tilt value)
        {
            return value.Alpha.ShouldSerialize() || value.Beta.ShouldSerialize();
        }
        

        /// <summary>
        /// Implements the Reflexive property ShouldSerialize function for non-reflexive types. This is useful in property declarations
        /// to avoid writing out large numbers of Masked / stub properties
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ShouldSerialize(object value)
        {
            // A null value is never written.
            if (value == null)
            {
                return false;
            }

            // Lists the public methods of the runtime type and keeps those whose names contain
            // "ShouldSerialize", except the bare name itself. It invokes each with no arguments
            // and casts the result to bool. Any stops at the first true, so once one member
            // qualifies, the remaining methods are not invoked.
            var methods = value.GetType().GetMethods();
            return methods.Where(methodInfo => methodInfo.Name.Contains("ShouldSerialize") &&
                                              methodInfo.Name != nameof(ShouldSerialize))
                          .Any(methodInfo => (bool)methodInfo.Invoke(value, null));
        }
    }
}
