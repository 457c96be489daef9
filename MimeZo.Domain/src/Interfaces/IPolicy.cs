using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MimeZo.Models;
using MimeZo.Models.Devices;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for configuration and password compliance policies, covering their device groups,
    /// schedules, enforcement and results.
    /// </summary>
    public interface IPolicy
    {
        IList<Policy> GetAll();
        int Save(Policy model);
        bool IsValidName(string policyName, int policyID);
        /// <summary>
        /// Takes the ids as one string, so several policies can be deleted in a single call.
        /// </summary>
        void DeletePolicy(string PolicyIds);
        Policy GetPolicyById(int policyId);
        string GetEnforcementString(PolicyEnforcementTrigger policyEnforcTrigger);
        List<PolicyConfigurationSets> GetAllConfigSet();
        System.Collections.ArrayList GetPolicyComplianceThresholdRanges();
        /// <summary>
        /// The int returned is the group id; AddFilterExpression and SavePolicyDeviceGroup take
        /// that id afterwards.
        /// </summary>
        int SaveGroup(IList<GroupFilter> groupdetails, int CSID, string FilterExpression);
        void addFilterRow(IList<GroupFilter> groupfilter);
        void AddFilterExpression(int groupID, string filterExpression);
        /// <summary>
        /// The isFilter flag is an int rather than a bool, so callers pass a numeric value.
        /// </summary>
        void SavePolicyDeviceGroup(IList<PolicyDeviceGroup> policyDeviceGroup, int cst_id, int isFilter);
        IList<GroupFilter> GetPrinterExpression(int PolicyID);
        String getCustomColMetaData();
        IList<DataSource> UtilGetDropListCollection(enumUtilMode enumMode);
        /// <summary>
        /// Only a string goes in and nothing comes back, so a bad where clause can only be reported
        /// by throwing.
        /// </summary>
        void testSQLWhereClause(String strWhereClause);
        /// <summary>
        /// When the result is false, strErrorEnum carries the reason, so callers should read it
        /// then.
        /// </summary>
        bool ValidateEntries(String strVariableSelected, string strUserEnteredValue, string enumFieldTypeSel, bool blUsingWildcards, out String strErrorEnum);
        DateTime GetDateScheduled(int policyId);
        void EnforcePolicy(int policyId);
        IList<PolicyConfigsetDuplicate> CheckDuplicateConfigsetInPolicy(int policyId);

        /// <summary>
        /// Gets the progress of the policy. Total Settings, New Setting.
        /// </summary>
        /// <param name="policyID">Id for which we need the result.</param>
        /// <returns>Result of the policy.</returns>
        PolicyResult GetPolicyProgress(int policyID);

        /// <summary>
        /// Gets the result of the policy control set for all printers. We are using this method to get the result while enforcing 
        /// policy when cloud policy is enabled.
        /// </summary>
        /// <param name="policyID">Id for Which we need the result.</param>
        /// <returns>Result of the policy.</returns>
        PolicyResults GetPolicyEnforcementResults(int policyID);
        /// <summary>
        /// This overload adds filter options to the one documented above, which returns results for
        /// all printers.
        /// </summary>
        PolicyResults GetPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions);

        /// <summary>
        /// Gets the result of the policy for the given filter options.
        /// </summary>
        /// <param name="policyID">Policy Id for which we need the result.</param>
        /// <param name="filterOptions">Options to filter the result.</param>
        /// <returns>Result of the policy.</returns>
        PolicyResult GetPolicyResults(int policyID, PolicyResultFilterOptions filterOptions);
        /// <summary>
        /// Like DeletePolicy, it takes several policy ids in one string.
        /// </summary>
        void StopPolicy(string PolicyIds);

        /// <summary>
        /// Logs any policy updates.
        /// </summary>
        /// <param name="source">Source of the updation (Soft Policy = 2)</param>
        /// <param name="user">User who did the action.</param>
        /// <param name="ipaddress">Users IP address.</param>
        /// <param name="Newvalue">Value to which policy is changed.</param>
        /// <param name="oldvalue">Old value.</param>
        /// <param name="Description">Description of the policy.</param>
        void LogPolicyChanges(int source, string user, string ipaddress, string Newvalue, string oldvalue, string Description);

        /// <summary>
        /// Gets the settings result by setting id. We are using this result to show the policy details under Policy Settings step.
        /// </summary>
        /// <param name="policyID">Policy Id.</param>
        /// <param name="complianceType">Compliance value <see cref="SettingRangeType"/></param>
        /// <param name="groupFilters">Search criteria.</param>
        /// <param name="PrinterModelName">Search criteria.</param>
        /// <returns>Setting details.</returns>
        IList<SettingDetails> GetSettingsResult(int policyID, int complianceType, DashboardFilters groupFilters, string PrinterModelName = null);
        /// <summary>
        /// Page number and page size apply to the model rows; PrinterModelName is optional and null
        /// leaves that criterion unused.
        /// </summary>
        IList<ModelDetails> GetModelResult(int pageNo, int pagesize, int policyID, int complianceID, DashboardFilters groupFilters, string PrinterModelName = null);
        IList<DeviceDetails> GetDeviceViewResult(int pageNo, int pagesize, int policyID, int complianceID, DashboardFilters groupFilters, string PrinterModelName = null);
        /// <summary>
        /// These password policy overloads mirror the configuration policy result methods above,
        /// with the same parameters.
        /// </summary>
        IList<SettingDetails> GetPwdPolicySettingsResult(int policyID, int complianceType, DashboardFilters groupFilters, string PrinterModelName = null);
        IList<DeviceDetails> GetPwdPolicyDeviceViewResult(int pageNo, int pagesize, int policyID, int complianceID, DashboardFilters groupFilters, string PrinterModelName = null);
        IList<ModelDetails> GetPwdPolicyModelViewResult(int pageNo, int pagesize, int policyID, int complianceID, DashboardFilters groupFilters, string PrinterModelName = null);

        /// <summary>
        /// Gets all the languages.
        /// </summary>        
        /// <returns>All languages.</returns>
        List<LanguageID> GetAllLanguages();

        /// <summary>
        /// Gets DashBoard Printer details with matched policy CS and check result by taking reference PolicyId, Pass, Fail, Total 
        /// and Percentage Check
        /// </summary>
        /// <param name="model">Report selection</param>
        /// <returns>Grid Data Source</returns>
        DataTable GetDashbordReport(ReportDownload model);
        /// <summary>
        /// Returns a PolicyResult for one configuration policy, the same type that GetPolicyResults
        /// returns.
        /// </summary>
        PolicyResult GetConfigPolicyDetailsByID(int policyID);
        IList<Printer> GetPrinters(int policyId, List<int> groups);
        int UpdateScheduleForConfigPolicy(Policy model);
        /// <summary>
        /// A disabled policy still receives interval values, so callers must pass them whatever
        /// IsEnabled is.
        /// </summary>
        void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy);
        /// <summary>
        /// Same paging and filters as GetDeviceViewResult, but it returns certificate device rows.
        /// </summary>
        IList<CertDeviceDetails> GetCertDeviceViewResult(int pageNo, int pagesize, int policyID, int complianceID, DashboardFilters groupFilters, string PrinterModelName = null);
    }
}
