#pragma warning disable 108
using System;

using Rendario.Common.Metadata.Interfaces.DataTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Interface for imaging detector. Default is to have imaging_detector type "CCD" if not otherwise specified.</summary>
	public interface IImagingDetector : IDetector{

  	///<summary> Binning </summary>
	System.Drawing.Point Binning{get;set;}

  	///<summary> Dark Gain Correction Type </summary>
	DarkGainCorrectionType DarkGainCorrectionType{ get; set;}

  	///<summary> Exposure Mode </summary>
	Nullable<ExposureMode> ExposureMode{ get; set;}

  	///<summary> Exposure Time</summary>
	System.Double ExposureTime{get;set;}

  	///<summary> Exposure Time 2 </summary>
	Nullable<double> ExposureTime2 { get; set;}

  	///<summary> Gain </summary>
	Nullable<double> Gain { get; set;}

  	///<summary> Pre Exposure Time </summary>
	Nullable<double> PreExposureTime { get; set;}

  	///<summary> Readout Area </summary>
	System.Drawing.Rectangle ReadoutArea{ get; set;}

  	///<summary> Sublist of the ShutterCollection</summary>
	ShutterCollection Shutters{ get; set;}

  	///<summary> Pre Exposure Pause Time </summary>
	Nullable<double> PreExposurePauseTime { get; set;}

  	///<summary> The size of the pixels projected by the scintillator</summary>
	Nullable<System.Windows.Point> ScintillatorPixelSize{ get; set;}

  	///<summary> Post Magnification </summary>
	Nullable<double> PostMagnification { get; set;}
} 
}
#pragma warning restore 108
