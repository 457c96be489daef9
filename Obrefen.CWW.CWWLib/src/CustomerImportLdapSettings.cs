using System;
using System.Collections.Generic;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    public class CustomerImportLdapServer
    {
        public Guid LdapServerID { get; set; }
        public string LdapServerName { get; set; }
        public int LdapServerPort { get; set; }
    }
    
    /// <summary>
    /// Options shared by the directory and the file import.
    /// </summary>
    public class CustomerImportSettings
    {
        public bool CreateNewCustomers;
        public bool UpdateExistingCustomers;
        public string ChargebackPinSeparator;
        public string MultipleChargebackCodeSeparator;
        public int MobilePrintSettingLdap = 0;
        public bool ChargebackSettingLdap = false;
        public bool CreateNewChargeBackCode = false;
        public string EventLogUsername;
        public string EventLogSourceIPAddress;
    }

    public class CustomerImportLdapSettings : CustomerImportSettings
    {
        //Custom property for LDAP servers.
        public List<CustomerImportLdapServer> LdapServers;

        // Prepend the domain name to the user name (Identification/UserName in Cloud)
        public bool PrependDomainNameToUserName;

        // Prepend the domain name to the domain login name (Identification/UserNetworkName in Cloud)
        public bool PrependDomainNameToNetworkUserName;

        // Prepend the domain name to the account user name (Identification/AccountingUserName in Cloud)
        public bool PrependDomainNameToAccountingUserName;

        //Import users disabled in LDAP from the customer database to the XDM database
        public bool ImportDisabledUsers;

        // If this is not null, XDM will use this Format ID as the default chargeback code format when the chargeback code is imported during LDAP import.
        // This must be a valid format ID that exists for the MAC of system (usually 1), or the entire LDAP import could fail.
        public Nullable<int> DefaulChargebackCodeFormat; 

        //Import users to the XDM database that have changed since the last import
        public bool ImportChangedUsersOnly;

        // The LDAP user attribute that contains the date and time of the last modification to the user. This can be null if ImportChangedUsersOnly is false.
        public string UserChangedDateLdapAttribute;

        // The format of the LDAP attribute containing the date/time information
        public string UserChangedDateLdapAttributeFormat;

        /// <summary>
        /// Says whether the change-date attribute holds UTC or local time when it is compared.
        /// </summary>
        public bool UserChangedDateLdapAttributeIsUtc;

        public int MobilePrintSetting = 0;

        public bool IsChargebackEntryRestricted;

        public IList<CustomerImportLdapContainer> LdapContainers;

        /// <summary>
        /// "new" hides the base field, so a value set through a CustomerImportSettings reference is
        /// not seen through this type, and the reverse.
        /// </summary>
        public new string EventLogUsername;

        /// <summary>
        /// Hidden like EventLogUsername; the base field and this one hold separate values.
        /// </summary>
        public new string EventLogSourceIPAddress;
    }    
}
