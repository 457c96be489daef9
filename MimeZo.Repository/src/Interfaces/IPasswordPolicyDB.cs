using MimeZo.Internationalization;
using MimeZo.Logging;
using MimeZo.Models;
using MimeZo.ServiceWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for PasswordPolicyDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.PasswordPolicyDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPasswordPolicyDB
    {
        List<PasswordPolicy> GetAll();
        int Save(PasswordPolicy model);
        void SavePasswordPrinters(int passwordPolicyId, int printerId);
        IDataReader GetAllDefaultPolicies();
        PasswordPolicy GetPolicyById(int passwordPolicyId);
        bool IsValidName(string policyName, int policyId);
        string GetConflictingPolicyNameByGroup(int groupId, int policyId);
        string GetConflictingPolicyNameByPrinter(int printerId, int policyId);
        void Delete(int id);
        DateTime GetDateScheduled(int policyId, bool passwordScheduleType);
        PasswordPolicyResult GetPasswordPolicyResults(int policyID);
        PasswordPolicyResult GetPasswordPolicyProgress(int policyID);
        DataTable GetPasswordPolicyEnforcementResults(int policyID);
        DataTable GetPasswordPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions);
        DataTable GetPasswordPolicyEnforcementResults(int policyID, int filterOptions);
        DataTable GetPrinterIPByCSVImport(string serialNumber, string macAddress);
        void StopPasswordPolicy(int passwordPolicyId);
        List<string> GetIPV4Printers();
        List<string> GetIPV6Printers();
        List<string> GetDNSPrinters();
        List<Printer> GetPrinters(List<int> groups);
        void SavePasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus);
        void SavePasswordPolicyGroups(int passwordPolicyId, int groupId);
        void DeletePasswordPolicyResult(int passwordPolicyId);
        void DeletePasswordPolicyGroups(int passwordPolicyId);
        List<int> GetGroupsByPolicyId(int passwordPolicyId);
        List<int> GetSelectedPrintersByPolicyId(int policyId);
        void DeletePasswordPolicyPrinters(int passwordPolicyId);
        void DeletePasswordPolicyEvent(int passwordPolicyId);
        string GetPWPrinterStatus(int printerID, string LangID);
        int UpdatePasswordPolicyStatus(int policyID, bool IsEnabled);
    }
}
