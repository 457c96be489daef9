using System;
using System.Data;
using System.Collections.Specialized;
using System.Collections.Generic;

using Obrefen.CWW.CWWLib.Sql;

using Obrefen.DotNetServiced;

namespace Obrefen.CWW.CWWLib
{
	
	/// <summary>
	/// Facade that forwards every call to a backend chosen once, in the constructor, by
	/// CreateDatabaseObject from a SQL Server and a SQL Server Compact implementation.
	/// </summary>
	public class CustomerGroupDB : BaseDB,CWWLib.ICustomerGroupDB
	{
        private CWWLib.ICustomerGroupDB customerGroupDB;

		public CustomerGroupDB(string Dsn) : base(Dsn)
		{
            // The "as" cast yields null if the created object does not implement ICustomerGroupDB,
            // and every later call would then throw a NullReferenceException.
            customerGroupDB = CreateDatabaseObject(typeof(Sql.CustomerGroupDB), typeof(SqlCe.CustomerGroupDB), null) as CWWLib.ICustomerGroupDB;
		}


        public System.Collections.ArrayList GetAllIDs() {
            return customerGroupDB.GetAllIDs();
        }

        /// <summary>
        /// Gets all customer groups (names and IDs).
        /// </summary>
        /// <returns></returns>
        public IDataReader GetAll()
        {
            return customerGroupDB.GetAll();
        }

        /// <summary>
        /// Returns whether the name was found; Id carries the result only when it returns true.
        /// </summary>
        public bool GetID(string Name, out Int32 Id)
        {
            return customerGroupDB.GetID(Name, out Id);
        }

        public CustomerGroupData GetData(Int32 ID)
        {
            return customerGroupDB.GetData(ID);
        }

        public bool SetData(Int32 ID, CustomerGroupData data)
        {
            return customerGroupDB.SetData(ID, data);
        }

        public string GetName(int ID)
        {
            return customerGroupDB.GetName(ID);
        }

        public Int32 AddCustomerGroup(CustomerGroupData data)
        {
            return customerGroupDB.AddCustomerGroup(data);
        }
		
		
		/// <summary>
		/// Links a domain group with a customer group.
		/// </summary>
		/// <param name="data">Cloud UUID of domain group and name of customer group to link to.</param>
		public void AddDomainGroup(DomainGroup data)
		{
            customerGroupDB.AddDomainGroup(data);
		}
		
        public Boolean Exists(String name)
        {
            return customerGroupDB.Exists(name);
        }

        public void Delete(String name)
        {
            customerGroupDB.Delete(name);
        }

        public void Delete(Int32 ID)
        {
            customerGroupDB.Delete(ID);
        }

		/// <summary>
		/// Deletes domain groups.
		/// </summary>
		/// <param name="domainName">Deletes all domain groups matching this domain name.</param>
		public void DeleteByDomainName(string domainName)
		{
            customerGroupDB.DeleteByDomainName(domainName);
		}

        /// <summary>
        /// Forwards unchanged; the group ID is not checked here, so an unknown ID is handled by the
        /// backend.
        /// </summary>
        public StringCollection GetAssignedCustomerNetworkUserNames(Int32 CustomerGroupID)
        {
            return customerGroupDB.GetAssignedCustomerNetworkUserNames(CustomerGroupID);
        }

        public IList<string> GetAssignedDomainGroups(Int32 CustomerGroupID)
        {
            return customerGroupDB.GetAssignedDomainGroups(CustomerGroupID);
        }
        
        /// <summary>
        /// The whole list is passed as one string; how it is split and matched is left to the
        /// backend.
        /// </summary>
        public IList<string> GetMatchingUserNames(string UserNameList)
        {
            return customerGroupDB.GetMatchingUserNames(UserNameList);
        }

        public System.Collections.ArrayList GetAssignedCustomerIDs(Int32 CustomerGroupID)
        {
            return customerGroupDB.GetAssignedCustomerIDs(CustomerGroupID);
        }

        public IList<Guid> GetAssignedDomainGroupIDs(Int32 CustomerGroupID)
        {
            return customerGroupDB.GetAssignedDomainGroupIDs(CustomerGroupID);
        }

        public void AssignCustomer(Guid CustomerID, Int32 CustomerGroupID)
        {
            customerGroupDB.AssignCustomer(CustomerID, CustomerGroupID);
        }

        public void AssignDomainGroup(Guid DomainGroupID, Int32 CustomerGroupID)
        {
            customerGroupDB.AssignDomainGroup(DomainGroupID, CustomerGroupID);
        }
        
        public void UnassignCustomer(Guid CustomerID, Int32 CustomerGroupID)
        {
            customerGroupDB.UnassignCustomer(CustomerID, CustomerGroupID);
        }

        public void UnassignDomainGroup(Guid DomainGroupID, Int32 CustomerGroupID)
        {
            customerGroupDB.UnassignDomainGroup(DomainGroupID, CustomerGroupID);
        }

        public void SetMobilePrintEnabled(int groupID, bool enabled)
        {
            customerGroupDB.SetMobilePrintEnabled(groupID, enabled);
        }
        /// <summary>
        /// Removes the customer from every group in one call, so callers need not list the groups
        /// first.
        /// </summary>
        public void UnassignCustomerFromAllGroups(Guid CustomerID)
        {
            customerGroupDB.UnassignCustomerFromAllGroups(CustomerID);
        }
	}
}
