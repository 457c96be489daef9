using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Per-device password policy outcomes and the rows of the policy report.
    /// </summary>
    interface IPasswordPolicyResultDB
    {
        /// <summary>
        /// Stores the set results with the attempt count and whether a default or previous value
        /// was involved.
        /// </summary>
        void UpdatePasswordPolicyResult(int deviceID,
            int passwordPolicyId,
            List<ConfigSetResult> results,
            int attempts,
            bool isDefaultValue, bool isPreviousValue);
        void AddPasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus);
        void DeleteByPolicyId(int policyId);
        void WriteDeviceToReport(string ipAddress, string model, string dnsName, string serialNumer, string macAddress, string policyName, int attempts, List<ConfigSetResult> resultList, bool isDefaultValue, bool isPreviousValue, DateTime startTime);
        /// <summary>
        /// The report is keyed by policy name and start date; a null end date leaves the run open.
        /// </summary>
        void UpdateEndDateForReport(string policyName, DateTime startDate, DateTime? endDate);
    }
}
