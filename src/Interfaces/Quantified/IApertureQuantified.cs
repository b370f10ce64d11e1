#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IAperture held as quantities </summary>
	public interface IApertureQuantified : IAperture{

} 
}
#pragma warning restore 108
