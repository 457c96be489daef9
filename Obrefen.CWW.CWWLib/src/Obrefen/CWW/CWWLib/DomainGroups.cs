using System;
using System.Collections.Generic;
using MimeZo.Services.API.Client.DotNetServiced;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Active Directory lookups of the domain groups linked to customer groups, through the
    /// services' Active Directory client: the known domains (Group's permission tree), a group's
    /// users (ADCustomerImport) and the users of a customer group's domain groups (CustomerGroup),
    /// optionally staged in the ADUserTemp table for the quota cycle (PrintControlXDM).
    /// </summary>
    public static class DomainGroups
    {
        /// <summary>The known domains, keyed by the name a PrincipalContext takes.</summary>
        public static Dictionary<string, string> GetDomainsAD()
        {
            return CWWActiveDirectoryClient.GetDomainsAD();
        }

        /// <summary>
        /// The userNameField values of the group's users (its distinguished name, subtree included),
        /// leaving out users whose isEnabledField reads 0 or false; with prependDomainName each name
        /// becomes "DOMAIN\name", DOMAIN being the group's first DC= part.
        /// </summary>
        public static List<string> GetDomainUsersAD(string groupPath, string userNameField, string isEnabledField, bool prependDomainName)
        {
            List<string> users = new List<string>();
            string domain = string.Empty;
            foreach (string part in groupPath.Split(','))
                if (part.Trim().StartsWith("DC=", StringComparison.OrdinalIgnoreCase))
                {
                    domain = part.Trim().Substring(3);
                    break;
                }
            foreach (IDictionary<string, string> properties in CWWActiveDirectoryClient.GetDomainGroupUsersPropertyAD(groupPath, true))
            {
                string name, enabled;
                if (!properties.TryGetValue(userNameField, out name) || string.IsNullOrEmpty(name))
                    continue;
                if (!string.IsNullOrEmpty(isEnabledField) && properties.TryGetValue(isEnabledField, out enabled)
                    && (enabled == "0" || string.Equals(enabled, "false", StringComparison.OrdinalIgnoreCase)))
                    continue;
                users.Add(prependDomainName && domain.Length > 0 ? domain + "\\" + name : name);
            }
            return users;
        }

        /// <summary>The network user names of the users of all domain groups assigned to the customer group.</summary>
        public static List<string> GetAssignedDomainGroupUserNames(int customerGroupID)
        {
            List<string> users = new List<string>();
            GlobalSettings gs = GlobalSettings.getInstance();
            IList<string> groups = new CustomerGroupDB(gs.Dsn).GetAssignedDomainGroups(customerGroupID);
            if (groups == null || groups.Count == 0)
                return users;
            bool prependDomainName = new Customers(gs).GetCustomerImportLdapSettings().PrependDomainNameToNetworkUserName;
            foreach (string group in groups)
                foreach (MimeZo.Services.API.Client.Models.DomainUserModel user in CWWActiveDirectoryClient.GetDomainUsersAD(group, true))
                    users.Add(prependDomainName && !string.IsNullOrEmpty(user.DomainName) ? user.DomainName + "\\" + user.UserName : user.UserName);
            return users;
        }

        /// <summary>As GetAssignedDomainGroupUserNames, read from the ADUserTemp table UseTempTable filled.</summary>
        public static IList<string> GetAssignedDomainGroupUserNamesNew(int customerGroupID)
        {
            return new DomainGroupsDB(GlobalSettings.getInstance().Dsn).GetAssignedDomainGroupUserNamesNew(customerGroupID);
        }

        /// <summary>
        /// Fills the ADUserTemp table afresh with the domain group users of every customer group,
        /// so that a run of lookups (the quota cycle) asks the directory once per group.
        /// </summary>
        public static void UseTempTable()
        {
            string dsn = GlobalSettings.getInstance().Dsn;
            DomainGroupsDB db = new DomainGroupsDB(dsn);
            db.TempTableCreate();
            foreach (object id in new CustomerGroupDB(dsn).GetAllIDs())
                db.TempTableInsert(GetAssignedDomainGroupUserNames(Convert.ToInt32(id)), Convert.ToInt32(id));
        }

        /// <summary>The domain this server belongs to (the domain list's default choice); throws when it is in none.</summary>
        public static string GetDomainDefault()
        {
            return System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().Name;
        }

        /// <summary>Whether the services' Active Directory credentials are accepted by the domain.</summary>
        public static bool TestCredential(string domainName)
        {
            return CWWActiveDirectoryClient.TestCredential(domainName);
        }

        /// <summary>Removes the stored domain groups of the domain (DomainGroups_DeleteByDomainName).</summary>
        public static void DeleteByDomainName(string domainName)
        {
            new CustomerGroupDB(GlobalSettings.getInstance().Dsn).DeleteByDomainName(domainName);
        }

        /// <summary>Stores the domain's groups as the directory lists them now (DomainGroups_AddDomainGroup, one row each).</summary>
        public static void AddDomainGroups(string domainName)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            foreach (MimeZo.Services.API.Client.Models.DomainGroupModel group in CWWActiveDirectoryClient.GetDomainGroupsAD(domainName))
            {
                db.AddDomainGroup(new Obrefen.DotNetServiced.DomainGroup
                {
                    DomainGroupID = group.DomainGroupID == Guid.Empty ? Guid.NewGuid() : group.DomainGroupID,
                    Name = group.Name,
                    Description = group.Description,
                    Domain = string.IsNullOrEmpty(group.Domain) ? domainName : group.Domain,
                    Path = group.Path,
                    Location = group.Location,
                    TypeScope = group.TypeScope,
                    Type = (Obrefen.DotNetServiced.DomainGroupType)(int)group.Type,
                    Scope = (Obrefen.DotNetServiced.DomainGroupScope)(int)group.Scope,
                    DateLastEdited = DateTime.Now
                });
            }
        }
    }
}
