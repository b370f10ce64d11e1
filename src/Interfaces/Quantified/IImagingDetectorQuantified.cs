#pragma warning disable 108

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> IImagingDetector held as quantities </summary>
	public interface IImagingDetectorQuantified : IImagingDetector{

} 
}
#pragma warning restore 108
