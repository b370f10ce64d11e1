#pragma warning disable 108
using System;
using System.Windows;
using Rendario.Common.Metadata.Interfaces.DataTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> IBinaryResult </summary>
	public interface IBinaryResult{

  	///<summary> the acquisition unit of this property class</summary>
	Nullable<AcquisitionUnit> AcquisitionUnit{ get; set;}

  	///<summary> Bits Per Pixel </summary>
	Nullable<int> BitsPerPixel { get; set;}

  	///<summary> Black Level </summary>
	Nullable<double> BlackLevel { get; set;}

  	///<summary> Composition Type </summary>
	Nullable<CompositionType> CompositionType { get; set;}

  	///<summary> Detector </summary>
	string Detector { get; set;}

  	///<summary> Encoding </summary>
	Nullable<Encoding> Encoding { get; set;}

  	///<summary> Filter Frame Count </summary>
	Nullable<int> FilterFrameCount { get; set;}

  	///<summary> Filter Type </summary>
	string FilterType { get; set;}

  	///<summary> Gamma </summary>
	Nullable<double> Gamma { get; set;}

  	///<summary> ImageSize </summary>
	Nullable<Point> ImageSize { get; set;}

  	///<summary> Intensity Offset </summary>
	Nullable<double> IntensityOffset { get; set;}

  	///<summary> Intensity Scale </summary>
	Nullable<double> IntensityScale { get; set;}

  	///<summary> offset </summary>
	Nullable<Point> Offset { get; set;}

  	///<summary> Pixel Size </summary>
	Nullable<Point> PixelSize { get; set;}

  	///<summary> Recursive Filter Coefficient </summary>
	Nullable<double> RecursiveFilterCoefficient { get; set;}

  	///<summary> Sigma </summary>
	Nullable<double> Sigma { get; set;}

  	///<summary> White Level </summary>
	Nullable<double> WhiteLevel { get; set;}

  	///<summary> the maximum value in the image </summary>
	Nullable<double> PixelValueMaximum { get; set;}

  	///<summary> the grayscale value in the image </summary>
	Nullable<double> PixelValueMinimum { get; set;}

  	///<summary> the average value in the image </summary>
	Nullable<double> PixelValueMean { get; set;}

  	///<summary> the std dev. of the data  in the image </summary>
	Nullable<double> PixelValueStandardDeviation { get; set;}

  	///<summary> Sharpness </summary>
	Nullable<double> Sharpness { get; set;}

  	///<summary> Sharpness Algorithm </summary>
	string SharpnessAlgorithm { get; set;}

  	///<summary> Digital Contrast </summary>
	Nullable<double> DigitalContrast { get; set;}
 
  	///<summary> Digital Brightness </summary>
	Nullable<double> DigitalBrightness { get; set;}

  	///<summary> reference transformation for this dataset </summary>
	ReferenceTransformation ReferenceTransformation{get; set;}

  	///<summary> The X, Y, Width, and Height of the acquired CCD region in pixels </summary>
	Nullable<Rect> AcquisitionArea { get; set;}

	///<summary> Extended Detector Support - the index of this image that represents this detector, when
	// DetectorNames is an array of multiple detectors</summary>
	Nullable<int> DetectorIndex {get; set;}
} 
}
#pragma warning restore 108
