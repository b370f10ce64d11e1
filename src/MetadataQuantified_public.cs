namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Interfaces;
    using Interfaces.DataTypes;
    using Interfaces.Quantified;
    /// <summary>
    ///  Metadata
    ///  </summary>
    [Serializable()]
    [XmlRoot("Metadata")]
    [TypeConverter(typeof(MetadataConverter))]
    [Description("Image Metadata")]
    public sealed partial class MetadataQuantified : IMetadataQuantified, Interfaces.IMetadata
    {

        /// <summary>
        /// Backing fields stay null until a section is read or assigned. The ShouldSerialize
        /// methods test these fields, so a section that was never set is left out of the XML.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private CoreQuantified coreField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private LabelCollection labelsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private InstrumentQuantified instrumentField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private AcquisitionQuantified acquisitionField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private OpticsQuantified opticsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EnergyFilterSettingsQuantified energyFilterSettingsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private StageSettingsQuantified stageSettingsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ScanSettingsQuantified scanSettingsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private VacuumPropertiesQuantified vacuumPropertiesField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DetectorCollection detectorsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private GasInjectionSystemCollection gasInjectionSystemsField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private BinaryResultQuantified binaryResultField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private SampleQuantified sampleField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private CustomPropertyCollectionCollection customPropertiesField;
        [EditorBrowsable(EditorBrowsableState.Never)]
        private CustomSectionCollection customSectionField;

        /// <summary>
        /// Initializes a new instance of the <see cref="MetadataQuantified"/> class.
        /// </summary>
        public MetadataQuantified() { }
        /// <summary>
        /// Goes through the Core setter, so a null argument leaves Core to be created empty on
        /// first read. PropertyChanged is raised here, but nothing can be subscribed yet.
        /// </summary>
        public MetadataQuantified(CoreQuantified core) { Core = core; }
        #region Properties
        [Category("Metadata")]
        [Description("Core file properties.")]
        public CoreQuantified Core
        {
            // Reading never returns null, because a missing section is created empty on first
            // access. Reading it alone does not get it written, since ShouldSerializeCore checks
            // the field and the section's own content.
            get { return coreField ??= new CoreQuantified(); }
            set
            {
                // An equal value causes no change and no event. A null current field always falls
                // through, so assigning null to an unset section still raises PropertyChanged.
                // Assigning null clears the section, and the getter then recreates an empty one.
                if ((coreField != null) && coreField.Equals(value)) return;
                coreField = value;
                OnPropertyChanged("Core");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCore()
        {
            // Checks the field, not the property, so asking does not create an empty Core. An
            // unset Core, or one with nothing to write, is left out of the XML.
            return (coreField != null) && coreField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Custom name value pair descriptors that conform to the Data Services label types.")]
        public LabelCollection Labels
        {
            // This uses the same lazy pattern as Core, so an empty collection is created on first
            // read.
            get { return labelsField ??= new LabelCollection(); }
            set
            {
                if ((labelsField != null) && labelsField.Equals(value)) return;
                labelsField = value;
                OnPropertyChanged("Labels");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeLabels()
        {
            // Unlike the section checks, this reads through the property. Calling it creates an
            // empty collection if none was set.
            return ShouldSerializeHelpers.ShouldSerialize<Label>(Labels);
        }

        [Category("Metadata")]
        [Description("Properties of the overall instrument (system) and software used to obtain the result.")]
        public InstrumentQuantified Instrument
        {
            get { return instrumentField ??= new InstrumentQuantified(); }
            set
            {
                if ((instrumentField != null) && instrumentField.Equals(value)) return;
                instrumentField = value;
                OnPropertyChanged("Instrument");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeInstrument()
        {
            return (instrumentField != null) && instrumentField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("General properties of the acquisition not related to a specific subsystem.")]
        public AcquisitionQuantified Acquisition
        {
            get { return acquisitionField ??= new AcquisitionQuantified(); }
            set
            {
                if ((acquisitionField != null) && acquisitionField.Equals(value)) return;
                acquisitionField = value;
                OnPropertyChanged("Acquisition");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeAcquisition()
        {
            return (acquisitionField != null) && acquisitionField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Properties of the Optics subsystem in effect during acquisition.")]
        public OpticsQuantified Optics
        {
            get { return opticsField ??= new OpticsQuantified(); }
            set
            {
                if ((opticsField != null) && opticsField.Equals(value)) return;
                opticsField = value;
                OnPropertyChanged("Optics");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeOptics()
        {
            return (opticsField != null) && opticsField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Properties of the Energy Filter.")]
        public EnergyFilterSettingsQuantified EnergyFilterSettings
        {
            get { return energyFilterSettingsField ??= new EnergyFilterSettingsQuantified(); }
            set
            {
                if ((energyFilterSettingsField != null) && energyFilterSettingsField.Equals(value)) return;
                energyFilterSettingsField = value;
                OnPropertyChanged("EnergyFilterSettings");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeEnergyFilterSettings()
        {
            return (energyFilterSettingsField != null) && energyFilterSettingsField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Properties of the Stage position and hardware.")]
        public StageSettingsQuantified StageSettings
        {
            get { return stageSettingsField ??= new StageSettingsQuantified(); }
            set
            {
                if ((stageSettingsField != null) && stageSettingsField.Equals(value)) return;
                stageSettingsField = value;
                OnPropertyChanged("StageSettings");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML. 
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeStageSettings()
        {
            return (stageSettingsField != null) && stageSettingsField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Settings of the Scan Engine.")]
        public ScanSettingsQuantified ScanSettings
        {
            get { return scanSettingsField ??= new ScanSettingsQuantified(); }
            set
            {
                if ((scanSettingsField != null) && scanSettingsField.Equals(value)) return;
                scanSettingsField = value;
                OnPropertyChanged("ScanSettings");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML. 
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeScanSettings()
        {
            return (scanSettingsField != null) && scanSettingsField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("Properties of the vacuum subsystem.")]
        public VacuumPropertiesQuantified VacuumProperties
        {
            get { return vacuumPropertiesField ??= new VacuumPropertiesQuantified(); }
            set
            {
                if ((vacuumPropertiesField != null) && vacuumPropertiesField.Equals(value)) return;
                vacuumPropertiesField = value;
                OnPropertyChanged("VacuumProperties");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeVacuumProperties()
        {
            return (vacuumPropertiesField != null) && vacuumPropertiesField.ShouldSerializeClass();
        }

        /// <summary>
        /// The element name decides the concrete detector type, both when writing and when reading.
        /// Null entries are not written as nil elements.
        /// </summary>
        [XmlArrayItem("AnalyticalDetector", typeof(AnalyticalDetectorQuantified), IsNullable = false)]
        [XmlArrayItem("ImagingDetector", typeof(ImagingDetectorQuantified), IsNullable = false)]
        [XmlArrayItem("ScanningDetector", typeof(ScanningDetectorQuantified), IsNullable = false)]
        [Category("Metadata")]
        [Description("Detector properties.  One set of properties per active Detector.")]
        public DetectorCollection Detectors
        {
            get { return detectorsField ??= new DetectorCollection(); }
            set
            {
                if ((detectorsField != null) && detectorsField.Equals(value)) return;
                detectorsField = value;
                OnPropertyChanged("Detectors");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeDetectors()
        {
            // As with Labels, reading through the property creates an empty collection if none
            // exists.
            return ShouldSerializeHelpers.ShouldSerialize<DetectorQuantified>(Detectors);
        }

        [Category("Metadata")]
        [Description("Gas Injection System (GIS) properties.  One set of properties per active GIS port.")]
        public GasInjectionSystemCollection GasInjectionSystems
        {
            get { return gasInjectionSystemsField ??= new GasInjectionSystemCollection(); }
            set
            {
                if ((gasInjectionSystemsField != null) && gasInjectionSystemsField.Equals(value)) return;
                gasInjectionSystemsField = value;
                OnPropertyChanged("GasInjectionSystems");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeGasInjectionSystems()
        {
            // As with Labels, reading through the property creates an empty collection if none
            // exists.
            return ShouldSerializeHelpers.ShouldSerialize<GisQuantified>(GasInjectionSystems);
        }

        [Category("Metadata")]
        [Description("Properties related to the resulting binary data such as an image.")]
        public BinaryResultQuantified BinaryResult
        {
            get { return binaryResultField ??= new BinaryResultQuantified(); }
            set
            {
                if ((binaryResultField != null) && binaryResultField.Equals(value)) return;
                binaryResultField = value;
                OnPropertyChanged("BinaryResult");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBinaryResult()
        {
            return (binaryResultField != null) && binaryResultField.ShouldSerializeClass();
        }

        [Category("Metadata")]
        [Description("The physical item or materials being imaged.")]
        public SampleQuantified Sample
        {
            get { return sampleField ??= new SampleQuantified(); }
            set
            {
                if ((sampleField != null) && sampleField.Equals(value)) return;
                sampleField = value;
                OnPropertyChanged("Sample");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeSample()
        {
            return (sampleField != null) && sampleField.ShouldSerializeClass();
        }

        /// <summary>
        /// This is written as a CustomPropertyGroup wrapper holding one CustomProperties element
        /// per inner collection.
        /// </summary>
        [XmlArray("CustomPropertyGroup")]
        [XmlArrayItem("CustomProperties")]
        [Category("Metadata")]
        [Description("Tracked properties (name value pairs) specific to an application that are not part of the Metadata standard.")]
        public CustomPropertyCollectionCollection CustomProperties
        {
            get { return customPropertiesField ??= new CustomPropertyCollectionCollection(); }
            set
            {
                if ((customPropertiesField != null) && customPropertiesField.Equals(value)) return;
                customPropertiesField = value;
                OnPropertyChanged("CustomProperties");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCustomProperties()
        {
            // As with Labels, reading through the property creates an empty collection if none
            // exists.
            return ShouldSerializeHelpers.ShouldSerialize<CustomPropertyCollection>(CustomProperties);
        }

        /// <summary>
        /// This is written as a CustomSectionGroup wrapper with one CustomSection element per
        /// entry.
        /// </summary>
        [XmlArray("CustomSectionGroup")]
        [XmlArrayItem("CustomSection")]
        [Category("Metadata")]
        [Description("Any Arbitrary application defined xml.")]
        public CustomSectionCollection CustomSections
        {
            get { return customSectionField ??= new CustomSectionCollection(); }
            set
            {
                if ((customSectionField != null) && customSectionField.Equals(value)) return;
                customSectionField = value;
                OnPropertyChanged("CustomSections");
            }
        }
        /// <summary>
        /// Indicates whether or not the object is populated with valid data and should be written to XML.  
        /// This is accessed by the XML serializer and should not be called directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCustomSections()
        {
            // As with Labels, reading through the property creates an empty collection if none
            // exists.
            return ShouldSerializeHelpers.ShouldSerialize<CustomSection>(CustomSections);
        }
        #endregion
        #region IMetadataQuantified properties
        /// <summary>
        /// Setters that use "as" turn a value of any other implementing type into null without
        /// throwing. That clears the section, and the getter then returns a new empty one.
        /// </summary>
        IAcquisitionQuantified IMetadataQuantified.Acquisition
        {
            get { return Acquisition; }
            set { Acquisition = value as AcquisitionQuantified; }
        }

        IEnergyFilterSettingsQuantified IMetadataQuantified.EnergyFilterSettings
        {
            get { return EnergyFilterSettings; }
            set { EnergyFilterSettings = value as EnergyFilterSettingsQuantified; }
        }

        IOpticsQuantified IMetadataQuantified.Optics
        {
            get { return Optics; }
            set { Optics = value as OpticsQuantified; }
        }

        IScanSettingsQuantified IMetadataQuantified.ScanSettings
        {
            get { return ScanSettings; }
            set { ScanSettings = value as ScanSettingsQuantified; }
        }

        IStageSettingsQuantified IMetadataQuantified.StageSettings
        {
            get { return StageSettings; }
            set { StageSettings = value as StageSettingsQuantified; }
        }

        IVacuumPropertiesQuantified IMetadataQuantified.VacuumProperties
        {
            get { return VacuumProperties; }
            set { VacuumProperties = value as VacuumPropertiesQuantified; }
        }

        IBinaryResultQuantified IMetadataQuantified.BinaryResult
        {
            get { return BinaryResult; }
            // A direct cast means a value of another implementing type throws
            // InvalidCastException, unlike the "as" setters. Null still passes and clears the
            // section.
            set { BinaryResult = (BinaryResultQuantified)value; }
        }

        ICoreQuantified IMetadataQuantified.Core
        {
            get { return Core; }
            set { Core = (CoreQuantified)value; }
        }

        IDetectorCollectionQuantified IMetadataQuantified.Detectors
        {
            get { return Detectors; }
            set { Detectors = (DetectorCollection)value; }
        }

        IGasInjectionSystemCollectionQuantified IMetadataQuantified.GasInjectionSystems
        {
            get { return GasInjectionSystems; }
            set { GasInjectionSystems = (GasInjectionSystemCollection)value; }
        }

        IInstrumentQuantified IMetadataQuantified.Instrument
        {
            get { return Instrument; }
            set { Instrument = (InstrumentQuantified)value; }
        }

        ISampleQuantified IMetadataQuantified.Sample
        {
            get { return Sample; }
            set { Sample = (SampleQuantified)value; }
        }
        #endregion
        #region IMetadata collection properties
        /// <summary>
        /// Both interface views read and write the same backing fields. A change through either one
        /// is seen by both and raises the same PropertyChanged.
        /// </summary>
        IDetectorCollection Interfaces.IMetadata.Detectors
        {
            get { return Detectors; }
            set { Detectors = (DetectorCollection)value; }
        }

        IGasInjectionSystemCollection Interfaces.IMetadata.GasInjectionSystems
        {
            get { return GasInjectionSystems; }
            set { GasInjectionSystems = (GasInjectionSystemCollection)value; }
        }
        #endregion
        #region IMetadata section properties
        IAcquisition Interfaces.IMetadata.Acquisition
        {
            get { return Acquisition; }
            set { Acquisition = value as AcquisitionQuantified; }
        }

        IEnergyFilterSettings Interfaces.IMetadata.EnergyFilterSettings
        {
            get { return EnergyFilterSettings; }
            set { EnergyFilterSettings = value as EnergyFilterSettingsQuantified; }
        }

        IOptics Interfaces.IMetadata.Optics
        {
            get { return Optics; }
            set { Optics = value as OpticsQuantified; }
        }

        IScanSettings Interfaces.IMetadata.ScanSettings
        {
            get { return ScanSettings; }
            set { ScanSettings = value as ScanSettingsQuantified; }
        }

        IStageSettings Interfaces.IMetadata.StageSettings
        {
            get { return StageSettings; }
            set { StageSettings = value as StageSettingsQuantified; }
        }

        IVacuumProperties Interfaces.IMetadata.VacuumProperties
        {
            get { return VacuumProperties; }
            set { VacuumProperties = value as VacuumPropertiesQuantified; }
        }

        IBinaryResult Interfaces.IMetadata.BinaryResult
        {
            get { return BinaryResult; }
            set { BinaryResult = (BinaryResultQuantified)value; }
        }

        ICore Interfaces.IMetadata.Core
        {
            get { return Core; }
            set { Core = (CoreQuantified)value; }
        }

        IInstrument Interfaces.IMetadata.Instrument
        {
            get { return Instrument; }
            set { Instrument = (InstrumentQuantified)value; }
        }

        ISample Interfaces.IMetadata.Sample
        {
            get { return Sample; }
            set { Sample = (SampleQuantified)value; }
        }
        #endregion
        #region Interface INotifyPropertyChanged events
        /// <summary>
        /// Raised by every property setter whose value actually changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Check for attached event handlers before calling. 
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            // Without subscribers, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
