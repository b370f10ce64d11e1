#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IGas held as quantities </summary>
	public interface IGasQuantified : IGas{

} 
}
#pragma warning restore 108
