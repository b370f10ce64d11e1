#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> Collection of detectors held as quantities </summary>
	public interface IDetectorCollectionQuantified : IDetectorCollection, IList<IDetectorQuantified>{

} 
}
#pragma warning restore 108
