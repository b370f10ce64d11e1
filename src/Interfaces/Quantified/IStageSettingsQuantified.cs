#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IStageSettings held as quantities </summary>
	public interface IStageSettingsQuantified : IStageSettings{

} 
}
#pragma warning restore 108
