#pragma warning disable 108
using System;

using Rendario.Common.Metadata.Interfaces.DataTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IAnalyticalDetector </summary>
	public interface IAnalyticalDetector : IDetector{

  	///<summary> Azimuth Angle </summary>
	Nullable<double> AzimuthAngle { get; set;}

  	///<summary> Binning </summary>
	Nullable<System.Drawing.Point> Binning { get; set;}

  	///<summary> Collection Angle </summary>
	Nullable<double> CollectionAngle { get; set;}

  	///<summary> Dispersion </summary>
	Nullable<double> Dispersion { get; set;}

  	///<summary> Elevation Angle </summary>
	Nullable<double> ElevationAngle { get; set;}

  	///<summary> Input Count Rate </summary>
	Nullable<double> InputCountRate { get; set;}

  	///<summary> Live Time </summary>
	Nullable<double> LiveTime { get; set;}

  	///<summary> Mix Contribution </summary>
	Nullable<double> MixContribution { get; set;}

  	///<summary> Output Count Rate </summary>
	Nullable<double> OutputCountRate { get; set;}

  	///<summary> Pulse Process Time </summary>
	Nullable<double> PulseProcessTime { get; set;}

  	///<summary> Real Time </summary>
	Nullable<double> RealTime { get; set;}

  	///<summary> Shutter Collection </summary>
	ShutterCollection Shutters { get; set;}

  	///<summary> Shutter State </summary>
	Nullable<ShutterState> ShutterState { get; set;}

  	///<summary> OffsetEnergy in keV </summary>
	Nullable<double> OffsetEnergy { get; set;}

  	///<summary> Electronics Noise in eV </summary>
	Nullable<double> ElectronicsNoise { get; set;}
} 
}
#pragma warning restore 108
