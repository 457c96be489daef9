using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for customers and the settings of their LDAP and file imports.
    /// </summary>
    internal interface ICustomersDB
    {
        bool UpdateCustomer(XdmCustomerIdentificationType customer);
        /// <summary>
        /// The batch forms return import statistics instead of a per-record bool, so one failed
        /// record does not hide the outcome of the rest.
        /// </summary>
        CustomerImportStats UpdateCustomers(List<XdmCustomerIdentificationType> customers);
        bool InsertCustomer(XdmCustomerIdentificationType customer);
        CustomerImportStats InsertCustomers(List<XdmCustomerIdentificationType> customers);
        CustomerImportLdapSettings GetCustomerImportLdapSettings();
        IList<CustomerImportLdapContainer> GetCustomerImportLdapContainers();
        void SaveCustomerImportLdapSettings(CustomerImportLdapSettings settings);
        void UpdateCustomerImportLdapContainer(CustomerImportLdapContainer container);
        void SaveCustomerImportLdapContainers(IList<CustomerImportLdapContainer> containers);
        CustomerImportFileSettings GetCustomerImportFileSettings();
        void SaveCustomerImportFileSettings(CustomerImportFileSettings settings);
        List<CustomerImportMapping> GetCustomerImportMappings();
        void SaveCustomerImportMappings(List<CustomerImportMapping> map);
        StringCollection GetCustomerNetworkUserNames(List<Guid> customerGuids);
        IDataReader GetCustomerChargebackCodeFields(string languageCode);
        int GetCustomerCountFilteredByLastName(string filter);
        IDataReader GetCustomersFilteredByLastName(string filter);
        IDataReader GetCustomerDataById(string id);
        /// <summary>
        /// Statistics for scheduled events follow this order: start, then update, then read with
        /// GetScheduledEventStats.
        /// </summary>
        void EventStatsStart(int eventStatsID);
        void EventStatsUpdate(int eventStatsID, CustomerImportStats stats);
        /// <summary>
        /// Removes old statistics rows and keeps the given number of them.
        /// </summary>
        void EventStatsDeleteOld(int numberToKeep);
        CustomerImportStats GetScheduledEventStats(int eventStatsID);
    }
}
