#pragma warning disable 108
using System;
using System.Windows;
using Rendario.Base.PortableTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	/// <summary>   Interface for aperture. </summary>
	public interface IAperture{

  	/// <summary>   Gets or sets the name of the aperture. &lt;b&gt;Masked&lt;/b&gt; </summary>
	string Name { get; set;}

  	///<summary> the number for the aperture</summary>
	int Number { get; set;}

  	///<summary> the mechanism type </summary>
	Nullable<ApertureMechanismType> MechanismType { get; set;}

  	///<summary> the aperture type </summary>
	Nullable<ApertureType> Type { get; set;}

  	///<summary> the diameter </summary>
	Nullable<double> Diameter { get; set;}

  	///<summary> index of the current aperture blade, if any</summary>
	Nullable<int> Index { get; set;}

  	///<summary> the Position offset </summary>
	Nullable<Point> PositionOffset { get; set;}
} 
}
#pragma warning restore 108
