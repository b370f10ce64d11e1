#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> Collection of gas injection systems held as quantities </summary>
	public interface IGasInjectionSystemCollectionQuantified : IGasInjectionSystemCollection, IList<IGisQuantified>{

} 
}
#pragma warning restore 108
