#pragma warning disable 108
using System.ComponentModel;

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> Interface for metadata held as quantities </summary>
	public interface IMetadataQuantified : INotifyPropertyChanged{

  	///<summary> Core </summary>
	ICoreQuantified Core { get; set;}

  	///<summary> Instrument </summary>
	IInstrumentQuantified Instrument { get; set;}

  	///<summary> Acquisition </summary>
	IAcquisitionQuantified Acquisition { get; set;}

  	///<summary> Optics </summary>
	IOpticsQuantified Optics { get; set;}

  	///<summary> Energy Filter Settings </summary>
	IEnergyFilterSettingsQuantified EnergyFilterSettings { get; set;}

  	///<summary> Sample Stage Settings </summary>
	IStageSettingsQuantified StageSettings { get; set;}

  	///<summary> Scan Settings </summary>
	IScanSettingsQuantified ScanSettings { get; set;}

  	///<summary> Vacuum Properties </summary>
	IVacuumPropertiesQuantified VacuumProperties { get; set;}

  	///<summary> Detectors </summary>
	IDetectorCollectionQuantified Detectors { get; set;}

  	///<summary> Gas Injection Systems </summary>
	IGasInjectionSystemCollectionQuantified GasInjectionSystems { get; set;}

  	///<summary> Binary Result </summary>
	IBinaryResultQuantified BinaryResult { get; set;}

  	///<summary> Sample </summary>
	ISampleQuantified Sample { get; set;}
} 
}
#pragma warning restore 108
