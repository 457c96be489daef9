using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MimeZo.Models;
using MimeZo.Models.Devices;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for configuration policies, as MimeZo.Repository.PolicyDB calls it through
    /// BaseDB.GetDataAccessObject (the provider assembly MimeZo.Repository.Sql implements it).
    /// </summary>
    public interface IPolicyDB
    {
        IDataReader GetAll();
        int Save(Policy model);
        int UpdateScheduleForConfigPolicy(Policy model);
        bool IsValidName(string policyName, int policyID);
        IDataReader GetAllDefaultPolicies();
        DateTime GetDateScheduled(int policyId);
        void MarkForDelete(int policyId);
        IDataReader GetPolicyById(int policyId);
        IDataReader GetCredentialsById(Guid adminAccessID);
        IDataReader GetPolicyResults(int policyId);
        IDataReader GetGroupByPolicyId(int policyId);
        List<PolicyConfigurationSets> GetAllConfigurationSets();
        ArrayList GetPolicyComplianceThresholdRanges();
        int SaveGroup(GroupDetails groupdetails);
        int UpdateGroupExpression(int groupId, string expr);
        void addFilterRow(IList<GroupFilter> groupfilter);
        void AddFilterExpression(int groupID, string filterExpression);
        void SavePolicyDeviceGroup(IList<PolicyDeviceGroup> policyDeviceGroup, int cst_id, int isFilter);
        IDataReader GetPrinterExpression(int policyID);
        CustomColumns getCustomColMetaData(int columnNumber);
        void testSQLWhereClause(string strWhereClause);
        void DeleteByTaskID(int policyId);
        void PolicyStatusInsert(int policyId, int printerID);
        IDataReader getPrintersByGroupID(int groupID, string whereClause);
        IDataReader GetListByConfigSetTaskID(int configsettaskid);
        IDataReader GetPolicyProgress(int policyID);
        DataTable GetPolicyEnforcementResults(int policyID, string langId);
        DataTable GetPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions, string langId);
        List<PolicyConfigsetDuplicate> CheckDuplicateConfigsetInPolicy(int policyId);
        void UpdateConfigsetConflictStatus(int policyID, PolicyConflictStatus policyConflictStatus);
        void StopPolicy(int policyID);
        List<SettingDetails> GetSettingsResult(int policyID, string langID, int complianceType, DashboardFilters groupfilter, string printerModelName);
        List<ModelDetails> GetModelResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupfilter, string printerModelName);
        List<DeviceDetails> GetDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupfilter, string printerModelName);
        List<SettingDetails> GetPwdPolicySettingsResult(int policyID, string langID, int complianceType, DashboardFilters groupFilter, string printerModelName);
        List<DeviceDetails> GetPwdPolicyDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string printerModelName);
        List<ModelDetails> GetPwdPolicyModelViewResult(int pageNo, int pageSize, int policyID, int complianceID, string langID, DashboardFilters groupFilter, string printerModelName);
        List<LanguageID> GetAllLanguages();
        DataTable GetDashbordReport(ReportDownload model);
        IDataReader GetConfigPolicyDetailsByID(int policyID, string langID);
        IDataReader GetPrinters(int policyID, List<int> groups);
        void SetAssignPrintersandGroups(IList<int> lstPrinters, int policyID, int groupID, List<int> policyGroupsList);
        void UpdatePolicyStatus(int policyID, bool isEnabled, int intervalType, int interval, bool schedCurrentPolicy);
        List<CertDeviceDetails> GetCertDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, DashboardFilters groupfilter, string printerModelName);
    }
}
