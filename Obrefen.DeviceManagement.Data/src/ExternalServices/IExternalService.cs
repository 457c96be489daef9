using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.ExternalServices
{
	/// <summary>
	/// ExternalService interface class 
	/// </summary>
	public interface IExternalService
	{
        #region Properties
		/// <summary>
		/// Subscribers refer to this record by its Guid ExternalServiceID.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		Guid ExternalServiceID { get; set;}
		[DataMember]
		string Name { get; set;}
		[DataMember]
		string Description { get; set;}
		[DataMember]
		bool IsEnabled { get; set;}
        #endregion
	}
	
}
