using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.DotNetServiced;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every customer group operation throws, so callers must not rely on them.
    /// </summary>
    class CustomerGroupDB : BaseDB, ICustomerGroupDB
    {
        public CustomerGroupDB(string Dsn) : base(Dsn) { }

        public ArrayList GetAllIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before Id is assigned, so the out value is never produced.
        /// </summary>
        public bool GetID(string Name, out int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public CustomerGroupData GetData(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// SetData throws rather than returning false, so callers checking the result never see
        /// one.
        /// </summary>
        public bool SetData(int ID, CustomerGroupData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetName(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int AddCustomerGroup(CustomerGroupData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AddDomainGroup(DomainGroup data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Exists(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Both Delete overloads throw, by name or by id, and nothing is removed.
        /// </summary>
        public void Delete(string name)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(int ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteByDomainName(string domainName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public StringCollection GetAssignedCustomerNetworkUserNames(int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<string> GetAssignedDomainGroups(int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<string> GetMatchingUserNames(string UserNameList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ArrayList GetAssignedCustomerIDs(int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<Guid> GetAssignedDomainGroupIDs(int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Assigning and unassigning customers and domain groups throws and changes nothing.
        /// </summary>
        public void AssignCustomer(Guid CustomerID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UnassignCustomer(Guid CustomerID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void AssignDomainGroup(Guid DomainGroupID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UnassignDomainGroup(Guid DomainGroupID, int CustomerGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Throws, so mobile printing cannot be turned on or off through this class.
        /// </summary>
        public void SetMobilePrintEnabled(int groupID, bool enabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before any membership is removed.
        /// </summary>
        public void UnassignCustomerFromAllGroups(Guid CustomerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
