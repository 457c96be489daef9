// CWWLib's LDAP provider for customer import and directory tests (not among the files), written from its
// callers (LDAPManager, SchedActiveDirectoryCustomerImport, LdapPagedUserEnumerator and the import pages):
// it binds the data-layer LdapProviderDb to one server with the product's settings, and turns the
// directory's user entries into users through the customer import field mappings.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.DirectoryServices;
using System.Reflection;
using Obrefen.DeviceManagement.Entities.UserAccounts;

namespace Obrefen.CWW.CWWLib
{
    public class LdapProvider
    {
        private readonly LdapProviderDb _ldap;
        private readonly string _server;
        private readonly IGlobalSettings _gs;

        public LdapProvider(string ldapServer, IGlobalSettings gs)
        {
            _server = ldapServer;
            _gs = gs;
            _ldap = new LdapProviderDb(ldapServer);
        }

        public AuthenticationTypes AuthenticationType
        {
            get { return _ldap.AuthenticationType; }
            set { _ldap.AuthenticationType = value; }
        }

        public string UserName
        {
            get { return _ldap.UserName; }
            set { _ldap.UserName = value; }
        }

        public string Password
        {
            get { return _ldap.Password; }
            set { _ldap.Password = value; }
        }

        public bool UseLdaps
        {
            get { return _ldap.UseLdaps; }
            set { _ldap.UseLdaps = value; }
        }

        public ADTestResult ActiveDirectoryTest()
        {
            return _ldap.ActiveDirectoryTest(_server);
        }

        public List<string> GetLdapUserMappings(string searchDir, string searchName, string searchNameOrder)
        {
            return _ldap.GetLdapUserMappings(searchDir, searchName, searchNameOrder);
        }

        public List<string> GetLdapSchemaPropertyNames()
        {
            return _ldap.GetLdapSchemaPropertyNames();
        }

        /// <summary>Users of this server under the stored import mappings; entries that can't be read are reported in parseErrors.</summary>
        public List<UserEquatable> GetUsers(string langID, CustomerImportDestination destination, CustomerImportLdapSettings ldapSettings,
            string filter, int searchPageSize, out List<string> parseErrors)
        {
            parseErrors = new List<string>();
            List<CustomerImportMapping> mappings = new Customers(_gs).GetCustomerImportMappings();
            return GetUsers(mappings, 0, langID, destination, ldapSettings, filter, searchPageSize, ref parseErrors);
        }

        /// <summary>
        /// Reads up to maxUserCount users (0: all) and fills each user's fields from the LDAP attributes the
        /// mappings name; the domain is put before the user names the settings ask for, and disabled accounts
        /// are skipped unless the settings import them.
        /// </summary>
        public List<UserEquatable> GetUsers(List<CustomerImportMapping> mappings, int maxUserCount, string langID,
            CustomerImportDestination destination, CustomerImportLdapSettings ldapSettings, string filter, int searchPageSize,
            ref List<string> parseErrors)
        {
            if (parseErrors == null)
                parseErrors = new List<string>();
            List<UserEquatable> users = new List<UserEquatable>();
            if (mappings == null || mappings.Count == 0)
                return users;

            List<string> attributes = new List<string>();
            foreach (CustomerImportMapping mapping in mappings)
                if (!string.IsNullOrEmpty(mapping.LdapFieldName) && !attributes.Contains(mapping.LdapFieldName.ToLower()))
                    attributes.Add(mapping.LdapFieldName.ToLower());
            if (!attributes.Contains("useraccountcontrol"))
                attributes.Add("useraccountcontrol");

            string domain = null;
            if (ldapSettings != null && (ldapSettings.PrependDomainNameToUserName || ldapSettings.PrependDomainNameToNetworkUserName
                || ldapSettings.PrependDomainNameToAccountingUserName))
                domain = _ldap.GetNetBiosDomainName();

            int pageSize = searchPageSize < 1 ? 100 : Math.Min(searchPageSize, 1000);
            foreach (StringDictionary entry in _ldap.GetUsers(LdapServerType.ActiveDirectory, attributes.ToArray(), filter, maxUserCount, pageSize))
            {
                // userAccountControl bit 2 is ACCOUNTDISABLE.
                int accountControl;
                bool disabled = int.TryParse(entry["useraccountcontrol"], out accountControl) && (accountControl & 2) != 0;
                if (disabled && (ldapSettings == null || !ldapSettings.ImportDisabledUsers))
                    continue;

                UserEquatable user = new UserEquatable();
                user.IsEnabled = !disabled;
                foreach (CustomerImportMapping mapping in mappings)
                {
                    if (mapping.IsCustomField || string.IsNullOrEmpty(mapping.LdapFieldName))
                        continue;
                    string value = entry[mapping.LdapFieldName.ToLower()];
                    if (value == null)
                        continue;
                    string field = mapping.CustomerFieldName.Replace("Obrefen.CWW.CWWLib.CustomerField.", string.Empty);
                    if (!SetUserField(user, field, value))
                        parseErrors.Add(string.Format("{0}: {1}={2}", _server, field, value));
                }

                if (domain != null)
                {
                    if (ldapSettings.PrependDomainNameToUserName && !string.IsNullOrEmpty(user.UserName))
                        user.UserName = domain + "\\" + user.UserName;
                    if (ldapSettings.PrependDomainNameToNetworkUserName && !string.IsNullOrEmpty(user.NetworkUserName))
                        user.NetworkUserName = domain + "\\" + user.NetworkUserName;
                    if (ldapSettings.PrependDomainNameToAccountingUserName && !string.IsNullOrEmpty(user.AccountingUserName))
                        user.AccountingUserName = domain + "\\" + user.AccountingUserName;
                }
                users.Add(user);
                if (maxUserCount > 0 && users.Count >= maxUserCount)
                    break;
            }
            return users;
        }

        /// <summary>Sets the user's property named like the customer field; false when there is none or the value does not fit.</summary>
        private static bool SetUserField(UserEquatable user, string field, string value)
        {
            PropertyInfo property = typeof(UserEquatable).GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
                return false;
            try
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object converted;
                if (type == typeof(string))
                    converted = value;
                else if (type == typeof(bool))
                    converted = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
                else if (type == typeof(Guid))
                    converted = new Guid(value);
                else
                    converted = Convert.ChangeType(value, type);
                property.SetValue(user, converted, null);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
}
