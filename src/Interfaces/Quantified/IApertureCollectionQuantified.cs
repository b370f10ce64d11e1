#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces.Quantified{
  	///<summary> Collection of apertures held as quantities </summary>
	public interface IApertureCollectionQuantified : IList<IApertureQuantified>, IList<IAperture>{

} 
}
#pragma warning restore 108
