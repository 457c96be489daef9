using System.Collections.Generic;
using System.Linq;
using Obrefen.CWW.CWWLib.interfaces;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// SecurityPolicyDB for handling the security policy related methods.
    /// </summary>
    public class SecurityPolicyDB : BaseDB, ISecurityPolicyDB
    {
        /// <summary>
        /// Chosen at construction from the Sql or SqlCe implementation; every member below forwards
        /// to it.
        /// </summary>
        private ISecurityPolicyDB secPolicyDB = null;
        public SecurityPolicyDB(string Dsn)
            : base(Dsn)
        {
            // The "as" cast leaves this null if the created object does not implement the
            // interface, and calls then throw NullReferenceException.
            secPolicyDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.SecurityPolicyDB), typeof(Obrefen.CWW.CWWLib.SqlCe.SecurityPolicyDB), null) as ISecurityPolicyDB;
        }

        /// <summary>
        /// The returned reader is open; the caller must close it.
        /// </summary>
        public IDataReader GetSecurityPolicyByID(int policyID)
        {
            return secPolicyDB.GetSecurityPolicyByID(policyID);
        }

        public IDataReader GetPrintersByPolicyID(int policyID)
        {
            return secPolicyDB.GetPrintersByPolicyID(policyID);
        }

        public void UpdateStatus(int policyID, int status)
        {
            secPolicyDB.UpdateStatus(policyID, status);
        }

        public void UpdatePrinterStatus(int policyID, int status, int printerID)
        {
            secPolicyDB.UpdatePrinterStatus(policyID, status, printerID);
        }

        public void UpdatePrinterStatusForAuditLog(int policyID, int status, int printerID)
        {
            secPolicyDB.UpdatePrinterStatusForAuditLog(policyID,status,printerID);
        }

        public IDataReader GetSecurityPolicyDetailsByID(int policyID)
        {
            return secPolicyDB.GetSecurityPolicyDetailsByID(policyID);
        }

        public int GetSecurityPolicyId(string macAddress)
        {
            return secPolicyDB.GetSecurityPolicyId(macAddress);
        }

        public IDataReader GetAllSecurityPolicyIds()
        {
            return secPolicyDB.GetAllSecurityPolicyIds();
        }

        public IDataReader GetSecurityAuditLogTypes()
        {
            return secPolicyDB.GetSecurityAuditLogTypes();
        }

        /// <summary>
        /// The table is passed through unchanged; its columns must match what the chosen backend
        /// expects.
        /// </summary>
        public void UploadAuditLogEvents(DataTable dtAuditLogEvents)
        {
            secPolicyDB.UploadAuditLogEvents(dtAuditLogEvents);
        }

        public int GetSecurityPolicyStatusById(int policyID)
        {
            return secPolicyDB.GetSecurityPolicyStatusById(policyID);
        }

        public IDataReader GetSIEMServerSettings(int PolicyId)
        {
            return secPolicyDB.GetSIEMServerSettings(PolicyId);
        }

        public DataTable GetSIEMServerExportEvents(int policyId, int PrinterId)
        {
            return secPolicyDB.GetSIEMServerExportEvents(policyId, PrinterId);
        }

        public void UpdateLastSuccessfuldate(int policyId, int PrinterId)
        {
            secPolicyDB.UpdateLastSuccessfuldate(policyId, PrinterId);
        }
        /// <summary>
        /// This method delete policy's printer from the database.
        /// </summary>
        /// <param name="policyID"></param>
        public void DeletePolicyPrinters(int policyID)
        {
            secPolicyDB.DeletePolicyPrinters(policyID);
        }
        /// <summary>
        /// This method get groups by policy id from the database.
        /// </summary>
        /// <param name="policyId"></param>
        public List<int> GetGroupsByPolicyId(int policyId)
        {
            return secPolicyDB.GetGroupsByPolicyId(policyId);
        }
        /// <summary>
        /// This method sets the policy's printers by group and policy id in the database.
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="policyId"></param>
        public void SetPrintersByGroupAndPolicyId(int groupID, int policyId)
        {
            secPolicyDB.SetPrintersByGroupAndPolicyId(groupID, policyId);
        }
    }
}
