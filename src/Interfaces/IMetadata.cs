#pragma warning disable 108


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Interface for metadata. </summary>
       ///
       ///<remarks>
       /// This interface is used to describe metadata.  if so chose, you can enable simultaneous TEM and SEM operation
       /// by means of creating two instruments and including the two values in a single file.
       /// Essential information such has HV, Inserted, enabled, magnification and other conditions would then be included in
       /// one instrument but not another.
       /// </remarks>
	public interface IMetadata{

  	///<summary> Core </summary>
	ICore Core { get; set;}

  	///<summary> Label </summary>
	LabelCollection Labels { get; set; }

  	///<summary> Instrument </summary>
	IInstrument Instrument { get; set;}

  	///<summary> Acquisition </summary>
	IAcquisition Acquisition { get; set;}

  	///<summary> Optics </summary>
	IOptics Optics { get; set;}

  	///<summary> Energy Filter Settings </summary>
	IEnergyFilterSettings EnergyFilterSettings { get; set;}

  	///<summary> Sample Stage Settings </summary>
	IStageSettings StageSettings { get; set;}

  	///<summary> Scan Settings </summary>
	IScanSettings ScanSettings { get; set;}

  	///<summary> Vacuum Properties </summary>
	IVacuumProperties VacuumProperties { get; set;}

  	///<summary> Detectors </summary>
	IDetectorCollection Detectors { get; set;}

  	///<summary> Gas Injection Systems </summary>
	IGasInjectionSystemCollection GasInjectionSystems { get; set;}

  	///<summary> Binary Result </summary>
	IBinaryResult BinaryResult { get; set;}
 
  	///<summary> Sample </summary>
	ISample Sample { get; set;}

  	///<summary> Custom Properties </summary>
	CustomPropertyCollectionCollection CustomProperties { get; set;}

  	///<summary> Custom Sections </summary>
	CustomSectionCollection CustomSections { get; set;}

} 
}
#pragma warning restore 108
