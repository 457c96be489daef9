using System.Data;
using System.Collections.Specialized;
using System.Collections.Generic;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over the SQL Server or SQL Server Compact customer store, picked in the constructor.
    /// </summary>
    public class CustomersDB : BaseDB, CWWLib.ICustomersDB
	{
        private CWWLib.ICustomersDB customersDB;

		public CustomersDB(string Dsn) : base(Dsn)
		{
            // The backend is null if the created type does not implement ICustomersDB, and every
            // call then throws.
            customersDB = CreateDatabaseObject(typeof(Sql.CustomersDB), typeof(SqlCe.CustomersDB), null) as ICustomersDB;
		}

        // Import related functions
        public bool UpdateCustomer(XdmCustomerIdentificationType customer)
        {
            return customersDB.UpdateCustomer(customer);
        }

        /// <summary>
        /// Returns counts for the whole batch instead of a per-customer result.
        /// </summary>
        public CustomerImportStats UpdateCustomers(List<XdmCustomerIdentificationType> customers)
        {
            return customersDB.UpdateCustomers(customers);
        }

        public bool InsertCustomer(XdmCustomerIdentificationType customer)
        {
            return customersDB.InsertCustomer(customer);
        }

        public CustomerImportStats InsertCustomers(List<XdmCustomerIdentificationType> customers)
        {
            return customersDB.InsertCustomers(customers);
        }

        public CustomerImportLdapSettings GetCustomerImportLdapSettings()
        {
            return customersDB.GetCustomerImportLdapSettings();
        }

        public IList<CustomerImportLdapContainer> GetCustomerImportLdapContainers()
        {
            return customersDB.GetCustomerImportLdapContainers();
        }

        public void SaveCustomerImportLdapSettings(CustomerImportLdapSettings settings)
        {
            customersDB.SaveCustomerImportLdapSettings(settings);
        }

        /// <summary>
        /// Saves one container; SaveCustomerImportLdapContainers saves the whole list.
        /// </summary>
        public void UpdateCustomerImportLdapContainer(CustomerImportLdapContainer container)
        {
            customersDB.UpdateCustomerImportLdapContainer(container);
        }

        public void SaveCustomerImportLdapContainers(IList<CustomerImportLdapContainer> containers)
        {
            customersDB.SaveCustomerImportLdapContainers(containers);
        }

        public CustomerImportFileSettings GetCustomerImportFileSettings()
        {
            return customersDB.GetCustomerImportFileSettings();
        }

        public void SaveCustomerImportFileSettings(CustomerImportFileSettings settings)
        {
            customersDB.SaveCustomerImportFileSettings(settings);
        }

        public List<CustomerImportMapping> GetCustomerImportMappings()
        {
            return customersDB.GetCustomerImportMappings();
        }

        public void SaveCustomerImportMappings(List<CustomerImportMapping> map)
        {
            customersDB.SaveCustomerImportMappings(map);
        }

        /// <summary>
        /// Returns a list of customers' NetworkUserName specified in the list of customerGUIDs.
        /// Use lookup for a better performance when you have a really huge customers list.
        /// </summary>
        /// <param name="customerGuids"></param>
        /// <returns></returns>
        public StringCollection GetCustomerNetworkUserNames(List<System.Guid> customerGuids)
        {
            return customersDB.GetCustomerNetworkUserNames(customerGuids);
        }

        /// <summary>
        /// Get the list of customer chargeback code fields for a given language.
        /// </summary>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public IDataReader GetCustomerChargebackCodeFields(string languageCode)
        {
            return customersDB.GetCustomerChargebackCodeFields(languageCode);
        }

        /// <summary>
        /// Counts with the same last-name filter that GetCustomersFilteredByLastName uses, so the
        /// two can be paired for paging.
        /// </summary>
        public int GetCustomerCountFilteredByLastName(string filter)
        {
            return customersDB.GetCustomerCountFilteredByLastName(filter);
        }

        /// <summary>
        /// The caller must dispose the returned reader, because it holds the connection open.
        /// </summary>
        public IDataReader GetCustomersFilteredByLastName(string filter)
        {
            return customersDB.GetCustomersFilteredByLastName(filter);
        }

        /// <summary>
        /// The ID is passed as a string, so the backend parses it.
        /// </summary>
        public IDataReader GetCustomerDataById(string id)
        {
            return customersDB.GetCustomerDataById(id);
        }

        public void EventStatsStart(int eventStatsID)
        {
            customersDB.EventStatsStart(eventStatsID);
        }

        public void EventStatsUpdate(int eventStatsID, CustomerImportStats stats)
        {
            customersDB.EventStatsUpdate(eventStatsID, stats);
        }

        /// <summary>
        /// numberToKeep is how many recent stats rows survive the purge.
        /// </summary>
        public void EventStatsDeleteOld(int numberToKeep)
        {
            customersDB.EventStatsDeleteOld(numberToKeep);
        }

        public CustomerImportStats GetScheduledEventStats(int eventStatsID)
        {
            return customersDB.GetScheduledEventStats(eventStatsID);
        }
    }
}
