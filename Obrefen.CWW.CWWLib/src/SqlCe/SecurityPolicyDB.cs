using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every security policy and audit log operation throws, so callers must not rely on them.
    /// </summary>
    class SecurityPolicyDB : BaseDB, ISecurityPolicyDB
    {
        public SecurityPolicyDB(string Dsn) : base(Dsn) { }

        public IDataReader GetSecurityPolicyByID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrintersByPolicyID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateStatus(int policyID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePrinterStatus(int policyID, int status, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePrinterStatusForAuditLog(int policyID, int status, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetSecurityPolicyDetailsByID(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws rather than returning a not-found id for an unknown MAC address.
        /// </summary>
        public int GetSecurityPolicyId(string macAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAllSecurityPolicyIds()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetSecurityAuditLogTypes()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before the table is read, so none of its audit log events are stored.
        /// </summary>
        public void UploadAuditLogEvents(DataTable dtAuditLogEvents)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetSecurityPolicyStatusById(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetSIEMServerSettings(int PolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetSIEMServerExportEvents(int PolicyId, int PrinterId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateLastSuccessfuldate(int policyId, int PrinterId)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public void DeletePolicyPrinters(int policyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetGroupsByPolicyId(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetPrintersByGroupAndPolicyId(int groupID, int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
