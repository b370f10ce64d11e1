/*
 * Exposes the element at one fixed position of a DetectorCollection as a property, so each
 * detector can be listed as its own entry. The collection is read on every call, so the descriptor
 * reflects the current element at that index. When the collection has shrunk below the index,
 * members give empty strings or null. The display text comes from the element's type, and the
 * description comes from its detector type and name.
 */
#region

using System;
using System.ComponentModel;

#endregion

namespace Rendario.Common.Metadata
{
  public class DetectorCollectionPropertyDescriptor : PropertyDescriptor
  {
    private readonly DetectorCollection collection;
    /// <summary>
    /// Fixed at construction while the collection may shrink later, which is why each member checks
    /// Count before indexing.
    /// </summary>
    private readonly int index = -1;

    /// <summary>
    /// The base name is the index as text, e.g. index 2 gives "2", and no attributes are passed.
    /// </summary>
    public DetectorCollectionPropertyDescriptor( DetectorCollection collection, int index )
      : base( index.ToString(), null )
    {
      this.collection = collection;
      this.index = index;
    }

    public override AttributeCollection Attributes
    {
      get
      {
        // An empty set, so the entry carries no attributes of its own.
        return new AttributeCollection( null );
      }
    }

    public override bool CanResetValue( object component )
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

    public override string DisplayName
    {
      get
      {
        // Like the other members, an index past Count gives an empty name instead of throwing.
        if ( index >= collection.Count )
          return string.Empty;
        DetectorQuantified detectorQuantified = collection[ index ];
        // The type name without the "Quantified" suffix, e.g. a type named FooQuantified shows as
        // "Foo".
        return detectorQuantified.GetType().Name.Replace( "Quantified", string.Empty );
      }
    }

    public override string Description
    {
      get
      {
        if ( index < collection.Count )
        {
          DetectorQuantified detectorQuantified = collection[ index ];
          // Gives "type: name", e.g. DetectorType X and DetectorName "D1" give "X: D1".
          return string.Format( "{0}: {1}", detectorQuantified.DetectorType, detectorQuantified.DetectorName );
        }

        return string.Empty;
      }
    }

    public override object GetValue( object component )
    {
      if ( index >= collection.Count )
      {
        return null;
      }

      return collection[ index ];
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
        if ( index >= collection.Count )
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
        if ( index >= collection.Count )
        {
          return null;
        }

        // The runtime type of the stored element, so a subclass is reported as itself.
        return collection[ index ].GetType();
      }
    }

    public override void ResetValue( object component ) {}

    public override bool ShouldSerializeValue( object component )
    {
      return true;
    }

    /// <summary>
    /// Both ResetValue and SetValue ignore their input, so the element at this index cannot be
    /// replaced through the descriptor.
    /// </summary>
    public override void SetValue( object component, object value ) {}
  }
}
