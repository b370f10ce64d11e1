#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IInstrument held as quantities </summary>
	public interface IInstrumentQuantified : IInstrument{

} 
}
#pragma warning restore 108
