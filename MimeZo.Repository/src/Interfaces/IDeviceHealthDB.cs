using MimeZo.Logging;
using MimeZo.Models;
using Obrefen.CWW.CWWLib;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for DeviceHealthDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.DeviceHealthDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IDeviceHealthDB
    {
        IDataReader GetpolicybyStatus(DashboardFilters filters);
        IDataReader GetConfigSetComplianceByPolicy_Percentage(DashboardFilters filters);
        IDataReader GetConfigSetComplianceByTrend_Count(DashboardFilters filters);
        IDataReader GetCertificateComplianceByTrend(DashboardFilters filters);
        IDataReader GetConfigSetComplianceByTrend_Percentage(DashboardFilters filters);
        IDataReader GetFirmwareComplianceTrend_Count(DashboardFilters filters);
        IDataReader GetFirmwareComplianceTrend_Percentage(DashboardFilters filters);
        IDataReader GetCertificateComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters);
        IDataReader GetConfigSetComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters);
        IDataReader GetConfigSetComplianceByPrinterModelPolicy_Count(DashboardFilters filters);
        IDataReader GetCertificateComplianceByPrinterModelPolicy_Count(DashboardFilters filters);
        IDataReader GetPasswordComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters);
        IDataReader GetPasswordComplianceByPrinterModelPolicy_Count(DashboardFilters filters);
        IDataReader GetFirmwareComplianceByPrinterModelPolicy_Percentage(DashboardFilters filters);
        IDataReader GetFirmwareComplianceByPrinterModelPolicy_Count(DashboardFilters filters);
        IDataReader GetOverallPrinterStatusList_Count(DashboardFilters filters);
        IDataReader GetOverallPrinterStatusList_Percentage(DashboardFilters filters);
        IDataReader GetComplianceByPrinterModelname(ChartType chartType, string printerModelname, DashboardFilters filters);
        IDataReader GetComplianceCertificateByPrinterModelname(string printermodelname, DashboardFilters filters);
        IDataReader GetLastRemdResultsChartData_Firmware(bool ErrorGraph);
        IDataReader GetFirmwareComplianceByPolicy_Percentage(DashboardFilters filters);
        IDataReader GetPasswordComplianceByPolicy_Count(DashboardFilters filters);
        IDataReader GetPasswordComplianceByPolicy_Percentage(DashboardFilters filters);
        IDataReader GetPasswordComplianceTrend_Count(DashboardFilters filters);
        IDataReader GetPasswordComplianceTrend_Percentage(DashboardFilters filters);
        IDataReader GetCertificateComplianceChartData(DashboardFilters filters);
        IDataReader GetCertificateComplianceChartDataByModel(DashboardFilters filters);
        IDataReader GetOverallCompliance_Count(ChartType chartType, DashboardFilters filters);
        IDataReader GetOverallCompliance_Percentage(ChartType chartType, DashboardFilters filters);
        IDataReader GetComplianceTypePWPrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceiD, string LangID);
        IDataReader GetCompliancePWPrinterListNoRemidate(int PageNo, int Pagesize, int PolicyId, int ComplianceID, string LangID);
        IDataReader GetDetailedFirmwareCompliencePolicy(int policyId, bool inCompliance, DashboardFilters filters);
        IDataReader GetDetailedFirmwareComplienceByModel(string PrinterModelName, bool inCompliance);
        IDataReader GetDetailedPasswordCompliencePolicy(int policyId, bool inCompliance);
        IDataReader GetDetailedPasswordCompliencePolicy(int policyId, int ComplianceID);
        IDataReader GetDetailedFirmwareComplianceProgress(int policyId, int complianceType);
        bool UpdateEnforcePolicyPrinters(int PolicyId, int[] PrinterIds);
        IDataReader GetCompliancePolicyProgressChartList(string ValueFilter);
        IDataReader GetPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId, ChartType ChartType, DashboardFilters filters, bool IsDetailedPage, string langID);
        IDataReader GetPWCompliancePolicyProgressChartList(string valueFilter);
        double GetScheduledTaskFUFileSize(int policyId);
        IDataReader McAfeeSecurity_GetCompliance(DashboardFilters filters);
        IDataReader GetSecurityAuditCompliance(DashboardFilters filters);
        IDataReader McAfeeSecurity_GetDeviceList(string valueFilter, int policyID, int mcafeeAuditFilter, DashboardFilters filters);
        IDataReader GetMcAfeeSecurityComplianceTrend(string valueFilter);
        IDataReader GetSecurityAuditComplianceTrend(string valueFilter);
        IDataReader GetSiemSecurityMonitoringTrend(DashboardFilters filters);
        IDataReader GetMcAfeeSecurityByPolicyChartData(string valueFilter);
        IDataReader GetAuditByPolicyChartData(string valueFilter);
        IDataReader GetMcAfeeMonitoringByModelChartData(string valueFilter);
        IDataReader GetAuditMonitoringByModelChartData(string ValueFilter);
        IDataReader GetSIEMSecurityChartData(DashboardFilters filters);
        IDataReader GetMcAfeeSecurityChartDataByPolicyId(int policyId, int mcAfeeAuditFilter, DashboardFilters filters);
        IDataReader GetSecurityChartDataByEventType(string EventType, string ResultType, DashboardFilters filters);
        DataTable GetDashbordSiemReport();
        IDataReader GetCertificateComplianceByPolicy(DashboardFilters filters);
        IDataReader GetCertPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int policyId, ChartType ChartType, DashboardFilters GroupFilter, bool IsDetailedPage, string langID);
        IDataReader GetConfigSetComplianceByPolicy_Count(DashboardFilters filters);
        IDataReader GetFirmwareComplianceByPolicy_Count(DashboardFilters filters);
        IDataReader GetLastRemdResultsChartData_ConfigSet(bool ErrorGraph);
        IDataReader SecurityPolicy_GetComplianceCombined(DashboardFilters filters);
        IDataReader GetComplianceTypePrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceiD, string LangID);
        IDataReader GetScheduledTasks();
        IDataReader GetComplianceProgressChartList(string ValueFilter, string TypeFilter);
    }
}
