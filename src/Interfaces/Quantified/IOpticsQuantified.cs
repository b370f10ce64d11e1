#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IOptics held as quantities </summary>
	public interface IOpticsQuantified : IOptics{

} 
}
#pragma warning restore 108
