using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for chargeback codes; each code is keyed by a Guid and can be assigned
    /// to many customers.
    /// </summary>
    internal interface ICustomerChargebackCodeDB
    {
        CustomerChargebackCodeAccountData GetAccountData();
        ArrayList GetFields();
        StringCollection GetFieldTranslations(string languageCode);
        CustomerChargebackCodeData GetData(Guid ID);
        void Delete(Guid ID);
        void Deleteall();
        /// <summary>
        /// Deletes the given code only when it has no customers assigned, so codes still in use are
        /// kept.
        /// </summary>
        void DeleteUnAssignedToCustomers(Guid ID);
        ArrayList GetAllAssignedCustomerChargebackCodeIDs(string userName);
        ArrayList GetAllAssignedCustomerChargebackCodeIDs(Guid customerId);
        IDataReader GetAllAssignedCustomerChargebackCodes(bool isConnected);
        ArrayList GetAllIDs();
        bool AssignCustomer(Guid customerChargebackCodeID, Guid userID);
        bool UnassignCustomer(Guid customerChargebackCodeID, Guid userID);
        /// <summary>
        /// This overload removes every code assignment of the user, not just one.
        /// </summary>
        bool UnassignCustomer(Guid userID);
        bool IsAssignedToCustomer(Guid customerChargebackCodeID, Guid userID);
        bool Exists(string chargebackPIN);
        bool NameExists(string chargeBackName);
        bool ExistsAny();
        /// <summary>
        /// The Try pattern is used here: false means no code has this PIN, and Id is then not
        /// meaningful.
        /// </summary>
        bool GetID(string chargebackPIN, out Guid Id);
        bool GetIDByName(string chargebackName, out Guid Id);
        Guid Add(CustomerChargebackCodeData data);
        void SetData(Guid customerChargebackCodeID, CustomerChargebackCodeData data);
        List<string> GetChargebackCodesByCustomerList(string customerId);
        /// <summary>
        /// Takes a table of codes and returns a table, so many names are checked in one round trip.
        /// </summary>
        DataTable CheckChargebackCodeNameExist(DataTable chargebackTable);
    }
}
