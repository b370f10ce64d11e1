#region

using System;
using System.ComponentModel;
using System.Globalization;

#endregion

namespace Rendario.Common.Metadata
{
  /// <summary>
  /// Shows a GisQuantified as one text line while keeping it expandable in the grid.
  /// </summary>
  public class GisConverter : ExpandableObjectConverter
  {
    /// <summary>
    /// Returns whether this converter can convert an object to the given destination type.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      return (destinationType == typeof (string)||base.CanConvertTo(context, destinationType));
    }

    /// <summary>
    /// Converts the given value object to the specified destination type.
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof (string) && value is GisQuantified)
      {
        GisQuantified gis = (GisQuantified)value;
        // Here the port number leads and the name is appended, e.g. port 3, name "A" gives
        // "GasInjectionSystem: 3 : A"; null or Int32.MinValue means unset.
        if (gis.PortNumber.HasValue && gis.PortNumber != Int32.MinValue)
        {
          return string.Format("GasInjectionSystem: {0}{1}", gis.PortNumber, string.IsNullOrEmpty(gis.PortName) ? string.Empty : " : " + gis.PortName);
        }
        else if (!string.IsNullOrEmpty(gis.PortName))
        {
          return string.Format("GasInjectionSystem: {0}", gis.PortName);
        }

        return "GasInjectionSystem";
      }

      // Values that are not GisQuantified, or other target types, use the default conversion.
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
