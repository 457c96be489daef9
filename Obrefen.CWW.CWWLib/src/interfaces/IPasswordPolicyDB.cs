using System;
using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Data access for password policies: the policy row, its device and group targets, run status,
    /// audit and update timing.
    /// </summary>
    interface IPasswordPolicyDB
    {
        IDataReader GetByPolicyId(int passwordPolicyId);
        IDataReader GetSelectedDevicesByPolicyId(int passwordPolicyId);
        void SetPasswordPolicyStatus(int passwordPolicyId, int status);
        string GetSerialNumberByPrinterID(int intPrinterID);
        void DeletePolicyPrinters(int policyID);
        List<int> GetGroupsByPolicyId(int passwordPolicyId);
        /// <summary>
        /// Groups arrive as one string, not a list, unlike the int list from GetGroupsByPolicyId.
        /// </summary>
        void SetPrintersByGroupsAndPolicyId(string groups, int passwordPolicyId);
        void SetPolicyUpdateStartDate(DateTime date, int policyId);
        void SetPolicyUpdateEndDate(DateTime date, int policyId);
        void SetAuditPolicyStartTime(int passwordPolicyID, DateTime startTime);
        /// <summary>
        /// The end time is nullable, so an audit run can be recorded as still open.
        /// </summary>
        void SetAuditPolicyEndTime(int passwordPolicyID, DateTime? endTime);
        void UpdatePolicyAssignedPassword(string assignedPassword, int policyId);
        IDataReader GetAllPolicies();
        IDataReader GetReportProgressData(int policyId);
        void SetNextAuditTime(int passwordPolicyID, DateTime nextAuditTime);
        void SetNextUpdateTime(int passwordPolicyID, DateTime nextUpdateTime);
    }
}
