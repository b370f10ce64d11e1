#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> Collection of gases held as quantities </summary>
	public interface IGasCollectionQuantified : IGasCollection, IList<IGasQuantified>{

} 
}
#pragma warning restore 108
