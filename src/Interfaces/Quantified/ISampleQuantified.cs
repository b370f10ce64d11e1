#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> ISample held as quantities </summary>
	public interface ISampleQuantified : ISample{

} 
}
#pragma warning restore 108
