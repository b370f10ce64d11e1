#pragma warning disable 108
using System;
using Rendario.Base.PortableTypes;


namespace Rendario.Common.Metadata.Interfaces{
  	///<summary> ICore </summary>
	public interface ICore{

  	///<summary> Application Computer Name </summary>
	string ApplicationComputerName { get; set;}

  	///<summary> Application Software </summary>
	string ApplicationSoftware { get; set;}

  	///<summary> Application Software Version </summary>
	string ApplicationSoftwareVersion { get; set;}

  	///<summary> Comment </summary>
	string Comment { get; set;}

  	///<summary> File Creation date by Pixavi (Server) or instrument (Expedite_Standalone)</summary>
	Nullable<DateTime> FileDatetime { get; set;}   ///Masked

  	///<summary> File Name </summary>
	string FileName { get; set;}

  	///<summary> globally unique identifier for the file - should be considered unique, within human timeframe, while OK on life timespan, </summary>
	Guid Guid { get; set;}

  	///<summary> MD5 checksum to validate data integrity </summary>
	byte[] Md5Checksum{ get; set;}

  	///<summary>The (optional) parent guid </summary>
	Nullable<Guid> ParentGuid { get; set;}

  	///<summary> MD5 checksum to validate data integrity </summary>
	byte[] PrivateChecksum{ get; set;}

  	///<summary> User ID </summary>
	string UserID { get; set;} 

} 
}
#pragma warning restore 108
