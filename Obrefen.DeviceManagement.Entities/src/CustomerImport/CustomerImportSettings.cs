using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.CustomerImport;


namespace Obrefen.DeviceManagement.Entities.CustomerImport
{
    #region CustomerImportSettings Class

    /// <summary>
    /// Directory import settings; LdapServers may be null when none were loaded.
    /// </summary>
    public class CustomerImportSettings : ICustomerImportSettings
    {
        #region ICustomerImportSettings Members

        public bool IsNew
        {
            get;
            set;
        }
        public Guid CustomerImportSettingsID { get; set; }
        public string LdapServer { get; set; }
        public int LdapServerPort { get; set; }
        public bool CreateNewCustomers { get; set; }
        public bool UpdateExistingCustomers { get; set; }
        public bool PrependDomainNameToUserName { get; set; }
        public bool PrependDomainNameToNetworkUserName { get; set; }
        public bool PrependDomainNameToAccountingUserName { get; set; }

        private List<CustomerImportLdapServer> _LdapServers;
        public List<CustomerImportLdapServer> LdapServers 
        { 
            get { return _LdapServers; }
            set { _LdapServers = value; }
        }
        #endregion
    }

    /// <summary>
    /// One directory server entry in the list.
    /// </summary>
    public class CustomerImportLdapServer
    {
        public Guid LdapServerID { get; set; }
        public string LdapServerName {get; set; }
        public int LdapServerPort { get; set; }
    }

    #endregion
}
