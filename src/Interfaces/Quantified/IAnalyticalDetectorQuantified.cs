#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IAnalyticalDetector held as quantities </summary>
	public interface IAnalyticalDetectorQuantified : IAnalyticalDetector{

} 
}
#pragma warning restore 108
