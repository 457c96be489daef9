using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every chargeback code operation throws, so callers must not rely on them.
    /// </summary>
    class CustomerChargebackCodeDB : BaseDB, ICustomerChargebackCodeDB
    {
        public CustomerChargebackCodeDB(string Dsn) : base(Dsn) { }

        public CustomerChargebackCodeAccountData GetAccountData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ArrayList GetFields()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public StringCollection GetFieldTranslations(string languageCode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public CustomerChargebackCodeData GetData(Guid ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Deleteall()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete(Guid ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Both overloads throw, whether the lookup is by user name or by customer id.
        /// </summary>
        public ArrayList GetAllAssignedCustomerChargebackCodeIDs(string userName)
        {
            throw new Exception("The method or operation is not implemented.");

        }

        public ArrayList GetAllAssignedCustomerChargebackCodeIDs(Guid customerId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAllAssignedCustomerChargebackCodes(bool isConnected)
        {
            throw new Exception("The method or operation is not implemented.");          
        }

        public ArrayList GetAllIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Assign and unassign throw rather than returning false, so callers checking the result
        /// never see one.
        /// </summary>
        public bool AssignCustomer(Guid customerChargebackCodeID, Guid userID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UnassignCustomer(Guid customerChargebackCodeID, Guid userID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UnassignCustomer(Guid userID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool IsAssignedToCustomer(Guid customerChargebackCodeID, Guid userID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Exists(string chargebackPIN)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ExistsAny()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before the out parameter is set, so Id is never written.
        /// </summary>
        public bool GetID(string chargebackPIN, out Guid Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Guid Add(CustomerChargebackCodeData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetData(Guid customerChargebackCodeID, CustomerChargebackCodeData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.Generic.List<string> GetChargebackCodesByCustomerList( string customerId)
        {
            throw new Exception("The method or operation is not implemented.");
		}
            public void DeleteUnAssignedToCustomers(Guid ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool NameExists(string chargeBackName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool GetIDByName(string chargebackName, out Guid Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable CheckChargebackCodeNameExist(DataTable chargebackTable)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
