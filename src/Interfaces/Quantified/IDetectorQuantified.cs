#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IDetector held as quantities </summary>
	public interface IDetectorQuantified : IDetector{

} 
}
#pragma warning restore 108
