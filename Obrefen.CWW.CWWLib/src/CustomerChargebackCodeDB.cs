using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

using User = System.Guid;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Database Layer for chargeback codes for customer (SCIS)
	/// </summary>
	public class CustomerChargebackCodeDB : BaseDB, ICustomerChargebackCodeDB
	{
		/// <summary>
		/// Every method here forwards to the Sql or SqlCe implementation picked at construction.
		/// </summary>
		private ICustomerChargebackCodeDB customerChargebackCodeDB = null;
		public CustomerChargebackCodeDB( string Dsn ) : base( Dsn )
		{
			// Stays null if the created object is not an ICustomerChargebackCodeDB, and every call
			// then throws.
			customerChargebackCodeDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.CustomerChargebackCodeDB), typeof(Obrefen.CWW.CWWLib.SqlCe.CustomerChargebackCodeDB), null) as ICustomerChargebackCodeDB;
		}

		public CustomerChargebackCodeAccountData GetAccountData(){
			return customerChargebackCodeDB.GetAccountData();
		}
		public ArrayList GetFields(){
			return customerChargebackCodeDB.GetFields();
		}
		public StringCollection GetFieldTranslations(string languageCode){
			return customerChargebackCodeDB.GetFieldTranslations(languageCode);
		}
		public CustomerChargebackCodeData GetData(Guid ID) {
			return customerChargebackCodeDB.GetData(ID);
		}
		public void Delete(Guid ID){
			customerChargebackCodeDB.Delete(ID);
		}
		/// <summary>
		/// method to delete a chargeback code only if it is not assigned to any customer
		/// </summary>
		/// <param name="ID">Chargeback Code ID</param>
		public void DeleteUnAssignedToCustomers(Guid ID)
		{
			customerChargebackCodeDB.DeleteUnAssignedToCustomers(ID);
		}
		public void Deleteall(){
			customerChargebackCodeDB.Deleteall();
		}
		public ArrayList GetAllAssignedCustomerChargebackCodeIDs(string userName){
			return customerChargebackCodeDB.GetAllAssignedCustomerChargebackCodeIDs(userName);
		}
		/// <summary>
		/// User is an alias of Guid, so this overload takes a customer ID while the other takes a
		/// user name.
		/// </summary>
		public ArrayList GetAllAssignedCustomerChargebackCodeIDs(User customerId)
		{
			return customerChargebackCodeDB.GetAllAssignedCustomerChargebackCodeIDs(customerId);
		}
		/// <summary>
		/// The caller owns and must close the returned reader.
		/// </summary>
		public IDataReader GetAllAssignedCustomerChargebackCodes(bool isConnected){
			return customerChargebackCodeDB.GetAllAssignedCustomerChargebackCodes(isConnected);
		}
		public ArrayList GetAllIDs(){
			return customerChargebackCodeDB.GetAllIDs();
		}

		/// <summary>
		/// To assign a chargeback code to a customer
		/// </summary>
		/// <param name="customerChargebackCodeID">chargeback code id</param>
		/// <param name="userID">user id to whom we want to assign chargeback code</param>
		/// <returns>boolean result</returns>
		public bool AssignCustomer(Guid customerChargebackCodeID, Guid userID)
		{
			return customerChargebackCodeDB.AssignCustomer(customerChargebackCodeID, userID);
		}
		/// <summary>
		/// Unassigns a chargeback code to a user
		/// </summary>
		/// <param name="customerChargebackCodeID">chargeback code id which needs to be unassigned</param>
		/// <param name="userID">User id from which its needs to be removed</param>
		/// <returns>boolean result</returns>
		public bool UnassignCustomer(Guid customerChargebackCodeID, Guid userID)
		{
			return customerChargebackCodeDB.UnassignCustomer(customerChargebackCodeID, userID);
		}
		/// <summary>
		/// Takes only a user ID, unlike the two-argument overload that takes a code ID and a user
		/// ID.
		/// </summary>
		public bool UnassignCustomer(Guid userID){
			return customerChargebackCodeDB.UnassignCustomer(userID);
		}
		/// <summary>
		/// To determine whether a chargeback id is assigned to the given customer or not
		/// </summary>
		/// <param name="customerChargebackCodeID"></param>
		/// <param name="userID"></param>
		/// <returns></returns>
		public bool IsAssignedToCustomer(Guid customerChargebackCodeID, Guid userID)
		{
			return customerChargebackCodeDB.IsAssignedToCustomer(customerChargebackCodeID, userID);
		}

		public bool ExistsAny() {
			return customerChargebackCodeDB.ExistsAny();
		}
		public bool Exists(string chargebackPIN) {
			return customerChargebackCodeDB.Exists(chargebackPIN);
		}
        public bool NameExists(string chargeBackName)
        {
            return customerChargebackCodeDB.NameExists(chargeBackName);
        }

        /// <summary>
        /// Returns whether the PIN was found; Id is set by the backend either way.
        /// </summary>
        public bool GetID(string chargebackPIN, out Guid Id)
        {
            return customerChargebackCodeDB.GetID(chargebackPIN, out Id);
        }
		public bool GetIDByName(string chargebackName, out Guid Id)
		{
			return customerChargebackCodeDB.GetIDByName(chargebackName, out Id);
		}


        /// <summary>
        /// Returns the ID of the new chargeback code as produced by the backend.
        /// </summary>
        public Guid Add(CustomerChargebackCodeData data) {
			return customerChargebackCodeDB.Add(data);
		}
		public void SetData(Guid customerChargebackCodeID, CustomerChargebackCodeData data) {
			customerChargebackCodeDB.SetData(customerChargebackCodeID, data);
		}

        public List<string> GetChargebackCodesByCustomerList(string customerId)
         {   
            return customerChargebackCodeDB.GetChargebackCodesByCustomerList(customerId);
        }

		/// <summary>
		/// CheckExistance the chargeback Code Name
		/// </summary>
		/// <param name="chargebackTable"></param>
		/// <returns></returns>
		public DataTable CheckChargebackCodeNameExist(DataTable chargebackTable)
		{
			return customerChargebackCodeDB.CheckChargebackCodeNameExist(chargebackTable);
		}
     }
}
