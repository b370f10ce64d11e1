#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Collection of detectors </summary>
	public interface IDetectorCollection : IList<IDetector>{

} 
}
#pragma warning restore 108
