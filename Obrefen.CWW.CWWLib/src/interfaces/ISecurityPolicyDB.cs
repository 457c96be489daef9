using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Security policy data: target printers, status, audit log events and SIEM export.
    /// </summary>
    interface ISecurityPolicyDB
    {
        IDataReader GetSecurityPolicyByID(int policyID);
        IDataReader GetPrintersByPolicyID(int policyID);
        void UpdateStatus(int policyID, int status);
        void UpdatePrinterStatus(int policyID, int status, int printerID);
        void UpdatePrinterStatusForAuditLog(int policyID, int status, int printerID);
        IDataReader GetSecurityPolicyDetailsByID(int policyID);
        /// <summary>
        /// Looks up a policy ID from a device MAC address.
        /// </summary>
        int GetSecurityPolicyId(string macAddress);
        IDataReader GetAllSecurityPolicyIds();
        IDataReader GetSecurityAuditLogTypes();
        /// <summary>
        /// Audit log events are uploaded together as one DataTable.
        /// </summary>
        void UploadAuditLogEvents(DataTable dtAuditLogEvents);
        int GetSecurityPolicyStatusById(int policyID);
        IDataReader GetSIEMServerSettings(int PolicyId);
        /// <summary>
        /// Export events are read for one policy and printer pair.
        /// </summary>
        DataTable GetSIEMServerExportEvents(int PolicyId, int PrinterId);
        void UpdateLastSuccessfuldate(int policyId, int PrinterId);
        void DeletePolicyPrinters(int policyID);
        List<int> GetGroupsByPolicyId(int policyId);
        /// <summary>
        /// Adds printers one group at a time, unlike the password policy version that takes a
        /// string of groups.
        /// </summary>
        void SetPrintersByGroupAndPolicyId(int groupID, int policyId);
    }
}
