#pragma warning disable 108
using System;
using Rendario.Common.Metadata.Interfaces.DataTypes;

namespace Rendario.Common.Metadata.Interfaces {
    ///<summary> Base interface for Detector</summary>
    public interface IDetector {
        ///<summary> Custom Properties </summary>
	CustomPropertyCollectionCollection CustomProperties { get; set;}  

  	///<summary> Custom Sections </summary>
	CustomSectionCollection CustomSections { get; set;}

    ///<summary> Detector Name </summary>
    string DetectorName { get; set;}

    ///<summary> Detector Type </summary>
    string DetectorType { get; set;}

    ///<summary> Flag that indicates if the detector is inserted</summary>
    Nullable<bool> Inserted {get; set;}

    ///Flag that indicates if the detector is enabled.
    Nullable<bool> Enabled {get; set;}

    }
}
#pragma warning restore 108
