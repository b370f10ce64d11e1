#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Collection of gas injection systems </summary>
	public interface IGasInjectionSystemCollection : IList<IGis>{

} 
}
#pragma warning restore 108
