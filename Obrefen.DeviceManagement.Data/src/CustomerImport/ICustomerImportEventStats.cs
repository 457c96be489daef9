using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.CustomerImport
{
	/// <summary>
	/// ICustomerImportEventStats interface class
	/// </summary>
	public interface ICustomerImportEventStats
	{
        #region Properties
		[DataMember]
		bool IsNew { get; set;}
		[DataMember]
		int CustomerImportEventStatsID { get; set;}
		[DataMember]
		int EventStatsID { get; set;}
		[DataMember]
		int CustomersAdded { get; set;}
		[DataMember]
		int CustomersUpdated { get; set;}
		[DataMember]
		int CustomersDeleted { get; set;}
		[DataMember]
		int ErrorCount { get; set;}
        #endregion
	}
}
