#pragma warning disable 108
using System.Collections.Generic;

namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> Collection of gases </summary>
	public interface IGasCollection : IList<IGas>{

} 
}
#pragma warning restore 108
