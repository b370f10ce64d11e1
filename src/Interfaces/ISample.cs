#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> ISample </summary>
	public interface ISample{

} 
}
#pragma warning restore 108
