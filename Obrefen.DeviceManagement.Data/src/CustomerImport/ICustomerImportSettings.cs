using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.CustomerImport
{
	/// <summary>
	/// ICustomerImportSettings interface class
	/// </summary>
	public interface ICustomerImportSettings
	{
        #region Properties
		[DataMember]
		bool IsNew { get; set;}
		[DataMember]
		Guid CustomerImportSettingsID { get; set;}
		[DataMember]
		string LdapServer { get; set;}
		[DataMember]
		int LdapServerPort { get; set;}
		[DataMember]
		bool CreateNewCustomers { get; set;}
		[DataMember]
		bool UpdateExistingCustomers { get; set;}
		[DataMember]
		bool PrependDomainNameToUserName { get; set;}
		[DataMember]
		bool PrependDomainNameToNetworkUserName { get; set;}
		[DataMember]
		bool PrependDomainNameToAccountingUserName { get; set;}
        #endregion
	}
}
