using System;
using System.Collections.Generic;
using System.IO;
using MimeZo.Models;
using MimeZo.Models.Devices.Policy.ViewModel;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for Remediation
    /// </summary>
    public interface IDeviceHealth
    {
        /// <summary>
        /// Get last config remidations results for chart view
        /// </summary>
        /// <param name="ErrorGraph"></param>
        /// <returns></returns>
        IList<LastRemediationResults> GetLastRemdResultsChartData_ConfigSet(bool ErrorGraph);
        /// <summary>
        /// Get last firmware remediation results for chart view
        /// </summary>
        /// <param name="ErrorGraph"></param>
        /// <returns></returns>
        IList<LastRemediationResults> GetLastRemdResultsChartData_Firmware(bool ErrorGraph);
        /// <summary>
        /// Get Overall status graph data
        /// </summary>
        /// <returns></returns>
        IList<OverallCompStatChartDict> GetOverallChartStatusList(ChartType chartType,DashboardFilters filters);
        /// <summary>
        /// Get Overall status graph data
        /// </summary>
        /// <returns></returns>
        IList<ChartStatus> GetCertificateComplianceChartData(DashboardFilters filters);
        /// <summary>
        /// Get Overall status graph data by Experimental model
        /// </summary>
        /// <returns></returns>
        IList<CertificatePolicyStatistics> GetCertificateComplianceChartDataByModel(DashboardFilters filters);
        /// <summary>
        /// Get compliance data for progress bar
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <param name="TypeFilter"></param>
        /// <returns></returns>
        IList<ComplianceProgress> GetComplianceProgressChartList(string ValueFilter, string TypeFilter);
        /// <summary>
        /// Get compliance data for progress bar
        /// </summary>
        /// <param name="unitFilter"></param>
        /// <param name="PolicyId"></param>
        /// <param name="ChartType"></param>
        /// <param name="filters"></param>
        /// <param name="IsDetailedPage"></param>
        /// <returns></returns>
        IList<ComplianceProgress> GetPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId , ChartType ChartType,DashboardFilters filters, bool IsDetailedPage);
        /// <summary>
        /// To list the printers with incompliant status
        /// </summary>
        /// <returns></returns>
        IList<Printer> GetFirmWareDetailResultList(int PolicyId, bool InCompliance, DashboardFilters filters);
        /// <summary>
        /// To list the printers with incompliant status by printer model
        /// </summary>
        /// <param name="PrinterModelName"></param>
        /// <param name="inCompliance"></param>
        /// <returns></returns>
        IList<Printer> GetFirmWareDetailResultListByModel(string PrinterModelName, bool inCompliance);
        /// <summary>
        /// Get printers for firmware detailed report
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="complianceType"></param>
        /// <returns></returns>
        IList<Printer> GetDetailedFirmwareComplianceProgressList(int policyId, int complianceType);
        /// <summary>
        /// To list the printers with compliance
        /// </summary>
        /// <returns></returns>
        IList<PWPrinterDetails> GetPasswordDetailResultList(int PolicyId, int ComplianceID);
        /// <summary>
        /// To list the printers with compliance for detailed report
        /// </summary>
        /// <param name="PageNo"></param>
        /// <param name="Pagesize"></param>
        /// <param name="PolicyId"></param>
        /// <param name="ComplianceID"></param>
        /// <returns></returns>
        IList<PrinterViewModel> GetCompliancePrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID);
        /// <summary>
        /// Gey printers by policy and compliiance
        /// </summary>
        /// <returns></returns>
        IList<PrinterViewModel> GetPasswordPWPrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID, bool Remidiate);
        /// <summary>
        /// Enforce policy for the selected printers
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="PrinterIds"></param>
        /// <returns></returns>
        bool EnforcePolicy(int PolicyId, Int32[] PrinterIds);

        /// <summary>
        /// Get scheduled task
        /// </summary>
        /// <returns></returns>
        IList<SchedulerTask> GetScheduledTasks();

        /// Security - McAfee
        /// <summary>
        /// Get Security data for chart 
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<McafeeSecurityCompliance> McAfeeSecurity_GetCompliance(DashboardFilters filters);
        /// Security - combined security policies
        /// <summary>
        /// Get Security data for a single security chart
        /// </summary>
        /// <param name="filters">Contains selected filters from the report page</param>
        /// <returns></returns>
        IList<McafeeSecurityCompliance> SecurityPolicy_GetComplianceCombined(DashboardFilters filters);
        /// Security - Audit
        /// <summary>
        /// Get Audit for security data
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<AuditCompliance> GetSecurityAuditCompliance(DashboardFilters filters);
        /// <summary>
        /// Get Device Result List for Security,AUDIT
        /// </summary>
        /// <returns></returns>
        IList<McaFeeSecurityEvent> McAfeeSecurity_GetDeviceList(string ValueFilter, DashboardFilters filters, int policyID, int mcafeeAuditFilter);
        /// <summary>
        /// To get Security trend chart data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<McafeeSecurityComplianceTrend> GetMcAfeeSecurityComplianceTrend(string ValueFilter);
        /// Security - SIEM
        /// <summary>
        /// To get SIEM Security trend chart data
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<SIEMSecurityTrend> GetSiemSecurityMonitoringTrend(DashboardFilters filters);
        /// Security - Audit
        /// <summary>
        /// To get Security Audit trend chart data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<SecurityAuditComplianceTrend> GetSecurityAuditComplianceTrend(string ValueFilter);
        /// <summary>
        /// To get Compliance per policy - Configuration
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        IList<PolicyComplianceStatistics> GetComplianceByPolicy_Count(ChartType chartType,DashboardFilters filters);
        /// <summary>
        /// To get Compliance per policy - Configuration Percentage
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        IList<PolicyComplianceStatistics> GetComplianceByPolicy_Percentage(ChartType chartType, DashboardFilters filters);
        /// <summary>
        /// To get Compliance trend per selected filter -Configuration
        /// </summary>
        /// <param name="ChartType"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<ComplianceTrend> GetComplianceByTrend_Count(ChartType ChartType, DashboardFilters filters);
        /// <summary>
        /// To get Compliance trend for certificate policy
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<CertificatePolicyStatistics> GetCertificateComplianceByTrend(DashboardFilters filters);
        /// <summary>
        /// To get policy by compliance filter
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<CertificatePolicyStatistics> GetPolicybyStatus(DashboardFilters filters);
        /// <summary>
        /// To get Compliance trend per selected filter -Percentage 
        /// </summary>
        /// <param name="ChartType"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<ComplianceTrend> GetComplianceByTrend_Percentage(ChartType ChartType, DashboardFilters filters);
        /// <summary>
        /// To get Compliance per printer model - Configuration
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Count(ChartType chartType, DashboardFilters filters);
        /// <summary>
        /// To get Compliance per printer model - Configuration
        /// </summary>
        /// <param name="chartType"></param>
        /// <returns></returns>
        IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Percentage(ChartType chartType, DashboardFilters filters);
        /// <summary>
        /// To get Compliance per Printer model name - Configuration
        /// </summary>
        /// <param name="PrinterModelName"></param>
        /// <returns></returns>
        IList<PolicyComplianceStatistics> GetComplianceByPrinterModelname(ChartType chartType, String PrinterModelName, DashboardFilters filters);
        /// <summary>
        /// To get cert compliance by printer model name
        /// </summary>
        /// <param name="PrinterModelName"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<CertificatePolicyStatistics> GetCerificateComplianceByPrinterModelname(String PrinterModelName, DashboardFilters filters);
        /// <summary>
        /// Get Isonline and IsOTfalse for the printers based on filters
        /// </summary>
        /// <returns></returns>
        IList<PrinterStatus> GetOverallPrinterStatusList_Count(DashboardFilters filters);
        /// <summary>
        /// Get isonline and IsofFalse printers based on filters
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<PrinterStatus> GetOverallPrinterStatusList_Percentage(DashboardFilters filters);
        /// <summary>
        /// To get McAfeeSecurity By Policy Chart Data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityByPolicyChartData(string ValueFilter);
        /// <summary>
        /// To get Security byPolicy Chart Data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<SecurityAuditByPolicy> GetAuditByPolicyChartData(string ValueFilter);
        /// <summary>
        /// To get McAfee Security By Policy Chart Data
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="McafeeAuditFilter"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityChartDataByPolicyId(int PolicyId, int McafeeAuditFilter, DashboardFilters filters);
        /// <summary>
        /// To get security by event type chart data
        /// </summary>
        /// <param name="EventType"></param>
        /// <param name="filters"></param>
        /// <param name="ResultType"></param>
        /// <returns></returns>
        IList<McAfeeSecurityByPolicy> GetSecurityChartDataByEventType(string EventType, string ResultType, DashboardFilters filters);
        /// <summary>
        /// To get McAfee Security By Device Chart Data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<McAfeeSecurityByModel> GetMcAfeeMonitoringByModelChartData(string ValueFilter);
        /// <summary>
        /// To get McAfee Security By Device Chart Data
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        IList<AuditSecurityByModel> GetAuditMonitoringByModelChartData(string ValueFilter);
        /// <summary>
        /// To get McAfee Security By Device Chart Data
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        IList<SIEMSecurityModel> GetSIEMSecurityChartData(DashboardFilters filters);

        /// <summary>
        /// Save Enforce PW buttons
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="printerIds"></param>
        /// <returns></returns>
        void EnforcePasswordPolicy(int policyId, Int32[] printerIds , Models.PasswordEnums.PolicyButtons buttonIds);

        /// <summary>
        /// Get dashboard SIEM
        /// </summary>
        /// <param name="model">Model</param>
        /// <returns>StringReader</returns>
        StringReader GetDashbordSIEM(ReportDownload model);
        /// <summary>
        /// To get certificate policies
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="chartDimensionUnit"></param>
        /// <returns></returns>
        IList<CertificatePolicyStatistics> GetCertificatePolicyStatistics(DashboardFilters filters, ChartDimensionUnit chartDimensionUnit);

        /// <summary>
        /// Certificate policy counterpart of GetPolicyComplianceDataForDillDownGraph, taking the
        /// same filter, chart and detail-page arguments.
        /// </summary>
        IList<CertificatePolicyStatistics> GetCertPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitFilter, int PolicyId, MimeZo.Models.ChartType ChartType,
            DashboardFilters filters, bool IsDetailedPage);
    }
}
