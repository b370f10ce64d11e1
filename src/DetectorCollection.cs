using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;

namespace Rendario.Common.Metadata
{
  /// <summary>
  /// Collection of Detector properties.  One set of properties per active Detector.
  /// </summary>
  [Serializable]
  [Description( "Collection of Detector properties.  One set of properties per active Detector." )]
  [RefreshProperties( RefreshProperties.All )]
  [Editor( typeof( CustomCollectionEditor ), typeof( UITypeEditor ) )]
  [TypeConverterAttribute( typeof( DetectorCollectionConverter ) )]
  public partial class DetectorCollection : List< DetectorQuantified >, IDetectorCollectionQuantified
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
    int IList< IDetectorQuantified >.IndexOf( IDetectorQuantified item )
    {
      // The cast throws InvalidCastException for an IDetectorQuantified that is not a
      // DetectorQuantified; null passes through and is searched for as null.
      return IndexOf( (DetectorQuantified)item );
    }

    /// <summary>
    /// Inserts an element into the List{T} at the specified index.
    /// </summary>
    /// <param name="index"> The zero-based index at which item should be inserted.</param>
    /// <param name="item"> The object to insert. The value can be null for reference types.</param>
    /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is greater than Count.</exception>
    void IList< IDetectorQuantified >.Insert( int index, IDetectorQuantified item )
    {
      // Only DetectorQuantified instances can be stored, so the cast enforces the element type;
      // any other implementation throws here instead of being inserted.
      Insert( index, (DetectorQuantified)item );
    }

    /// <summary>
    /// Gets or sets the element at the specified index.
    /// </summary>
    IDetectorQuantified IList< IDetectorQuantified >.this[ int index ]
    {
      get
      {
        return this[ index ];
      }

      set
      {
        // Setting through the interface also requires a DetectorQuantified; a null value casts
        // cleanly and is stored as null.
        this[ index ] = (DetectorQuantified)value;
      }
    }


    /// <summary>
    /// Adds an object to the end of the List{T}.
    /// </summary>
    /// <param name="item">The object to be added to the end of the List{T}. 
    /// The value can be null for reference types.</param>
    void ICollection< IDetectorQuantified >.Add( IDetectorQuantified item )
    {
      // Adding another implementation of the interface throws on the cast rather than widening the
      // stored element type.
      Add( (DetectorQuantified)item );
    }

    /// <summary>
    /// Determines whether an element is in the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item is found in the List{T}; otherwise, false.
    /// </returns>
    bool ICollection< IDetectorQuantified >.Contains( IDetectorQuantified item )
    {
      // Unlike List.Contains on a foreign type, an item of another implementation throws here
      // instead of returning false.
      return Contains( (DetectorQuantified)item );
    }

    /// <summary>
    /// Copies the entire List{T} to a compatible one-dimensional array, 
    /// starting at the specified index of the target array.
    /// </summary>
    /// <param name="array">The one-dimensional Array that is the destination 
    /// of the elements copied from List{T}. The Array must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
    void ICollection< IDetectorQuantified >.CopyTo( IDetectorQuantified[] array, int arrayIndex )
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
    bool ICollection< IDetectorQuantified >.Remove( IDetectorQuantified item )
    {
      // A foreign implementation throws on the cast instead of returning false.
      return Remove( (DetectorQuantified)item );
    }

    /// <summary>
    /// Returns an enumerator that iterates through the List{T}.
    /// </summary>
    /// <returns> A List{T}.Enumerator for the List{T}.</returns>
    IEnumerator< IDetectorQuantified > IEnumerable< IDetectorQuantified >.GetEnumerator()
    {
      // The list is snapshotted into a fresh array, so the returned enumerator does not see, or
      // fail on, later changes to this collection.
      IDetectorQuantified[] detectorQuantifieds = new IDetectorQuantified[ Count ];
      for ( int i = 0; i < Count; i++ )
      {
        detectorQuantifieds[ i ] = this[ i ];
      }

      // List<DetectorQuantified> cannot be enumerated directly as
      // IEnumerator<IDetectorQuantified>, so the elements are copied into a list of the interface
      // type.
      return ( new List< IDetectorQuantified >( detectorQuantifieds ) ).GetEnumerator();
    }

    /// <summary>
    /// Searches for the specified object and returns the zero-based index
    /// of the first occurrence within the entire collection.
    /// </summary>
    /// <param name="item"> The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns> The zero-based index of the first occurrence of item within
    /// the entire List{T}, if found; otherwise, –1.</returns>
    int IList< IDetector >.IndexOf( IDetector item )
    {
      // The same cast rules apply to the IDetector view: only DetectorQuantified or null is
      // accepted.
      return IndexOf( (DetectorQuantified)item );
    }

    /// <summary>
    /// Inserts an element into the List{T} at the specified index.
    /// </summary>
    /// <param name="index"> The zero-based index at which item should be inserted.</param>
    /// <param name="item"> The object to insert. The value can be null for reference types.</param>
    /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is greater than Count.</exception>
    void IList< IDetector >.Insert( int index, IDetector item )
    {
      // Inserting an IDetector that is not a DetectorQuantified throws on the cast.
      Insert( index, (DetectorQuantified)item );
    }

    /// <summary>
    /// Gets or sets the element at the specified index.
    /// </summary>
    IDetector IList< IDetector >.this[ int index ]
    {
      get
      {
        return this[ index ];
      }

      set
      {
        // Only a DetectorQuantified or null can be assigned through the IDetector indexer.
        this[ index ] = (DetectorQuantified)value;
      }
    }


    /// <summary>
    /// Adds an object to the end of the List{T}.
    /// </summary>
    /// <param name="item">The object to be added to the end of the List{T}. 
    /// The value can be null for reference types.</param>
    void ICollection< IDetector >.Add( IDetector item )
    {
      Add( (DetectorQuantified)item );
    }

    /// <summary>
    /// Determines whether an element is in the List{T}.
    /// </summary>
    /// <param name="item">The object to locate in the List{T}. 
    /// The value can be null for reference types.</param>
    /// <returns>
    /// true if item is found in the List{T}; otherwise, false.
    /// </returns>
    bool ICollection< IDetector >.Contains( IDetector item )
    {
      return Contains( (DetectorQuantified)item );
    }

    /// <summary>
    /// Copies the entire List{T} to a compatible one-dimensional array, 
    /// starting at the specified index of the target array.
    /// </summary>
    /// <param name="array">The one-dimensional Array that is the destination 
    /// of the elements copied from List{T}. The Array must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
    void ICollection< IDetector >.CopyTo( IDetector[] array, int arrayIndex )
    {
      // Copies each item into the IDetector[] through the non-generic CopyTo.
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
    bool ICollection< IDetector >.Remove( IDetector item )
    {
      return Remove( (DetectorQuantified)item );
    }

    /// <summary>
    /// Returns an enumerator that iterates through the List{T}.
    /// </summary>
    /// <returns> A List{T}.Enumerator for the List{T}.</returns>
    IEnumerator< IDetector > IEnumerable< IDetector >.GetEnumerator()
    {
      // Snapshot copy, as in the IDetectorQuantified enumerator, so later edits do not affect this
      // enumeration.
      IDetector[] detectorQuantifieds = new IDetector[ Count ];
      for ( int i = 0; i < Count; i++ )
      {
        detectorQuantifieds[ i ] = this[ i ];
      }

      return ( new List< IDetector >( detectorQuantifieds ) ).GetEnumerator();
    }

    /// <summary>
    /// Gets the first analytical detector in this collection if any exist.
    /// </summary>
    /// <returns>The first analytical detector if any; null otherwise.</returns>
    public IAnalyticalDetectorQuantified GetFirstAnalyticalDetector()
    {
      // Find returns null when nothing matches, and the as cast then also yields null; the first
      // match in list order wins.
      return Find( detector => detector is IAnalyticalDetectorQuantified ) as IAnalyticalDetectorQuantified;
    }

    /// <summary>
    /// Gets the first imaging detector in this collection if any exist.
    /// </summary>
    /// <returns>The first imaging detector if any; null otherwise.</returns>
    public IImagingDetectorQuantified GetFirstImagingDetector()
    {
      // Returns null for an empty collection or when no element implements the imaging interface.
      return Find( detector => detector is IImagingDetectorQuantified ) as IImagingDetectorQuantified;
    }

    /// <summary>
    /// Gets the first scanning detector in this collection if any exist.
    /// </summary>
    /// <returns>The first scanning detector if any; null otherwise.</returns>
    public IScanningDetectorQuantified GetFirstScanningDetector()
    {
      // A detector implementing more than one of these interfaces can be returned by each of the
      // three lookups.
      return Find( detector => detector is IScanningDetectorQuantified ) as IScanningDetectorQuantified;
    }
  }
}
