/*
 * Presents the element at one fixed position of a GasInjectionSystemCollection as a property, so
 * each gas injection system port gets its own entry. Every member reads the collection live and
 * falls back to an empty string, null or a plain label once the index is past Count. The display
 * name prefers the port name, then the port number. Int32.MinValue counts as no port number. The
 * description joins port, needle and first-gas details into one line.
 */
#region

using System;
using System.ComponentModel;

#endregion

namespace Rendario.Common.Metadata
{
  public class GasInjectionSystemCollectionPropertyDescriptor : PropertyDescriptor
  {
    private readonly GasInjectionSystemCollection collection;
    /// <summary>
    /// Set once in the constructor; the collection can change size afterwards, so members compare
    /// it with Count first.
    /// </summary>
    private readonly int index = -1;

    public GasInjectionSystemCollectionPropertyDescriptor(GasInjectionSystemCollection collection, int index)
      : base(index.ToString(),null)
    {
      this.collection = collection;
      this.index = index;
    }

    public override AttributeCollection Attributes
    {
      get
      {
        return new AttributeCollection(null);
      }
    }

    public override bool CanResetValue(object component)
    {
      return false;
    }

    public override Type ComponentType
    {
      get
      {
        return collection.GetType();
      }
    }

    /// <summary>
    /// For example, PortName "A" gives "GasInjectionSystem: A". An empty name with PortNumber 3
    /// gives "GasInjectionSystem: 3". With neither set, only the label is shown.
    /// </summary>
    public override string DisplayName
    {
      get
      {
        if (index < collection.Count)
        {
          GisQuantified gis = collection[index];
         
          if (!string.IsNullOrEmpty(gis.PortName))
          {
            return string.Format("GasInjectionSystem: {0}",gis.PortName);
          }
          // Int32.MinValue is treated as the marker for an unset port number.
          if (gis.PortNumber != Int32.MinValue)
          {
            return string.Format("GasInjectionSystem: {0}", gis.PortNumber);
          }

          return "GasInjectionSystem";

        }

        return "GasInjectionSystem";
      }
    }

    public override string Description
    {
      get
      {
        if (index < collection.Count)
        {
          GisQuantified gis = collection[index];
          // With PortName "A", PortNumber 3, NeedleState N and a first gas of type G, the result
          // is "PortName: A, PortNumber: 3, NeedleState: N, GasType: G". Only Gases[0] is shown,
          // and the GasType part is dropped when Gases is empty.
          return string.Format("{0}{1}{2}{3}{4}",
                               string.IsNullOrEmpty(gis.PortName) ? string.Empty : string.Format("PortName: {0}", gis.PortName),
                               gis.PortNumber == Int32.MinValue ? string.Empty : string.Format(", PortNumber: {0}", gis.PortNumber),          
                               ", NeedleState: ",
                               gis.NeedleState,
                               gis.Gases.Count == 0 ? string.Empty : ", GasType: " + gis.Gases[0].GasType);
        }

        return string.Empty;
      }
    }

    public override object GetValue(object component)
    {
      if (index >= collection.Count)
      {
        return null;
      }

      // Returns the list's element itself, so edits made through it affect the collection's item.
      return collection[index];
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    public override string Name
    {
      get
      {
        if (index >= collection.Count)
        {
          return string.Empty;
        }
    
        return index.ToString();
    }
    }

    public override Type PropertyType
    {
      get
      {
        if (index >= collection.Count)
        {
          return null;
        }

        return collection[index].GetType();
      }
    }

    public override void ResetValue(object component)
    {
    }

    public override bool ShouldSerializeValue(object component)
    {
      return true;
    }

    /// <summary>
    /// Like ResetValue, this ignores its input, so the entry cannot be swapped for another element
    /// here.
    /// </summary>
    public override void SetValue(object component, object value)
    {
    }
  }
}
