#pragma warning disable 108
using System;
using Rendario.Common.Metadata.Interfaces.DataTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Interface for gis. </summary>
	public interface IGis{

  	///<summary> Custom Properties </summary>
	CustomPropertyCollectionCollection CustomProperties { get; set;}

  	///<summary> Custom Sections </summary>
	CustomSectionCollection CustomSections { get; set;}

  	///<summary> Gas Flow On Flag </summary>
	Nullable<bool> GasFlowOn { get; set;}

  	///<summary> Heater On Flag </summary>
	Nullable<bool> HeaterOn { get; set;}

  	///<summary> Needle State </summary>
	NeedleState NeedleState { get; set;}

  	///<summary> Needle Temp </summary>
	Nullable<double> NeedleTemperature { get; set;}

  	///<summary> Gas Collection </summary>
	IGasCollection Gases { get; set;}

  	///<summary> Port Name </summary>
	string PortName { get; set;}

  	///<summary> Port Number </summary>
	Nullable<int> PortNumber { get; set;}

} 
}
#pragma warning restore 108
