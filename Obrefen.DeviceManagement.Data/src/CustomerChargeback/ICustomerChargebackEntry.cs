using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.CustomerChargeback
{
	/// <summary>
	/// ICustomerChargebackEntry interface class
	/// </summary>
	public interface ICustomerChargebackEntry
	{
        #region Properties
		[DataMember]
		bool IsNew { get; set;}
		[DataMember]
		Guid CustomerChargebackEntryID { get; set;}
		[DataMember]
		string ChargebackPIN { get; set;}
		[DataMember]
		string Description { get; set;}
		[DataMember]
		string Name { get; set;}
        #endregion
	}
}
