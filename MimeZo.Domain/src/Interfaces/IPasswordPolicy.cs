using System;
using System.Collections.Generic;
using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    using System;
    using System.Collections.Generic;
    using MimeZo.Models;

    /// <summary>
    /// Interface IPasswordPolicy
    /// </summary>
    public interface IPasswordPolicy
    {
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        IList<PasswordPolicy> GetAll();

        /// <summary>
        /// Saves the specified policy.
        /// </summary>
        /// <param name="policy">The policy.</param>
        /// <returns></returns>
        int Save(MimeZo.Models.PasswordPolicy policy, Boolean createNew, string userName, string remoteAddress, string selectedPrinters);

        /// <summary>
        /// Gets the policy by id.
        /// </summary>
        /// <param name="policyId">The policy id.</param>
        /// <returns></returns>
        PasswordPolicy GetPolicyById(int policyId);

        /// <summary>
        /// Determines whether [is valid name] [the specified policy name].
        /// </summary>
        /// <param name="policyName">Name of the policy.</param>
        /// <returns>
        /// <c>true</c> if [is valid name] [the specified policy name]; otherwise, <c>false</c>.
        /// </returns>
        bool IsValidName(string policyName, int policyID);

        /// <summary>
        /// To get the first instance of conflicting policy by policy group checks
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        string GetConflictingPolicyNameByGroup(int groupID, int policyID);

        /// <summary>
        /// To get the first instance of conflictiing policy by printer checks
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        string GetConflictingPolicyNameByPrinter(int printerID, int policyID);

        /// <summary>
        /// Deletes policies.
        /// </summary>
        /// <param name="policyIds">Policy ids.</param>
        /// <param name="user">The user name performing action.</param>
        /// <param name="address">IP address the action is initiated from.</param>
        void Delete(List<int> policyIds, string user, string address);

        /// <summary>
        /// To set the default scheduled date
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="ScheduleType"></param>
        /// <returns></returns>
        DateTime GetDateScheduled(int policyID, bool ScheduleType);

        /// <summary>
        /// Get device password run status
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns></returns>
        PasswordPolicyResult GetPasswordPolicyProgress(int policyID);

        /// <summary>
        /// Get device password enforcement result
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns></returns>
        PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID);

        /// <summary>
        /// Get device password enforcement result
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns></returns>
        PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID, int filterOptions);

        /// <summary>
        /// Get device password filtered results
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="filterOptions"></param>
        /// <returns></returns>
        PasswordPolicyResult GetPasswordPolicyFilteredResults(int policyID, int filterOptions);

        /// <summary>
        /// Get device password run results for a device
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="printerID"></param>
        /// <returns></returns>
        PasswordPolicyResults GetPasswordPolicyResultsByPrinter(int policyID, int printerID);

        /// <summary>
        /// Get filtered results for a printer
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="printerID"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        PasswordPolicyResults GetPasswordPolicyResultsByPrinterFilter(int policyID, int printerID, int filter);

        /// <summary>
        /// Imports the passwords.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        List<PasswordImport> ImportPasswords(System.IO.Stream stream);

        /// <summary>
        /// Gets the imported device password.
        /// </summary>
        /// <param name="importList">The import list.</param>
        /// <returns></returns>
        List<PrinterGroup> GetImportedDevicePassword(List<PasswordImport> importList);

        /// <summary>
        /// Enforce password policy
        /// </summary>
        /// <param name="policyIds"></param>
        /// <param name="user">User ID of user enforcing policy</param>
        /// <param name="address">IP Address of user issuing command</param>
        void EnforcePasswordPolicy(List<int> policyIds, string user, string address, Models.PasswordEnums.PolicyButtons buttonIds);

        /// <summary>
        /// To stop password policy
        /// </summary>
        /// <param name="policyIds"></param>
        /// <param name="user"></param>
        /// <param name="address"></param>
        void StopPasswordPolicy(List<int> policyIds, string user, string address);

        /// <summary>
        /// Return all printers that are IPV4
        /// </summary>
        /// <returns></returns>
        List<string> GetIPV4Printers();
        
        /// <summary>
        /// Return all printers that are IPV6
        /// </summary>
        /// <returns></returns>
        List<string> GetIPV6Printers();
      
        /// <summary>
        /// Return all printers that are DNS
        /// </summary>
        /// <returns></returns>
        List<string> GetDNSPrinters();

        /// <summary>
        /// Get printer status for device password from scheduler
        /// </summary>
        /// <param name="printerID"></param>
        /// <returns></returns>
        string GetPWPrinterStatus(int printerID);

        /// <summary>
        /// Scheduled job needs to get devices belonging to a group including children
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="policyId"></param>
        /// <returns></returns>
        IList<Printer> GetPrinters(List<int> groups, int policyId);

        /// <summary>
        /// To update the password policy status
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="IsEnabled"></param>
        void UpdatePasswordPolicyStatus(int policyID, bool IsEnabled);

        /// <summary>
        /// Get default device code word
        /// </summary>
        /// <returns></returns>
        String GetDefaultDeviceCodeword();
    }
}
