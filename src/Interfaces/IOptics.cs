#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IOptics </summary>
	public interface IOptics{

} 
}
#pragma warning restore 108
