#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IBinaryResult held as quantities </summary>
	public interface IBinaryResultQuantified : IBinaryResult{

} 
}
#pragma warning restore 108
