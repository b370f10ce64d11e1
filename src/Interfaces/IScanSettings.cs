#pragma warning disable 108
using System;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IScanSettings </summary>
	public interface IScanSettings{

  	///<summary> Acquisition Time </summary>
	Nullable<double> AcquisitionTime { get; set;}

  	///<summary> Dwell Time </summary>
	Nullable<double> DwellTime { get; set;}

  	///<summary> Frame Time </summary>
	Nullable<double> FrameTime { get; set;}

  	///<summary> Line Time </summary>
	Nullable<double> LineTime { get; set;}

  	///<summary> Scan Rotation </summary>
	Nullable<double> ScanRotation { get; set;}

  	///<summary> Scan Area </summary>
	Nullable<System.Drawing.Rectangle> ScanArea { get; set;}
} 
}
#pragma warning restore 108
