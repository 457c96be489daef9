using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for password policy storage; every call goes straight to the backend object.
    /// </summary>
    public class PasswordPolicyDB :
        BaseDB, IPasswordPolicyDB
    {
        #region PRIVATE FIELDS

        private IPasswordPolicyDB passwordPolicyDB;

        #endregion

        #region CONSTRUCTORS

        public PasswordPolicyDB( string Dsn )
            : base( Dsn )
        {
            // A failed 'as' cast leaves the field null, and every method below would then throw
            // NullReferenceException.
            passwordPolicyDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.PasswordPolicyDB ),
                typeof( CWWLib.SqlCe.PasswordPolicyDB ),
                null ) as IPasswordPolicyDB;
        }

        #endregion
                
        #region PUBLIC METHODS

        #region READ

        public IDataReader GetByPolicyId(int passwordPolicyId)
        {
            return passwordPolicyDB.GetByPolicyId(passwordPolicyId);
        }

        /// <summary>
        /// Get all devices by policyID
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        /// <returns></returns>
        public IDataReader GetSelectedDevicesByPolicyId(int passwordPolicyId)
        {
            return passwordPolicyDB.GetSelectedDevicesByPolicyId(passwordPolicyId);
        }

        #endregion


        #region UPDATE

        /// <summary>
        /// Setting Password Policy Status
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        public void SetPasswordPolicyStatus(int passwordPolicyId, int status)
        {
            passwordPolicyDB.SetPasswordPolicyStatus(passwordPolicyId, status);
        }

        /// <summary>
        /// GetSerialNumber
        /// </summary>
        /// <param name="intPrinterID"></param>
        /// <returns></returns>
        public string GetSerialNumberByPrinterID(int intPrinterID)
        {
            return passwordPolicyDB.GetSerialNumberByPrinterID(intPrinterID);
        }

        /// <summary>
        /// DeletePolicyPrinters
        /// </summary>
        /// <param name="policyID"></param>
        public void DeletePolicyPrinters(int policyID)
        {
            this.passwordPolicyDB.DeletePolicyPrinters(policyID);
        }

        /// <summary>
        /// Method to get all the assigned device group id 
        /// </summary>
        /// <param name="passwordPolicyId"></param>
        /// <returns></returns>
        public List<int> GetGroupsByPolicyId(int passwordPolicyId)
        {
            return passwordPolicyDB.GetGroupsByPolicyId(passwordPolicyId);
        }


        /// <summary>
        /// Method to update the printer list of the policy
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="passwordPolicyId"></param>
        public void SetPrintersByGroupsAndPolicyId(string groups, int passwordPolicyId)
        {
            passwordPolicyDB.SetPrintersByGroupsAndPolicyId(groups, passwordPolicyId);
        }



        /// <summary>
        /// Method to update the policy update start date
        /// </summary>
        /// <param name="date"></param>
        /// <param name="policyId"></param>
        public void SetPolicyUpdateStartDate(DateTime date, int policyId)
        {
            this.passwordPolicyDB.SetPolicyUpdateStartDate(date, policyId);
        }


        /// <summary>
        /// Method to update the policy update end date
        /// </summary>
        /// <param name="date"></param>
        /// <param name="policyId"></param>
        public void SetPolicyUpdateEndDate(DateTime date, int policyId)
        {
            this.passwordPolicyDB.SetPolicyUpdateEndDate(date, policyId);
        }

        /// <summary>
        /// Method to set policy audit start time
        /// </summary>
        /// <param name="passwordPolicyID"></param>
        /// <param name="startTime"></param>
        public void SetAuditPolicyStartTime(int passwordPolicyID, DateTime startTime)
        {
            this.passwordPolicyDB.SetAuditPolicyStartTime(passwordPolicyID, startTime);
        }


        /// <summary>
        /// Method to set policy audit end time
        /// </summary>
        /// <param name="passwordPolicyID"></param>
        /// <param name="endTime"></param>
        public void SetAuditPolicyEndTime(int passwordPolicyID, DateTime? endTime)
        {
            this.passwordPolicyDB.SetAuditPolicyEndTime(passwordPolicyID, endTime);
        }

        /// <summary>
        /// Method to save the policy password
        /// </summary>
        /// <param name="assignedPassword"></param>
        /// <param name="policyId"></param>
        public void UpdatePolicyAssignedPassword(string assignedPassword, int policyId)
        {
            passwordPolicyDB.UpdatePolicyAssignedPassword(assignedPassword, policyId);
        }

        public IDataReader GetAllPolicies()
        {
            return passwordPolicyDB.GetAllPolicies();
        }

        /// <summary>
        /// Methpd to get report progress bar  
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns></returns>
        public IDataReader GetReportProgressData(int policyId)
        {
            return passwordPolicyDB.GetReportProgressData(policyId);
        }

        /// <summary>
        /// Method to update next run time for password policy audit
        /// </summary>
        /// <param name="passwordPolicyID"></param>
        /// <param name="nextAuditTime"></param>
        public void SetNextAuditTime(int passwordPolicyID, DateTime nextAuditTime)
        {
            passwordPolicyDB.SetNextAuditTime(passwordPolicyID, nextAuditTime);
        }

        /// <summary>
        /// Method to update next run time for password policy enforcement
        /// </summary>
        /// <param name="passwordPolicyID"></param>
        /// <param name="nextUpdateTime"></param>
        public void SetNextUpdateTime(int passwordPolicyID, DateTime nextUpdateTime)
        {
            passwordPolicyDB.SetNextUpdateTime(passwordPolicyID, nextUpdateTime);
        }

        #endregion

        #endregion
    }
}
