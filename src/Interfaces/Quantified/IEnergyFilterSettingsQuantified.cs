#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IEnergyFilterSettings held as quantities </summary>
	public interface IEnergyFilterSettingsQuantified : IEnergyFilterSettings{

} 
}
#pragma warning restore 108
