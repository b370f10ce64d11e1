#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> ICore held as quantities </summary>
	public interface ICoreQuantified : ICore{

} 
}
#pragma warning restore 108
