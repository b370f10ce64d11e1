#pragma warning disable 108
using System;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IStageSettings </summary>
	public interface IStageSettings{

  	///<summary> Holder Temperature </summary>
	Nullable<double> HolderTemperature { get; set;}

  	///<summary> Stage Position </summary>
	StagePosition StagePosition { get; set;}
} 
}
#pragma warning restore 108
