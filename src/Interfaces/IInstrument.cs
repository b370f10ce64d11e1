#pragma warning disable 108
using System;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IInstrument </summary>
	public interface IInstrument{

  	///<summary> Acquisition Server </summary>
	string AcquisitionServer { get; set;}

  	///<summary> Acquisition Server Version </summary>
	string AcquisitionServerVersion { get; set;}

  	///<summary> Computer Name </summary>
	string ComputerName { get; set;}

  	///<summary> Control Software </summary>
	string ControlSoftware { get; set;}

  	///<summary> Control Software Version </summary>
	string ControlSoftwareVersion { get; set;}

  	///<summary> Instrument Class </summary>
	string InstrumentClass { get; set;}

  	///<summary> Instrument ID </summary>
	string InstrumentID { get; set;}

  	///<summary> Instrument Model </summary>
	string InstrumentModel { get; set;}

  	///<summary> Manufacturer </summary>
	string Manufacturer { get; set;}

} 
}
#pragma warning restore 108
