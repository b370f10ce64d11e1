#pragma warning disable 1591

namespace Rendario.Common.Metadata
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Rendario.Common.Metadata.Interfaces.DataTypes;

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType("Detector")]
    public abstract class DetectorQuantified
        : INotifyPropertyChanged, Rendario.Common.Metadata.Interfaces.Quantified.IDetectorQuantified
    {
        #region Fields
        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string detectorNameField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private string detectorTypeField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private bool? insertedField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private bool? enabledField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private CustomPropertyCollectionCollection customPropertiesField;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private CustomSectionCollection customSectionField;
        #endregion
        #region Properties
        /// <remarks/>
        [Category("Required")]
        [Description("String indicating the type of detector. (The UI Name).")]
        [TypeConverter(typeof(DetectorNameValuesConverter))]
        public string DetectorName
        {
            get
            {
                return this.detectorNameField;
            }
            set
            {
                // Same change rule as Core's string properties: same text is silent, but null over
                // null still raises the event.
                if (((this.detectorNameField != null) 
                            && this.detectorNameField.Equals(value)))
                {
                    return;
                }
                this.detectorNameField = value;
                this.OnPropertyChanged("DetectorName");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeDetectorName()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.DetectorName);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Unique identifier for the detector model that can be used to cross reference external data such as quantification properties.")]
        public string DetectorType
        {
            get
            {
                return this.detectorTypeField;
            }
            set
            {
                if (((this.detectorTypeField != null)
                            && this.detectorTypeField.Equals(value)))
                {
                    return;
                }
                this.detectorTypeField = value;
                this.OnPropertyChanged("DetectorType");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeDetectorType()
        {
            return Quantities.ShouldSerializeHelper.ShouldSerialize(this.DetectorType);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Whether Detector is inserted or not. May or may not contribute to result (see MixContribution).")]
        public bool? Inserted
        {
            get
            {
                return this.insertedField;
            }
            set
            {
                // insertedField != null is false for an empty bool?, so null over null raises
                // PropertyChanged. Otherwise Nullable.Equals compares the values. Enabled follows
                // the same rule.
                if (((this.insertedField != null)
                            && this.insertedField.Equals(value)))
                {
                    return;
                }
                this.insertedField = value;
                this.OnPropertyChanged("Inserted");
            }

        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeInserted()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.Inserted);
        }

        /// <remarks/>
        [Category("Optional")]
        [Description("Indicates the detector is switched on, which may influence the optics.")]
        public bool? Enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                if (((this.enabledField != null)
                            && this.enabledField.Equals(value)))
                {
                    return;
                }
                this.enabledField = value;
                this.OnPropertyChanged("Enabled");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeEnabled()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.Enabled);
        }

        /// <remarks/>
        [XmlArray("CustomPropertyGroup"), XmlArrayItem("CustomProperties")]
        [Category("Optional")]
        [Description("Tracked properties (name value pairs) specific to an application that are not part of the MetadataNet standard.")]
        public CustomPropertyCollectionCollection CustomProperties
        {
            // The XmlArray and XmlArrayItem names fix the element names in stored files. Changing
            // them stops existing files from reading these entries.
            get
            {
                // Created on first read, so the getter never returns null, and XmlSerializer can
                // fill the collection through the getter. Assigning null stores it, and the next
                // read replaces it with an empty collection.
                if (this.customPropertiesField == null)
                    this.customPropertiesField = new CustomPropertyCollectionCollection();
                return this.customPropertiesField;
            }
            set
            {
                if (((this.customPropertiesField != null)
                            && this.customPropertiesField.Equals(value)))
                {
                    return;
                }
                this.customPropertiesField = value;
                this.OnPropertyChanged("CustomProperties");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeCustomProperties()
        {
            // Reading CustomProperties here allocates the empty collection if none exists, so this
            // check has that side effect.
            return ShouldSerializeHelpers.ShouldSerialize(this.CustomProperties);
        }

        /// <remarks/>
        [XmlArray("CustomSectionGroup")]
        [XmlArrayItem("CustomSection")]
        [Category("Optional")]
        [Description("Any Arbitrary application defined xml.")]
        public CustomSectionCollection CustomSections
        {
            get
            {
                // Same lazy creation as CustomProperties. CustomSections likewise never returns
                // null.
                if (this.customSectionField == null)
                    this.customSectionField = new CustomSectionCollection();
                return this.customSectionField;
            }
            set
            {
                if (((this.customSectionField != null) 
                            && this.customSectionField.Equals(value)))
                {
                    return;
                }
                this.customSectionField = value;
                this.OnPropertyChanged("CustomSection");
            }
        }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Boolean ShouldSerializeCustomSections()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this.CustomSections);
        }
        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying to a local keeps the null check and the call on the same delegate if the last
        /// subscriber detaches in between.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Lets the owner leave out the whole detector element. Being internal, it is not part of
        /// the serialized shape.
        /// </summary>
        internal bool ShouldSerializeClass()
        {
            return ShouldSerializeHelpers.ShouldSerialize(this);
        }
    }
}
#pragma warning restore 1591
