#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IAcquisition held as quantities </summary>
	public interface IAcquisitionQuantified : IAcquisition{

} 
}
#pragma warning restore 108
