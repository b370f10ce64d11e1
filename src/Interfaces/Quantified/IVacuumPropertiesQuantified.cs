#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IVacuumProperties held as quantities </summary>
	public interface IVacuumPropertiesQuantified : IVacuumProperties{

} 
}
#pragma warning restore 108
