using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every query and update here throws, so callers must not reach password policy features
    /// through this class.
    /// </summary>
    class PasswordPolicyDB : BaseDB, IPasswordPolicyDB
    {
        public PasswordPolicyDB(string Dsn) : base(Dsn) { }

        /// <summary>
        /// Throws on every call instead of returning a reader, so no reader is ever opened or left
        /// for the caller to close.
        /// </summary>
        public IDataReader GetByPolicyId(int passwordPolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetSelectedDevicesByPolicyId(int passwordPolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetPasswordPolicyStatus(int passwordPolicyId, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetSerialNumberByPrinterID(int intPrinterID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Set Policy

        /// <summary>
        /// The policy and device writes in this region all throw before touching the database, so
        /// nothing is partly written.
        /// </summary>
        public void DeletePolicyPrinters(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetGroupsByPolicyId(int passwordPolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
       
        /// <summary>
        /// Throws before the groups string is read, so its format is never checked here.
        /// </summary>
        public void SetPrintersByGroupsAndPolicyId(string groups, int passwordPolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
	

        public void SetPolicyUpdateStartDate(DateTime date, int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }	

        public void SetPolicyUpdateEndDate(DateTime date, int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void SetAuditPolicyStartTime(int passwordPolicyID, DateTime startTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// A null end time gets no special handling, since the method throws first.
        /// </summary>
        public void SetAuditPolicyEndTime(int passwordPolicyID, DateTime? endTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void UpdatePolicyAssignedPassword(string assignedPassword, int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public IDataReader GetAllPolicies()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetReportProgressData(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Scheduling calls throw too, so a scheduler driving this class fails at its first audit
        /// or update time.
        /// </summary>
        public void SetNextAuditTime(int passwordPolicyID, DateTime nextAuditTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void SetNextUpdateTime(int passwordPolicyID, DateTime nextUpdateTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
