using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.EIP
{
	/// <summary>
	/// EIPCannedApp interface class 
	/// </summary>
	public interface IEIPCannedApp
	{
        #region Properties
		/// <summary>
		/// The URL members are plain strings, and nothing here checks that they are well formed.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		int EIPCID { get; set;}
		[DataMember]
		string Name { get; set;}
		[DataMember]
		bool Enabled { get; set;}
		[DataMember]
		string Description { get; set;}
		[DataMember]
		string VendorName { get; set;}
		[DataMember]
		string ApplicationUrl { get; set;}
		[DataMember]
		string DescriptionUrl { get; set;}
		[DataMember]
		string LargeIconUrl { get; set;}
		[DataMember]
		string SmallIconUrl { get; set;}
		/// <summary>
		/// HostedUrl goes with HostedApp, and both are serialized even when HostedApp is false.
		/// </summary>
		[DataMember]
		bool HostedApp { get; set;}
		[DataMember]
		string HostedUrl { get; set;}
		/// <summary>
		/// An int, so any value, including ones with no meaning, round-trips unchanged.
		/// </summary>
		[DataMember]
		int EIPAppType { get; set;}
        #endregion
	}
	
}
