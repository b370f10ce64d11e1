#pragma warning disable 108
using System;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IScanningDetector </summary>
	public interface IScanningDetector : IDetector{

  	///<summary> Converter Electrode Voltage </summary>
	Nullable<double> ConverterElectrodeVoltage { get; set;}

  	///<summary> Enhanced Gain </summary>
	Nullable<double> EnhancedGain { get; set;}

  	///<summary> Front End Voltage </summary>
	Nullable<double> FrontEndVoltage { get; set;}

  	///<summary> Gain </summary>
	Nullable<double> Gain { get; set;}

  	///<summary> Grid Voltage </summary>
	Nullable<double> GridVoltage { get; set;}

  	///<summary> Mix Contribution </summary>
	Nullable<double> MixContribution { get; set;}

  	///<summary> Offset </summary>
	Nullable<double> Offset { get; set;}

  	///<summary> Scintillator Voltage </summary>
	Nullable<double> ScintillatorVoltage { get; set;}

  	///<summary> Suction Tube Voltage </summary>
	Nullable<double> SuctionTubeVoltage { get; set;}

  	///<summary> Collection Angle Range </summary>
	Nullable<Range> CollectionAngleRange { get; set;}
} 
}
#pragma warning restore 108
