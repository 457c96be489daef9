using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

using Obrefen.CWW.Discovery;

using static Obrefen.CWW.CWWLib.Customers;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Collections.Generic;


namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// SQL Server Compact implementation of the customer store. Every member throws, so callers
	/// that reach this backend get an exception instead of data or a silent no-op.
	/// </summary>
	internal class CustomersDB : BaseDB, ICustomersDB
	{
		public CustomersDB(string Dsn)
			: base(Dsn)
		{
		}

		#region ICustomersDB Members

		/// <summary>
		/// Throws the base Exception type, so a catch aimed at NotImplementedException will not
		/// stop it.
		/// </summary>
		public bool UpdateCustomer(XdmCustomerIdentificationType customer)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Import batches cannot run on this backend; no CustomerImportStats is ever produced here.
		/// </summary>
		public CustomerImportStats UpdateCustomers(List<XdmCustomerIdentificationType> customers)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool InsertCustomer(XdmCustomerIdentificationType customer)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public CustomerImportStats InsertCustomers(List<XdmCustomerIdentificationType> customers)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// The LDAP import settings and containers have no storage here; reads and saves both
		/// throw.
		/// </summary>
		public CustomerImportLdapSettings GetCustomerImportLdapSettings()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IList<CustomerImportLdapContainer> GetCustomerImportLdapContainers()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SaveCustomerImportLdapSettings(CustomerImportLdapSettings settings)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void UpdateCustomerImportLdapContainer(CustomerImportLdapContainer container)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SaveCustomerImportLdapContainers(IList<CustomerImportLdapContainer> containers)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// File import settings and column mappings are likewise unsupported.
		/// </summary>
		public CustomerImportFileSettings GetCustomerImportFileSettings()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SaveCustomerImportFileSettings(CustomerImportFileSettings settings)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public List<CustomerImportMapping> GetCustomerImportMappings()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SaveCustomerImportMappings(List<CustomerImportMapping> map)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Lookups by customer, name filter or id throw before any query runs, whatever the
		/// arguments.
		/// </summary>
		public StringCollection GetCustomerNetworkUserNames(List<Guid> customerGuids)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetCustomerChargebackCodeFields(string languageCode)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int GetCustomerCountFilteredByLastName(string filter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetCustomersFilteredByLastName(string filter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetCustomerDataById(string id)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		/// <summary>
		/// The event statistics calls throw as well, so a scheduled import cannot record its start,
		/// progress or cleanup here.
		/// </summary>
		public void EventStatsStart(int eventStatsID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void EventStatsUpdate(int eventStatsID, CustomerImportStats stats)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void EventStatsDeleteOld(int numberToKeep)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public CustomerImportStats GetScheduledEventStats(int eventStatsID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
