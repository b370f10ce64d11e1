#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IScanningDetector held as quantities </summary>
	public interface IScanningDetectorQuantified : IScanningDetector{

} 
}
#pragma warning restore 108
