using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using Obrefen.DotNetServiced;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for customer groups, which are keyed by an integer ID and hold both
    /// customers and directory domain groups.
    /// </summary>
    internal interface ICustomerGroupDB
    {
        ArrayList GetAllIDs();
        bool GetID(string Name, out int Id);
        IDataReader GetAll();
        CustomerGroupData GetData(int ID);
        bool SetData(int ID, CustomerGroupData data);
        string GetName(int ID);
        int AddCustomerGroup(CustomerGroupData data);
        void AddDomainGroup(DomainGroup data);
        bool Exists(string name);
        void Delete(string name);
        void Delete(int ID);
        /// <summary>
        /// Deletes the groups that belong to the given domain name.
        /// </summary>
        void DeleteByDomainName(string domainName);
        StringCollection GetAssignedCustomerNetworkUserNames(int CustomerGroupID);
        IList<string> GetAssignedDomainGroups(int CustomerGroupID);
        /// <summary>
        /// Takes the user names as a single list string and returns the ones that match stored
        /// users.
        /// </summary>
        IList<string> GetMatchingUserNames(string UserNameList);
        ArrayList GetAssignedCustomerIDs(int CustomerGroupID);
        IList<Guid> GetAssignedDomainGroupIDs(int CustomerGroupID);
        void AssignCustomer(Guid CustomerID, int CustomerGroupID);
        void AssignDomainGroup(Guid DomainGroupID, int CustomerGroupID);
        void UnassignCustomer(Guid CustomerID, int CustomerGroupID);
        void UnassignDomainGroup(Guid DomainGroupID, int CustomerGroupID);
        void SetMobilePrintEnabled(int groupID, bool enabled);
        /// <summary>
        /// Removes the customer from every group, so no membership rows remain for that customer.
        /// </summary>
        void UnassignCustomerFromAllGroups(Guid CustomerID);
    }
}
