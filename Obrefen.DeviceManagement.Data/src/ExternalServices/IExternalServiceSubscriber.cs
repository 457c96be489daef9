using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.ExternalServices
{
	/// <summary>
	/// ExternalServiceSubscriber interface class 
	/// </summary>
	public interface IExternalServiceSubscriber
	{
        #region Properties
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid ExternalServiceSubscriberID { get; set;}
		/// <summary>
		/// Foreign key to IExternalService.ExternalServiceID.
		/// </summary>
		[DataMember]
		Guid ExternalServiceID { get; set;}
		[DataMember]
		string EndPoint { get; set;}
		/// <summary>
		/// Status and Retry are ints; this contract sets no range on them.
		/// </summary>
		[DataMember]
		int Status { get; set;}
		[DataMember]
		DateTime LastUpdated { get; set;}
		[DataMember]
		int Retry { get; set;}
		[DataMember]
		string DnsName { get; set;}
        #endregion
	}
	
}
