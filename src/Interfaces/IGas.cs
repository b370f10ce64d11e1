#pragma warning disable 108
using System;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IGas </summary>
	public interface IGas{
  	///<summary> CrucibleTemperature </summary>
	Nullable<double> CrucibleTemperature { get; set;}

  	///<summary> Gas type </summary>
	string GasType { get; set;}

} 
}
#pragma warning restore 108
