using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
  /// <summary>
  /// Collection of Gas Injection System (GIS) properties.  One set of properties per active GIS port.
  /// </summary>
  [Serializable]
  [Description( "Collection of Gas Injection System (GIS) properties.  One set of properties per active GIS port." )]
  [Editor( typeof( CustomCollectionEditor ), typeof( UITypeEditor ) )]
  [TypeConverterAttribute( typeof( GasInjectionSystemCollectionConverter ) )]
  public class GasInjectionSystemCollection : List< GisQuantified >, IGasInjectionSystemCollectionQuantified
  {
    /// <summary>
    /// Gets a value indicating whether the collection is read-only.
    /// </summary>
    [Browsable( false )]
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Searches for the specified object and returns the zero-based index
    /// of the first occurrence within the entire collection.
    /// </summary>
    /// <param name="item"> The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns> The zero-based index of the first occurrence of item within
    /// the entire List{T}, if found; otherwise, –1.</returns>
    int IList< IGisQuantified >.IndexOf( IGisQuantified item )
    {
      // Only GisQuantified or null passes the cast; another IGisQuantified implementation throws
      // InvalidCastException.
      return IndexOf( (GisQuantified)item );
    }

    /// <summary>
    /// Inserts an element into the List{T} at the specified index.
    /// </summary>
    /// <param name="index"> The zero-based index at which item should be inserted.</param>
    /// <param name="item"> The object to insert. The value can be null for reference types.</param>
    /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is greater than Count.</exception>
    void IList< IGisQuantified >.Insert( int index, IGisQuantified item )
    {
      // The cast keeps every stored element a GisQuantified; a foreign implementation throws
      // rather than being inserted.
      Insert( index, (GisQuantified)item );
    }

    /// <summary>
    /// Gets or sets the element at the specified index.
    /// </summary>
    IGisQuantified IList< IGisQuantified >.this[ int index ]
    {
      get
      {
        return this[ index ];
      }

      set
      {
        // Assignment through the interface indexer also requires a GisQuantified or null.
        this[ index ] = (GisQuantified)value;
      }
    }


    /// <summary>
    /// Adds an object to the end of the List{T}.
    /// </summary>
    /// <param name="item">The object to be added to the end of the List{T}. 
    /// The value can be null for reference types.</param>
    void ICollection< IGisQuantified >.Add( IGisQuantified item )
    {
      // A foreign IGisQuantified throws on the cast instead of being appended.
      Add( (GisQuantified)item );
    }

    /// <summary>
    /// Determines whether an element is in the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item is found in the List{T}; otherwise, false.
    /// </returns>
    bool ICollection< IGisQuantified >.Contains( IGisQuantified item )
    {
      // A foreign implementation throws here rather than returning false.
      return Contains( (GisQuantified)item );
    }

    /// <summary>
    /// Copies the entire List{T} to a compatible one-dimensional array, 
    /// starting at the specified index of the target array.
    /// </summary>
    /// <param name="array">The one-dimensional Array that is the destination 
    /// of the elements copied from List{T}. The Array must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
    void ICollection< IGisQuantified >.CopyTo( IGisQuantified[] array, int arrayIndex )
    {
      // The non-generic CopyTo copies each item into the interface-typed array.
      ( (System.Collections.ICollection)this ).CopyTo( array, arrayIndex );
    }

    /// <summary>
    /// Removes the first occurrence of a specific object from the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item was successfully removed from the List{T}; otherwise, false. 
    /// This method also returns false if item is not found in the List{T}.
    /// </returns>
    bool ICollection< IGisQuantified >.Remove( IGisQuantified item )
    {
      return Remove( (GisQuantified)item );
    }

    /// <summary>
    /// Returns an enumerator that iterates through the List{T}.
    /// </summary>
    /// <returns> A List{T}.Enumerator for the List{T}.</returns>
    IEnumerator< IGisQuantified > IEnumerable< IGisQuantified >.GetEnumerator()
    {
      // Copies into a new array so the enumerator is a snapshot, unaffected by later changes to
      // this collection.
      IGisQuantified[] gisQuantifieds = new IGisQuantified[ Count ];
      for ( int i = 0; i < Count; i++ )
      {
        gisQuantifieds[ i ] = this[ i ];
      }

      // List<GisQuantified> cannot be returned as IEnumerator<IGisQuantified>, hence the copy into
      // a list of the interface type.
      return ( new List< IGisQuantified >( gisQuantifieds ) ).GetEnumerator();
    }

    /// <summary>
    /// Searches for the specified object and returns the zero-based index
    /// of the first occurrence within the entire collection.
    /// </summary>
    /// <param name="item"> The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns> The zero-based index of the first occurrence of item within
    /// the entire List{T}, if found; otherwise, –1.</returns>
    int IList< IGis >.IndexOf( IGis item )
    {
      // The IGis view follows the same rule: only GisQuantified or null is accepted.
      return IndexOf( (GisQuantified)item );
    }

    /// <summary>
    /// Inserts an element into the List{T} at the specified index.
    /// </summary>
    /// <param name="index"> The zero-based index at which item should be inserted.</param>
    /// <param name="item"> The object to insert. The value can be null for reference types.</param>
    /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is greater than Count.</exception>
    void IList< IGis >.Insert( int index, IGis item )
    {
      // Inserting an IGis that is not a GisQuantified throws on the cast.
      Insert( index, (GisQuantified)item );
    }

    /// <summary>
    /// Gets or sets the element at the specified index.
    /// </summary>
    IGis IList< IGis >.this[ int index ]
    {
      get
      {
        return this[ index ];
      }

      set
      {
        // Only a GisQuantified or null can be stored through the IGis indexer.
        this[ index ] = (GisQuantified)value;
      }
    }


    /// <summary>
    /// Adds an object to the end of the List{T}.
    /// </summary>
    /// <param name="item">The object to be added to the end of the List{T}. 
    /// The value can be null for reference types.</param>
    void ICollection< IGis >.Add( IGis item )
    {
      Add( (GisQuantified)item );
    }

    /// <summary>
    /// Determines whether an element is in the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item is found in the List{T}; otherwise, false.
    /// </returns>
    bool ICollection< IGis >.Contains( IGis item )
    {
      return Contains( (GisQuantified)item );
    }

    /// <summary>
    /// Copies the entire List{T} to a compatible one-dimensional array, 
    /// starting at the specified index of the target array.
    /// </summary>
    /// <param name="array">The one-dimensional Array that is the destination 
    /// of the elements copied from List{T}. The Array must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
    void ICollection< IGis >.CopyTo( IGis[] array, int arrayIndex )
    {
      // Copies each item into the IGis[] through the non-generic CopyTo.
      ( (System.Collections.ICollection)this ).CopyTo( array, arrayIndex );
    }

    /// <summary>
    /// Removes the first occurrence of a specific object from the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item was successfully removed from the List{T}; otherwise, false. 
    /// This method also returns false if item is not found in the List{T}.
    /// </returns>
    bool ICollection< IGis >.Remove( IGis item )
    {
      return Remove( (GisQuantified)item );
    }

    /// <summary>
    /// Returns an enumerator that iterates through the List{T}.
    /// </summary>
    /// <returns> A List{T}.Enumerator for the List{T}.</returns>
    IEnumerator< IGis > IEnumerable< IGis >.GetEnumerator()
    {
      // Snapshot copy, as in the IGisQuantified enumerator.
      IGis[] gisQuantifieds = new IGis[ Count ];
      for ( int i = 0; i < Count; i++ )
      {
        gisQuantifieds[ i ] = this[ i ];
      }

      return ( new List< IGis >( gisQuantifieds ) ).GetEnumerator();
    }
  }
}
