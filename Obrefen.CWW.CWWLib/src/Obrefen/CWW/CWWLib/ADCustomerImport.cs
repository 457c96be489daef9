using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.IO;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
    public class ADCustomerImport : Base
    {
        public List<User> GetUsersByCustomerGroupID(int customerDroupID)
        {
            // Gets directory account names for the group's mapped domain groups, then keeps those
            // that match an accounting user.
            return getCustomersAndChargebackCodes(getDomainUsersByCustomerGroup(customerDroupID));
        }
        private List<User> getCustomersAndChargebackCodes(IList<string> users)
        {
            List<User> customers = new List<User>();
            UserDB db = new UserDB(this.Dsn);
            foreach (string u in users)
            {
                User customer = db.GetByNetworkUserName(u);
                // Accounts with no matching accounting user are dropped without any message.
                if (customer != null)
                    customers.Add(customer);
            }
            return customers;
        }
        /// <summary>
        /// All listed exceptions are logged and swallowed, so a failure returns whatever users were
        /// gathered up to that point, possibly an empty list.
        /// </summary>
        private IList<string> getDomainUsersByCustomerGroup(int customerDroupID)
        {
            List<string> users = new List<string>();
            Customers custom = new Customers(this.GS);
            try
            {
                CustomerImportLdapSettings settings = custom.GetCustomerImportLdapSettings();

                CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
                IList<string> domainGroups = db.GetAssignedDomainGroups(customerDroupID);

                // A group with no mapped domain groups returns an empty list without touching the
                // directory.
                if (domainGroups == null || domainGroups.Count == 0)
                    return users;

                foreach (string group in domainGroups)
                {
                    // Names from several groups are appended as they come, so a user in two groups
                    // is listed twice and looked up twice.
                    users.AddRange(DomainGroups.GetDomainUsersAD(group, getLdapFieldName(CustomerField.NetworkUserName.ToString()), getLdapFieldName(CustomerField.IsEnabled.ToString()), settings.PrependDomainNameToNetworkUserName));
                }
            }
            catch (System.IndexOutOfRangeException ioorEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", ioorEx);
            }
            catch (System.ArgumentNullException argnullEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", argnullEx);
            }
            catch (System.ArgumentException argEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", argEx);
            }
            catch (System.NotSupportedException nsEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", nsEx);
            }
            catch (System.ObjectDisposedException odEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", odEx);
            }
            catch (System.Configuration.ConfigurationErrorsException cEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", cEx);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", sqlEx);
            }
            catch (System.IO.IOException ioEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", ioEx);
            }
            catch (System.InvalidOperationException invEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", invEx);
            }
            catch (System.InvalidCastException invCEx)
            {
                Logger.logError("Error loading customers in GetUsersByCustomerGroup:", invCEx);
            }
            return users;
        }

        /// <summary>
        /// Matches the field name without regard to case. The mappings are reloaded on every call,
        /// and an unmapped field gives an empty string.
        /// </summary>
        private string getLdapFieldName(string property)
        {
            Customers custom = new Customers(this.GS);
            List<CustomerImportMapping> maps = custom.GetCustomerImportMappings();
            foreach (CustomerImportMapping m in maps)
            {
                if (m.CustomerFieldName.ToLower() == property.ToLower())
                    return m.LdapFieldName;
            }
            return string.Empty;
        }
    }
}
