/*
 * Abstract base for detector metadata that stores the name, type, inserted and enabled flags and
 * two custom collections as XML-serializable properties. Each setter returns early only when a
 * non-null current value equals the new one; otherwise it stores the value and notifies listeners
 * through OnPropertyChanged. Paired ShouldSerialize methods let XmlSerializer and the property
 * grid decide which values to write. The two collections are created on first read, so callers
 * never get null from them.
 */
using System;
using System.ComponentModel;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
  [Serializable]
  [System.Xml.Serialization.XmlType("Detector")]
  public abstract partial class DetectorQuantified : INotifyPropertyChanged, IDetectorQuantified, IDetector
  {
    #region Fields

    [EditorBrowsable(EditorBrowsableState.Never)]
    private string detectorNameField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private string detectorTypeField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool? insertedField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private bool? enabledField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private CustomPropertyCollectionCollection customPropertiesField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private CustomSectionCollection customSectionField;

    #endregion Fields

    #region Properties   
    /// <summary>
    /// Gets or sets the name of the detector.
    /// </summary>
    /// <value>The name of the detector.</value>
    [Category("Required")]
    [DescriptionAttribute("String indicating the type of detector. (The UI Name).")]
    [TypeConverter(typeof(DetectorNameValuesConverter))]
    public string DetectorName
    {
      get
      {
        return detectorNameField;
      }
      set
      {
        // The string equality guard means that while the field is null, every assignment, null
        // included, raises PropertyChanged. DetectorType uses the same guard.
        if (detectorNameField != null && detectorNameField.Equals(value))
        {
          return;
        }
        detectorNameField = value;

        this.OnPropertyChanged("DetectorName");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeDetectorName()
    {
      // Strings go through ShouldSerializeHelper from the Quantities namespace, whereas the
      // nullable flags and collections below use ShouldSerializeHelpers.
      return ShouldSerializeHelper.ShouldSerialize(DetectorName);
    }
    /// <summary>
    /// Gets or sets the type of the detector.
    /// </summary>
    /// <value>The type of the detector.</value>
    [Category("Optional")]
    [DescriptionAttribute("Unique identifier for the detector model that can be used to cross reference external data such as quantification properties.")]
    public string DetectorType
    {
      get
      {
        return detectorTypeField;
      }
      set
      {
        if (detectorTypeField != null && detectorTypeField.Equals(value))
        {
          return;
        }
        detectorTypeField = value;

        this.OnPropertyChanged("DetectorType");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeDetectorType()
    {
      return ShouldSerializeHelper.ShouldSerialize(DetectorType);
    }
    /// <summary>
    /// Gets or sets the inserted.
    /// </summary>
    /// <value>The inserted.</value>
    [Category("Optional")]
    [DescriptionAttribute("Whether Detector is inserted or not. May or may not contribute to result (see MixContribution).")]
    public bool? Inserted
    {
      get
      {
        return insertedField;
      }
      set
      {
        // HasValue must be true for the early return, so assigning null over null still raises
        // PropertyChanged. Enabled behaves the same way.
        if (insertedField.HasValue && insertedField.Equals(value))
        {
          return;
        }
        insertedField = value;

        this.OnPropertyChanged("Inserted");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeInserted()
    {
      return ShouldSerializeHelpers.ShouldSerialize(Inserted);
    }
    /// <summary>
    /// Gets or sets the enabled.
    /// </summary>
    /// <value>The enabled.</value>
    [Category("Optional")]
    [DescriptionAttribute("Indicates the detector is switched on, which may influence the optics.")]
    public bool? Enabled
    {
      get
      {
        return enabledField;
      }
      set
      {
        if (enabledField.HasValue && enabledField.Equals(value))
        {
          return;
        }
        enabledField = value;

        this.OnPropertyChanged("Enabled");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeEnabled()
    {
      return ShouldSerializeHelpers.ShouldSerialize(Enabled);
    }
    /// <summary>
    /// Gets or sets the custom properties.
    /// </summary>
    /// <value>The custom properties.</value>
    [System.Xml.Serialization.XmlArray("CustomPropertyGroup")]
    [System.Xml.Serialization.XmlArrayItem("CustomProperties")]
    [Category("Optional")]
    [DescriptionAttribute("Tracked properties (name value pairs) specific to an application that are not part of the MetadataNet standard.")]
    public CustomPropertyCollectionCollection CustomProperties
    {
      get
      {
        // Creates and keeps an empty collection on first read, so the getter never returns null.
        // Setting null is accepted, but the next read replaces it with a new empty collection
        // without raising PropertyChanged.
        return customPropertiesField ?? (customPropertiesField = new CustomPropertyCollectionCollection());
      }
      set
      {
        // Equality here is whatever the collection type's Equals provides; assigning the instance
        // already held is ignored. CustomSections uses the same guard.
        if (customPropertiesField != null && customPropertiesField.Equals(value))
        {
          return;
        }
        customPropertiesField = value;

        this.OnPropertyChanged("CustomProperties");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeCustomProperties()
    {
      // Because the getter creates the collection, this check always receives a non-null
      // collection, even when no custom properties were ever set.
      return ShouldSerializeHelpers.ShouldSerialize(CustomProperties);
    }
    /// <summary>
    /// Gets or sets the custom section.
    /// </summary>
    /// <value>The custom section.</value>
    [System.Xml.Serialization.XmlArray("CustomSectionGroup")]
    [System.Xml.Serialization.XmlArrayItem("CustomSection")]
    [Category("Optional")]
    [DescriptionAttribute("Any Arbitrary application defined xml.")]
    public CustomSectionCollection CustomSections
    {
      get
      {
        return customSectionField ?? (customSectionField = new CustomSectionCollection());
      }
      set
      {
        if (customSectionField != null && customSectionField.Equals(value))
        {
          return;
        }
        customSectionField = value;

        this.OnPropertyChanged("CustomSections");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeCustomSections()
    {
      return ShouldSerializeHelpers.ShouldSerialize(CustomSections);
    }
    #endregion Properties

    /// <summary>
    /// Raised by each setter with the property name; derived detector classes can also raise it
    /// through the virtual OnPropertyChanged.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called when a property in this object has been modified.
    /// </summary>
    /// <param name="propertyName"></param>
    public virtual void OnPropertyChanged(string propertyName)
    {
      // The local copy prevents a null invocation if the last handler is removed between the check
      // and the call.
      var handler = this.PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    internal bool ShouldSerializeClass()
    {
      // Hands the whole detector to ShouldSerializeHelpers so a containing object can ask whether
      // this instance should be serialized.
      return ShouldSerializeHelpers.ShouldSerialize(this);
    }
  }
}
