#pragma warning disable 108
using System;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IEnergyFilterSettings </summary>
	public interface IEnergyFilterSettings{

  	///<summary> Acceleration Voltage Offset </summary>
	Nullable<double> AccelerationVoltageOffset { get; set;}

  	///<summary> Drift Tube Voltage </summary>
	Nullable<double> DriftTubeVoltage { get; set;}

  	///<summary> Energy Selection Slit Inserted flag</summary>
	Nullable<bool> EnergySelectionSlitInserted { get; set;}

  	///<summary> Energy Selection Slit Width</summary>
	Nullable<double> EnergySelectionSlitWidth { get; set;}

  	///<summary> Energy Shift</summary>
	Nullable<double> EnergyShift { get; set;}

  	///<summary> Entrance Aperture Diameter</summary>
	Nullable<double> EntranceApertureDiameter { get; set;}

  	///<summary> Entrance Aperture Type </summary>
	Nullable<Common.Metadata.EntranceApertureType> EntranceApertureType{ get; set;}
} 
}
#pragma warning restore 108
