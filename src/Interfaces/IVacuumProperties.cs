#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IVacuumProperties </summary>
	public interface IVacuumProperties{

} 
}
#pragma warning restore 108
