#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IScanSettings held as quantities </summary>
	public interface IScanSettingsQuantified : IScanSettings{

} 
}
#pragma warning restore 108
