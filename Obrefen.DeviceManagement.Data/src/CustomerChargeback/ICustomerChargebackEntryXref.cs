using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.CustomerChargeback
{
	/// <summary>
	/// ICustomerChargebackEntryXref interface class
	/// </summary>
	public interface ICustomerChargebackEntryXref
	{
        #region Properties
		[DataMember]
		bool IsNew { get; set;}
		[DataMember]
		Guid CustomerID { get; set;}
		[DataMember]
		Guid CustomerChargebackEntryID { get; set;}
        #endregion
	}
}
