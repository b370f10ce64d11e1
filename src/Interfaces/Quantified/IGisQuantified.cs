#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IGis held as quantities </summary>
	public interface IGisQuantified : IGis{

  	///<summary> Gas Collection </summary>
	IGasCollectionQuantified Gases { get; set;}
} 
}
#pragma warning restore 108
