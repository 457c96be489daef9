using System;
using System.Collections.Generic;
using System.Linq;
using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Models;
using MimeZo.ServiceWrapper;
using MimeZo.Internationalization;
using Obrefen.CWW.CWWLib;
using System.Data;
using System.IO;
using MimeZo.Models.Devices.Policy.ViewModel;

namespace MimeZo.Domain
{
    public class DeviceHealthManager : IDeviceHealth
    {
        DeviceHealthDB deviceHealthDB;

        GlobalSettings m_gs;

        //list of compliance type
        public enum ComplianceType {
            ComplianceDevice = 1,
            ComplianceWarningDevice=2,
            NonComplianceDevice =3
        }

        public DeviceHealthManager()
        {
            deviceHealthDB = new DeviceHealthDB();
            m_gs = GlobalSettings.getInstance();
        }

        /// <summary>
        /// Request the compliance status based on count.
        /// </summary>
        /// <returns>Installed and Error devices</returns>
        public IList<PolicyComplianceStatistics> GetComplianceByPolicy_Count(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByPolicy_Count(chartType, filters);
        }
        /// <summary>
        /// Request the compliance status based on percentage.
        /// </summary>
        /// <returns>compliant, warning, non-compliant devices for each enabled policy type</returns>
        public IList<PolicyComplianceStatistics> GetComplianceByPolicy_Percentage(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByPolicy_Percentage(chartType, filters);
        }
        /// <summary>
        /// Request compliance trend based on count.
        /// </summary>
        /// <returns>dates and compliant, warning, non-compliant devices</returns>
        public IList<ComplianceTrend> GetComplianceByTrend_Count(ChartType ChartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByTrend_Count(ChartType, filters);
        }
        /// <summary>
        /// Request Certificate compliance trend based on count for last seven days.
        /// </summary>
        public IList<CertificatePolicyStatistics> GetCertificateComplianceByTrend(DashboardFilters filters)
        {
            return deviceHealthDB.GetCertificateComplianceByTrend(filters);
        }
        /// <summary>
        /// Get certificate policy by the passed filters
        /// </summary>
        /// <param name="filters">filters</param>
        /// <returns></returns>
        public IList<CertificatePolicyStatistics> GetPolicybyStatus(DashboardFilters filters)
        {
            return deviceHealthDB.GetPlocybyStatus(filters);
        }
        /// <summary>
        /// Request compliance trend based on percentage.
        /// </summary>
        /// <returns>dates and compliant, warning, non-compliant devices</returns>
        public IList<ComplianceTrend> GetComplianceByTrend_Percentage(ChartType ChartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByTrend_Percentage(ChartType, filters);
        }
        /// <summary>
        /// Request the compliance status based on count by printer name
        /// </summary>
        /// <returns>Installed and Not Installed Error devices</returns>
        public IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Count(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByPrinterModelPolicy_Count(chartType, filters);
        }
        /// <summary>
        /// Request the compliance status based on percentage printername.
        /// </summary>
        /// <returns>compliant, warning, non-compliant devices for each enabled policy type</returns>
        public IList<PrinterModelCompliance> GetComplianceByPrinterModelPolicy_Percentage(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByPrinterModelPolicy_Percentage(chartType, filters);
        }
        /// <summary>
        /// Request Policy Compliance Count in Overall section of Landing page
        /// </summary>
        /// <param name="chartType">Firmware or PWD </param>
        /// <returns> Device Installed and Where Error</returns>
        public PolicyComplianceStatistics GetOverallComplianceCount(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetOverallComplianceCount(chartType, filters);
        }
        /// <summary>
        /// Request Policy Compliance Percentage in Overall section of Landing page
        /// </summary>
        /// <param name="chartType">Firmware or PWD </param>
        /// <returns>Device Installed and Where Error</returns>
        public PolicyComplianceStatistics GetOverallCompliancePercentage(ChartType chartType, DashboardFilters filters)
        {
            return deviceHealthDB.GetOverallCompliancePercentage(chartType, filters);
        }

        public IList<McafeeSecurityCompliance> SecurityPolicy_GetComplianceCombined(DashboardFilters filters)
        {
            IList<McafeeSecurityCompliance> _SecurityComplianceList = new List<McafeeSecurityCompliance>();
            _SecurityComplianceList = deviceHealthDB.SecurityPolicy_GetComplianceCombined(filters);
            bool VisibleStatus = false;
            // The legend is shown for all three statuses only when at least one status has a
            // non-zero value; an all-zero or empty chart hides the legend. Here VisibleInLegend is
            // always assigned, so false overwrites any value from the database.
            if (_SecurityComplianceList.Where(x => x.Value > 0).ToList().Count() > 0)
            {
                VisibleStatus = true;
            }
            foreach (McafeeSecurityCompliance item in _SecurityComplianceList)
            {
                // Status types are matched by the enum member name as a string; items whose type
                // matches none of the three are returned without colour or localized text.
                if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_NO_EVENTS))
                {
                    item.Color = "#6DAF3D";
                    item.StatusTypeText = StringLocalizer.getString("SDE_NO_EVENTS");
                    item.VisibleInLegend = VisibleStatus;
                }
                else if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_SECURITY_EVENT_DETECTED))
                {
                    item.Color = "#D92231";
                    item.StatusTypeText = StringLocalizer.getString("SDE_SECURITY_EVENT_DETECTED");
                    item.VisibleInLegend = VisibleStatus;
                }
                else if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_NOT_AVAILABLE))
                {
                    item.Color = "#696969";
                    item.StatusTypeText = StringLocalizer.getString("SDE_NOT_AVAILABLE");
                    item.VisibleInLegend = VisibleStatus;
                }
            }
            return _SecurityComplianceList;
        }

        /// <summary>
        /// Security Policy Widget of Security dashboard
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<McafeeSecurityCompliance> McAfeeSecurity_GetCompliance(DashboardFilters filters)
        {
            IList<McafeeSecurityCompliance> _SecurityComplianceList = new List<McafeeSecurityCompliance>();
            _SecurityComplianceList = deviceHealthDB.McAfeeSecurity_GetCompliance(filters);
            bool VisibleStatus = false;
            // Unlike the combined method, VisibleInLegend is only ever set to true here. When all
            // values are zero, items keep whatever visibility the database returned.
            foreach (McafeeSecurityCompliance item in _SecurityComplianceList)
            {
                if (item.Value > 0)
                {
                    VisibleStatus = true;
                    break;
                }
            }
            foreach (McafeeSecurityCompliance item in _SecurityComplianceList)
            {
                if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_NO_EVENTS))
                {
                    item.Color = "#6DAF3D";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_NO_EVENTS");
                }
                else if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_SECURITY_EVENT_DETECTED))
                {
                    item.Color = "#D92231";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_SECURITY_EVENT_DETECTED");
                }
                else if (item.StatusType == Convert.ToString(McafeeSecurityStatus.SDE_NOT_AVAILABLE))
                {
                    item.Color = "#696969";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_NOT_AVAILABLE");
                }
            }
            return _SecurityComplianceList;
        }
        /// <summary>
        /// Security Policy Widget of Security dashboard for Audit events
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<AuditCompliance> GetSecurityAuditCompliance(DashboardFilters filters)
        {
            IList<AuditCompliance> _SecurityComplianceList = new List<AuditCompliance>();
            _SecurityComplianceList = deviceHealthDB.GetSecurityAuditCompliance(filters);
            bool VisibleStatus = false;
            foreach (AuditCompliance item in _SecurityComplianceList)
            {
                if (item.Value > 0)
                {
                    VisibleStatus = true;
                    break;
                }
            }

            foreach (AuditCompliance item in _SecurityComplianceList)
            {
                if (item.StatusType == Convert.ToString(SecurityAuditStatus.SDE_NO_EVENTS))
                {
                    item.Color = "#6DAF3D";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_NO_EVENTS");
                }
                else if (item.StatusType == Convert.ToString(SecurityAuditStatus.SDE_AUDIT_EVENT_DETECTED))
                {
                    item.Color = "#D92231";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_AUDIT_EVENT_DETECTED");
                }
                else if (item.StatusType == Convert.ToString(SecurityAuditStatus.SDE_NOT_AVAILABLE))
                {
                    item.Color = "#696969";
                    if (VisibleStatus)
                    {
                        item.VisibleInLegend = true;
                    }
                    item.StatusTypeText = StringLocalizer.getString("SDE_NOT_AVAILABLE");
                }
            }
            return _SecurityComplianceList;
        }

        /// <summary>
        ///  Security Dashboard > Detailed device modal - General List
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <param name="policyID"></param>
        /// <param name="mcafeeAuditFilter"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<McaFeeSecurityEvent> McAfeeSecurity_GetDeviceList(string ValueFilter, DashboardFilters filters, int policyID = 0, int mcafeeAuditFilter = 0)
        {
            return deviceHealthDB.McAfeeSecurity_GetDeviceList(ValueFilter, policyID, mcafeeAuditFilter, filters);
        }
        /// <summary>
        /// Security Dashboard > trend chart for security alerts
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<McafeeSecurityComplianceTrend> GetMcAfeeSecurityComplianceTrend(string ValueFilter)
        {
            return deviceHealthDB.GetMcAfeeSecurityComplianceTrend(ValueFilter);
        }
        /// <summary>
        /// Security Dashboard > trend chart for Security audit events
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<SecurityAuditComplianceTrend> GetSecurityAuditComplianceTrend(string ValueFilter)
        {
            return deviceHealthDB.GetSecurityAuditComplianceTrend(ValueFilter);
        }

        public IList<SIEMSecurityTrend> GetSiemSecurityMonitoringTrend(DashboardFilters filters)
        {
            return deviceHealthDB.GetSiemSecurityMonitoringTrend(filters);
        }

        /// <summary>
        /// Security Dasboard > MonitorDeviceSecurity By Policy chart
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityByPolicyChartData(string ValueFilter)
        {
            return deviceHealthDB.GetMcAfeeSecurityByPolicyChartData(ValueFilter);
        }
        /// <summary>
        ///  Security Dasboard > MonitorDeviceSecurity Audit By Policy chart
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<SecurityAuditByPolicy> GetAuditByPolicyChartData(string ValueFilter)
        {
            return deviceHealthDB.GetAuditByPolicyChartData(ValueFilter);
        }
        /// <summary>
        /// Security Dasboard > MonitorDeviceSecurity By model chart
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<McAfeeSecurityByModel> GetMcAfeeMonitoringByModelChartData(string ValueFilter)
        {
            return deviceHealthDB.GetMcAfeeMonitoringByModelChartData(ValueFilter);
        }

        /// <summary>
        /// Security Dasboard > MonitorDeviceSecurity Audit By model chart
        /// </summary>
        /// <param name="ValueFilter"></param>
        /// <returns></returns>
        public IList<AuditSecurityByModel> GetAuditMonitoringByModelChartData(string ValueFilter)
        {
            return deviceHealthDB.GetAuditMonitoringByModelChartData(ValueFilter);
        }

        public IList<SIEMSecurityModel> GetSIEMSecurityChartData(DashboardFilters filters)
        {
            return deviceHealthDB.GetSIEMSecurityChartData(filters);
        }
        /// <summary>
        /// Security Dashboard > Detailed Device Modal - By Policy pressed
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="McafeeAuditFilter"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<McAfeeSecurityByPolicy> GetMcAfeeSecurityChartDataByPolicyId(int PolicyId, int McafeeAuditFilter, DashboardFilters filters)
        {
            return deviceHealthDB.GetMcAfeeSecurityChartDataByPolicyId(PolicyId, McafeeAuditFilter, filters);
        }
        /// <summary>
        /// Security Dashboard --> Detailed Device Modal By Event Type Donut chart pressed
        /// </summary>
        /// <param name="EventType"></param>
        /// <param name="ResultType"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<McAfeeSecurityByPolicy> GetSecurityChartDataByEventType(string EventType, string ResultType, DashboardFilters filters)
        {
            return deviceHealthDB.GetSecurityChartDataByEventType(EventType, ResultType, filters);
        }
        /// <summary>
        /// Compliance Dashboard Policy Widget --> Last Remediation results chart for configuration setting
        /// </summary>
        /// <param name="ErrorGraph"></param>
        /// <returns></returns>
        public IList<LastRemediationResults> GetLastRemdResultsChartData_ConfigSet(bool ErrorGraph)
        {
            return deviceHealthDB.GetLastRemdResultsChartData_ConfigSet(ErrorGraph);
        }
        /// <summary>
        /// Compliance Dashboard Policy Widget-->Last Remmediation results chart for firmware
        /// </summary>
        /// <param name="ErrorGraph"></param>
        /// <returns></returns>
        public IList<LastRemediationResults> GetLastRemdResultsChartData_Firmware(bool ErrorGraph)
        {
            return deviceHealthDB.GetLastRemdResultsChartData_Firmware(ErrorGraph);
        }
        /// <summary>
        /// Compliance Dashboard Policy Widget --> Overall compliance status
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<OverallCompStatChartDict> GetOverallChartStatusList(ChartType chartType, DashboardFilters filters)
        {

            IList<PolicyComplianceStatistics> complianceStatistics = new List<PolicyComplianceStatistics>();
            // Only Count and Percentage fill the list; any other dimension unit yields an empty
            // result. For the overall chart, three entries are added in the order firmware,
            // password, configuration.
            if (filters.DimensionUnit == ChartDimensionUnit.Count)
            {
                if (chartType == ChartType.overall)
                {
                    complianceStatistics.Add(deviceHealthDB.GetOverallComplianceCount(ChartType.firmwarePol, filters));
                    complianceStatistics.Add(deviceHealthDB.GetOverallComplianceCount(ChartType.passwordPol, filters));
                    complianceStatistics.Add(deviceHealthDB.GetOverallComplianceCount(ChartType.configurationPol, filters));
                }
                else
                {
                    complianceStatistics.Add(deviceHealthDB.GetOverallComplianceCount(chartType, filters));
                }
            }

            if (filters.DimensionUnit == ChartDimensionUnit.Percentage)
            {
                if (chartType == ChartType.overall)
                {

                    complianceStatistics.Add(deviceHealthDB.GetOverallCompliancePercentage(ChartType.firmwarePol, filters));
                    complianceStatistics.Add(deviceHealthDB.GetOverallCompliancePercentage(ChartType.passwordPol, filters));
                    complianceStatistics.Add(deviceHealthDB.GetOverallCompliancePercentage(ChartType.configurationPol, filters));
                }
                else
                {
                    complianceStatistics.Add(deviceHealthDB.GetOverallCompliancePercentage(chartType, filters));
                }
            }

            string ChartStatus = "";
            string ChartLabel = "";
            bool FilterValueExists = false;
            List<int> itemvaluelist = new List<int>();
            bool COMPLIANCEDEVCEE = false;
            bool WARNINGDEVICE = false;
            bool NONCOMPLIANCE = false;
            List<OverallCompStatChartDict> OverallCompStatChartList = new List<OverallCompStatChartDict>();
            List<ChartStatus> ChartStatusDetailList = null;

            foreach (PolicyComplianceStatistics policyComplianceStatistic in complianceStatistics)
            {
                int policyTypeID = 0;
                policyTypeID = policyComplianceStatistic.ID;
                // This check is always true inside the loop because the list is non-empty whenever
                // the loop runs.
                if (complianceStatistics.Count > 0)
                {
                    ChartStatusDetailList = new List<ChartStatus>();

                    // Emits one ChartStatus per enum value for every policy, including values
                    // outside the three handled cases. Those values reuse the colour and label
                    // left from the previous iteration, with a percent of 0.
                    foreach (FirmwareEnums.PrinterUpgradeComplianceStatus e in Enum.GetValues(typeof(FirmwareEnums.PrinterUpgradeComplianceStatus)))
                    {
                        double percent = 0.0;
                        switch (e)
                        {
                            case FirmwareEnums.PrinterUpgradeComplianceStatus.InCompliance:
                                ChartStatus = "#6DAF3D";
                                ChartLabel = StringLocalizer.getString("SDE_IN_COMPLIANCE");
                                percent = policyComplianceStatistic.ComplianceDevice;

                                if (policyComplianceStatistic.TotalDeviceCount > 0)
                                {
                                    // The legend entry for each status is shown only on the first
                                    // policy with devices. Because the flag is never reset, later
                                    // policies get VisibleInLegend false for that status, so the
                                    // combined chart lists each status once.
                                    if (!COMPLIANCEDEVCEE && !itemvaluelist.Contains((int)e))
                                    {
                                        COMPLIANCEDEVCEE = true;
                                        FilterValueExists = true;
                                        itemvaluelist.Add((int)e);
                                    }
                                    else
                                    {
                                        FilterValueExists = false;
                                    }
                                }
                                else
                                {
                                    FilterValueExists = false;
                                }
                                break;

                            case FirmwareEnums.PrinterUpgradeComplianceStatus.NotInCompliance:

                                ChartStatus = "#D92231";
                                ChartLabel = StringLocalizer.getString("SDE_COMPLIANCE_ERROR");
                                percent = policyComplianceStatistic.NonComplianceDevice;
                                if (policyComplianceStatistic.TotalDeviceCount > 0)
                                {
                                    if (!NONCOMPLIANCE && !itemvaluelist.Contains((int)e))
                                    {
                                        NONCOMPLIANCE = true;
                                        FilterValueExists = true;
                                        itemvaluelist.Add((int)e);
                                    }
                                    else
                                    {
                                        FilterValueExists = false;
                                    }
                                }
                                else
                                {
                                    FilterValueExists = false;
                                }
                                break;

                            case FirmwareEnums.PrinterUpgradeComplianceStatus.NotSupported:
                                ChartStatus = "#696969";
                                ChartLabel = StringLocalizer.getString("SDE_NOT_SUPPORTED");
                                percent = policyComplianceStatistic.PropertyValueNotSupported;
                                if (policyComplianceStatistic.TotalDeviceCount > 0)
                                {
                                    if (!WARNINGDEVICE && !itemvaluelist.Contains((int)e))
                                    {
                                        WARNINGDEVICE = true;
                                        FilterValueExists = true;
                                        itemvaluelist.Add((int)e);
                                    }
                                    else
                                    {
                                        FilterValueExists = false;
                                    }

                                }
                                else
                                {
                                    FilterValueExists = false;
                                }
                                break;
                            default:
                                break;
                        }
                        ChartStatusDetailList.Add(new ChartStatus { Percent = percent, StatusType = ChartLabel, Color = ChartStatus, Type = policyTypeID, VisibleInLegend = FilterValueExists });
                    }
                    OverallCompStatChartList.Add(new OverallCompStatChartDict { Type = policyTypeID, ChartStatusList = ChartStatusDetailList });

                }

            }

            return OverallCompStatChartList;
        }
        /// <summary>
        /// Compliance Dashboard CertificatePolicy Widget --> Certificate compliance pie chart
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<ChartStatus> GetCertificateComplianceChartData(DashboardFilters filters)
        {
            CertificatePolicyStatistics certificatePolicyStatistics = new CertificatePolicyStatistics();
            certificatePolicyStatistics = deviceHealthDB.GetCertificateComplianceChartData(filters);
            List<ChartStatus> CertificateChartStatusDetailList = new List<ChartStatus>();
            if (certificatePolicyStatistics != null)
            {
                ChartStatus statusData = new ChartStatus();
                statusData.StatusType = StringLocalizer.getString("SDE_SECURED");
                // Count mode uses raw totals and any other unit uses the percentage fields. A null
                // statistics object gives an empty list rather than zero slices.
                statusData.Percent = filters.DimensionUnit == ChartDimensionUnit.Count ? certificatePolicyStatistics.Secured : certificatePolicyStatistics.SecuredPercentage;
                statusData.Color = "#6DAF3D";
                statusData.VisibleInLegend = true;
                CertificateChartStatusDetailList.Add(statusData);

                ChartStatus statusData1 = new ChartStatus();
                statusData1.StatusType = StringLocalizer.getString("SDE_ATTENTION_NEEDED");
                statusData1.Percent = filters.DimensionUnit == ChartDimensionUnit.Count ? certificatePolicyStatistics.AttentionNeeded : certificatePolicyStatistics.AttentionNeededPercentage;
                statusData1.Color = "#D92231";
                statusData1.VisibleInLegend = true;
                CertificateChartStatusDetailList.Add(statusData1);

                ChartStatus statusData2 = new ChartStatus();
                statusData2.StatusType = StringLocalizer.getString("SDE_NOT_SUPPORTED");
                statusData2.Percent = filters.DimensionUnit == ChartDimensionUnit.Count ? certificatePolicyStatistics.notsupported : certificatePolicyStatistics.notsupportedPercentage;
                statusData2.Color = "#696969";
                statusData2.VisibleInLegend = true;
                CertificateChartStatusDetailList.Add(statusData2);
            }

            return CertificateChartStatusDetailList;
        }

        /// <summary>
        /// This method is responsible to fetch getCertificateComplianceChartDataByModel
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public IList<CertificatePolicyStatistics> GetCertificateComplianceChartDataByModel(DashboardFilters filters)
        {
            return deviceHealthDB.GetCertificateComplianceChartDataByModel(filters);
        }

        /// <summary>
        /// List of printers in Compliance Dashboard Policy Widget --> Pwd detailed report modal
        /// </summary>
        /// <param name="PageNo">Page number for pagination</param>
        /// <param name="Pagesize">size of the pagination</param>
        /// <param name="PolicyId">Policy ID</param>
        /// <param name="ComplianceID">Based on which detailed report compilanceType can be selected: 
        /// 1. Compliance Device,
        /// 2. Warning device,
        /// 3.Non-Compliance device</param>
        /// <returns></returns>
        public IList<PrinterViewModel> GetCompliancePrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID)
        {
            return deviceHealthDB.GetComplianceTypePrinterList(PageNo, Pagesize, PolicyId, ComplianceID, StringLocalizer.getLanguageID());

        }
        /// <summary>
        /// Password Policy device list for detailed report modal
        /// </summary>
        /// <param name="PageNo">Page no for pagination</param>
        /// <param name="Pagesize">Size of the pagination</param>
        /// <param name="PolicyId">Policy ID</param>
        /// <param name="ComplianceID">detailed report compilanceType can be selected: 
        /// 1. Compliance Device,
        /// 2. Warning device,
        /// 3.Non-Compliance device</param>
        /// <param name="Remidiate"> if remidiate true device list with Remediate button else "user remidiate is not initiated". 
        /// </param>
        /// <returns></returns>
        public IList<PrinterViewModel> GetPasswordPWPrinterList(int PageNo, int Pagesize, int PolicyId, int ComplianceID, bool Remidiate)
        {
            return deviceHealthDB.GetComplianceTypePWPrinterList(PageNo, Pagesize, PolicyId, ComplianceID, StringLocalizer.getLanguageID(), Remidiate);
        }
        /// <summary>
        /// Firmware policy device list for detailed report modal
        /// </summary>
        /// <param name="PolicyId">policy ID</param>
        /// <param name="InCompliance">If InComplaince we download the detailed report for Compliance device,
        /// If  false for warning device and NotInComplaince for non compiance device</param>
        /// <param name="filters"> filter name with value</param>
        /// <returns></returns>
        public IList<Printer> GetFirmWareDetailResultList(int PolicyId, bool InCompliance, DashboardFilters filters)
        {
            return deviceHealthDB.GetDetailedFirmwareCompliencePolicy(PolicyId, InCompliance, filters);

        }
        /// <summary>
        /// Firmware policy device list by printer model for detailed report modal
        /// </summary>
        /// <param name="PrinterModelName">printer model name</param>
        /// <param name="InCompliance">If InComplaince we download the detailed report for Compliance device,
        /// If  false for warning device and NotInComplaince for non compiance device</param>
        /// <returns></returns>
        public IList<Printer> GetFirmWareDetailResultListByModel(string PrinterModelName, Boolean InCompliance)
        {
            return deviceHealthDB.GetDetailedFirmwareComplienceByModel(PrinterModelName, InCompliance);

        }
        /// <summary>
        /// Password policy device list for detailed report modal
        /// </summary>
        /// <param name="PolicyId">policy id</param>
        /// <param name="ComplianceID">Compliance Id </param>
        /// <returns></returns>
        public IList<PWPrinterDetails> GetPasswordDetailResultList(int PolicyId, int ComplianceID)
        {
            return deviceHealthDB.GetDetailedPasswordCompliencePolicy(PolicyId, ComplianceID);
        }
        /// <summary>
        /// Configuration policy device list for detailed report modal
        /// </summary>
        /// <param name="ValueFilter">Detailed page popup from landingpage(OverallChart(policy), Printer model and PolicyTrend chart) or from detailedpage(Complicance Chart & Compliance Trend)
        /// -If DrildownFromLandingPage true 
        /// ("id=BasePolicy_Global_BasePolicy_principal_policy'type:0"). 
        /// -If DrildownFromLandingPage false 
        /// ("id=2 BasePolicy_Global'type:1")</param>
        /// <param name="TypeFilter">Filter for compliance type. example(InCompliance = "inCompliance", NotInCompliance = "notInCompliance")</param>
        /// <returns></returns>
        public IList<ComplianceProgress> GetComplianceProgressChartList(string ValueFilter, string TypeFilter)
        {
            return deviceHealthDB.GetComplianceProgressChartList(ValueFilter, TypeFilter);
        }
        /// <summary>
        /// Policy compliance data for the drill down graph
        /// </summary>
        /// <param name="unitfilter">based On Unit either percentage or numbers compliance trend count will be fetched</param>
        /// <param name="PolicyId">policy id</param>
        /// <returns></returns>
        public IList<ComplianceProgress> GetPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitfilter, int PolicyId, ChartType ChartType, DashboardFilters GroupFilter, bool IsDetailedPage)
        {
            return deviceHealthDB.GetPolicyComplianceDataForDillDownGraph(unitfilter, PolicyId, ChartType, GroupFilter, IsDetailedPage);
        }

        /// <summary>
        /// Request the compliance status based on printer model name.
        /// </summary>
        /// <returns>compliant, warning, non-compliant devices for each enabled policy type</returns>
        public IList<PolicyComplianceStatistics> GetComplianceByPrinterModelname(ChartType ChartType, string printermodelname, DashboardFilters filters)
        {
            return deviceHealthDB.GetComplianceByPrinterModelname(ChartType, printermodelname, filters);
        }

        /// <summary>
        /// Request the Cerification compliance status based on Printer modelname.
        /// </summary>
        /// <returns></returns>
        public IList<CertificatePolicyStatistics> GetCerificateComplianceByPrinterModelname(string PrinterModelName, DashboardFilters filters)
        {
            return deviceHealthDB.GetCerificateComplianceByPrinterModelname(PrinterModelName, filters);
        }

        /// <summary>
        /// EnforcePolicy to reinitiate the enforcement in case the enforcement got failed for printer.  
        /// This button Operation will mark the printers back to buffer table then Printer monitor 
        /// Scanner service will take over and inittiate policy enforcement
        /// </summary>
        /// <param name="PolicyId">policyId for which Enforce pollicy button is pressed</param>
        /// <param name="PrinterIds">user selected PrinterIds from the detailed report modal for Enforce Pollicy operation</param>
        /// <returns></returns>
        public Boolean EnforcePolicy(int PolicyId, int[] PrinterIds)
        {
            Boolean status = false;
            // The enforcement service is triggered only when the printers were marked
            // successfully; a failed update returns false without notifying the service.
            if (deviceHealthDB.UpdateEnforcePolicyPrinters(PolicyId, PrinterIds))
            {
                LibCommonServiceProvider.Instance.EnforcePolicy(PolicyId);
                status = true;
            }
            return status;
        }
        /// <summary>
        /// This Enforce remidiate pollicy button is available only for password policy where users can Enforce pollicy 
        /// on the printer/device and can remediate a device
        /// </summary>
        /// <param name="policyId">policy Id</param>
        /// <param name="printerIds">printerlist or printer Id</param>
        /// <param name="buttonIds">PolicyButtons type : 
        /// 1. Enforce pollicy as_policy_enforce_
        /// 2. Enforce Remidiate pollicy _policy_remidiation_
        /// </param>
        public void EnforcePasswordPolicy(int policyId, int[] printerIds, PasswordEnums.PolicyButtons buttonIds)
        {
            // printerIds is not passed on; only the policy ID and the numeric button value reach
            // the service.
            LibCommonServiceProvider.EnforcePasswordPolicy(policyId, Convert.ToInt32(buttonIds));
        }
        /// <summary>
        /// Estimates on how much time the Enforce policy will take to complete (Essentially this function is used only for firmware policy enforcement)
        /// </summary>
        /// <param name="policyId">firmware policy id</param>
        /// <param name="complianceType">firmware policy type if the firmware is from CDMServer or buffer</param>
        /// <returns></returns>
        public IList<Printer> GetDetailedFirmwareComplianceProgressList(int policyId, int complianceType)
        {
            return deviceHealthDB.GetDetailedFirmwareComplianceProgressList(policyId, complianceType);
        }

        /// <summary>
        /// Get SchedulerTask List
        /// </summary>
        public IList<SchedulerTask> GetScheduledTasks()
        {
            IList<SchedulerTask> _schedulerTaskList = new List<SchedulerTask>();
            _schedulerTaskList = deviceHealthDB.GetScheduledTasks();
            int index = 0;
            bool authorised = false;
            // Authorization is checked once per call and the same value is copied to every task.
            authorised = CheckIsAuthorized();
            foreach (SchedulerTask task in _schedulerTaskList)
            {
                // index is the position of the task in the returned list, counted from 0.
                task.EstimatedTime = 0;
                task.StartTimeString = task.Start.ToString();
                task.IsAuthorized = authorised;
                task.index = index;
                // FirmwareEndSpan is used for every owner type, not only firmware. An owner ID
                // that no branch below handles keeps a zero span, so End equals Start and the
                // estimate is 15.
                TimeSpan FirmwareEndSpan = TimeSpan.Zero;
                //Compliance tasks
                if (task.OwnerID == 1)
                {
                    task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 2).ToString();
                    // Uses the scheduled window when the end time is after the start; otherwise,
                    // including equal times, it falls back to the configured policy duration in
                    // minutes.
                    if (task.ScheduleEndTime > task.ScheduleStartTime)
                        FirmwareEndSpan = task.ScheduleEndTime.Subtract(task.ScheduleStartTime);
                    else FirmwareEndSpan = TimeSpan.FromMinutes(m_gs.gs_configurationPolicyDuration);

                    // For base policies, only the first word of the title is a resource key and is
                    // localized; the rest after the first space is kept verbatim. For example, a
                    // key followed by " 2" becomes the localized text followed by " 2".
                    if (!string.IsNullOrEmpty(task.Title) && task.Title.Contains(" ") && task.IsBasePolicy == 1)
                    {
                        String param1 = task.Title.Substring(0, task.Title.IndexOf(' '));
                        String param2 = task.Title.Substring(task.Title.IndexOf(' ') + 1);
                        task.Title = StringLocalizer.getString(param1) + " " + param2;
                    }
                    else
                    {
                        task.Title = task.IsBasePolicy == 1 ? StringLocalizer.getString(task.Title) : task.Title;
                    }
                }
                else if (task.OwnerID == 2)
                {
                    if (task.EventID == 0) // Firmware monitoring
                    {
                        task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 5).ToString();
                        // The IntervalType values assigned here are later mapped by
                        // getSchedulerRecurrenceRule and localized through IntervalEnum, so they
                        // must stay valid IntervalEnum values.
                        task.IntervalType = 4;
                        FirmwareEndSpan = TimeSpan.FromMinutes(m_gs.gs_firmwareMonitorDuration);
                    }
                    else //Firmware upgrade
                    {
                        // This is the default upgrade span, used when the file size or the
                        // transfer rate is not positive.
                        FirmwareEndSpan = TimeSpan.FromMinutes(15);

                        if (task.EventID == 1)
                        {
                            task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 6).ToString();
                            task.IntervalType = 1;
                        }
                        else
                        {
                            task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 4).ToString();
                            task.IntervalType = 4;
                        }

                        //Get Firmware File size
                        double FileSizeMb = deviceHealthDB.GetScheduledTaskFUFileSize(task.TaskID);
                        if (FileSizeMb > 0)
                        {
                            // User formula to convert from bytes to Mbits
                            FileSizeMb = (FileSizeMb * 8) / 1000000;
                        }
                        //Get period, need convert it to minutes
                        double Seconds = m_gs.gs_FirmwareFileTransferRate;
                        if ((Seconds > 0) && (FileSizeMb > 0))
                        {
                            // FileSizeMb is in megabits here and the transfer rate is divided in
                            // per second, so for example 80 Mbit at 2 per second gives 40 seconds,
                            // which is 0.67 minutes. The later rounding then lifts that estimate
                            // to the 15 minute floor.
                            FirmwareEndSpan = TimeSpan.FromMinutes(((FileSizeMb / Seconds) / 60));
                        }
                    }
                }
                //PasswordDeployment tasks
                if (task.OwnerID == 3)
                {
                    if (task.EventID == 1)
                    {
                        task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 1).ToString();
                    }
                    else
                    {
                        task.ScheduleType = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledType), 7).ToString();
                    }
                    if (task.ScheduleEndTime > task.ScheduleStartTime)
                        FirmwareEndSpan = task.ScheduleEndTime.Subtract(task.ScheduleStartTime);
                    else FirmwareEndSpan = TimeSpan.FromMinutes(m_gs.gs_PasswordManagementPolicyDuration);

                    // For password tasks the stored IntervalType acts only as a flag: 0 maps to 4
                    // and any other value maps to 1.
                    if (task.IntervalType == 0)
                    {
                        task.IntervalType = 4;
                    }
                    else
                    {
                        task.IntervalType = 1;
                    }
                }

                // End is derived from Start plus the span before rounding, so the calendar block
                // and EstimatedTime can differ; for example, a 7 minute span ends 7 minutes after
                // Start but is estimated as 15.
                task.End = task.Start.AddMinutes(FirmwareEndSpan.TotalMinutes);
                int multiple = 15;
                // Rounds the span to the nearest multiple of 15 minutes; Math.Round uses banker's
                // rounding, so 22.5 minutes gives 1.5, which rounds to 2, giving 30, while 7.5
                // minutes gives 0.5, which rounds to 0 and is then raised to 15 below.
                int CalculatedMinutes = (int)Math.Round(FirmwareEndSpan.TotalMinutes / multiple) * multiple;
                // Firmware monitoring tasks report the configured monitor duration unrounded and
                // without the 15 minute minimum. All other tasks get the rounded value, with a
                // floor of 15.
                if (task.OwnerID == 2 && task.EventID == 0)
                {
                    task.EstimatedTime = m_gs.gs_firmwareMonitorDuration;
                }
                else
                {
                    // Add esimated time to complete each task
                    if (CalculatedMinutes < multiple)
                    {
                        CalculatedMinutes = multiple;
                    }
                    task.EstimatedTime = CalculatedMinutes;
                }

                //Localize enums of IntervalType and ScheduleTaskType. Formatting.
                task.IntervalTypeLocalized = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(IntervalEnum), task.IntervalType).ToString();
                task.ScheduledTaskTypeLocalized = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ScheduledTaskType), task.OwnerID).ToString();

                task.EventName = task.DefaultPolicyType == 1 ? StringLocalizer.getString(task.Title) : task.Title;
                // Title is rewritten after EventName has read it, so EventName keeps the title
                // without the interval suffix. Swapping these two lines would put the suffix into
                // EventName.
                task.Title = task.DefaultPolicyType == 1 ? StringLocalizer.getString(task.Title) : task.Title + "(" + task.IntervalTypeLocalized + ")";
                task.RecurrenceRule = getSchedulerRecurrenceRule(task.IntervalType, task.Interval);
                task.EndTimeString = task.End.ToString();
                // The returned TaskID is the owner ID followed by the stored ID as digits, for
                // example owner 2 and task 37 give 237, so ids from different owners do not
                // collide on the calendar. A long concatenation can overflow Int32 and make
                // Convert.ToInt32 throw.
                task.TaskID = Convert.ToInt32(task.OwnerID.ToString() + task.TaskID.ToString());
                index++;
            }
            return _schedulerTaskList;
        }

        /// <summary>
        /// Builds a recurrence rule string. Interval types other than daily, hourly and weekly get
        /// no FREQ part, so the result is only ";INTERVAL =n", for example ";INTERVAL =3".
        /// </summary>
        public string getSchedulerRecurrenceRule(int intervaltype, int interval)
        {
            String rule = String.Empty;
            switch ((IntervalEnum)intervaltype)
            {
                case IntervalEnum.daily:
                    rule = "FREQ = DAILY";
                    break;
                case IntervalEnum.hourly:
                    rule = "FREQ = HOURLY";
                    break;
                case IntervalEnum.weekly:
                    rule = "FREQ = WEEKLY";
                    break;
            }
            rule += ";INTERVAL =" + interval;

            return rule;
        }

        /// <summary>
        /// Returns true only for admin, csr and ccc user types; every other type is not authorized.
        /// </summary>
        public bool CheckIsAuthorized()
        {
            bool result = true;
            CWWUserType awwUsertype = Common.GetCurrentUserType(LanguageDictionary.getInstance(m_gs), StringLocalizer.getLanguageID());
            if (awwUsertype != CWWUserType.admin && awwUsertype != CWWUserType.csr && awwUsertype != CWWUserType.ccc)
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// List of status (ready, serviceneeded, attention...) as count used Overall status section of Landing page
        /// </summary>
        /// <returns>list of status (ready, serviceneeded, attention,...)</returns>
        public IList<PrinterStatus> GetOverallPrinterStatusList_Count(DashboardFilters filters)
        {
            return deviceHealthDB.GetOverallPrinterStatusList_Count(filters);
        }
        /// <summary>
        /// List of status (ready, serviceneeded, attention...) as PercentageUsed Overall status section of Landing page
        /// </summary>
        /// <returns>list of status (ready, serviceneeded, attention,...)</returns>
        public IList<PrinterStatus> GetOverallPrinterStatusList_Percentage(DashboardFilters filters)
        {
            IList<PrinterStatus> printerStatusList = new List<PrinterStatus>();
            return deviceHealthDB.GetOverallPrinterStatusList_Percentage(filters);
        }

        #region SIEM
        public StringReader GetDashbordSIEM(ReportDownload model)
        {

            DataTable result = deviceHealthDB.GetDashbordSIEM();

            Obrefen.CWW.CWWLib.SecurityPolicyManager objSep = new Obrefen.CWW.CWWLib.SecurityPolicyManager();
            // SiemFormat 1 selects SEF output and every other value selects CEF.
            if (model.SiemFormat == 1)
            {
                return objSep.ConvertDataTableToSEF(result);
            }
            else
            {
                return objSep.ConvertDataTableToCEF(result);
            }

        }
        #endregion

        /// <summary>
        /// Get all Certificate policies and its complaince status   
        /// for Compliance Dashboard > Certificate Policy Widget
        /// </summary>
        /// <param name="filters">Request filters including paging and filtering options</param>
        /// <returns>Certificate Policy  statisticss</returns>
        public IList<CertificatePolicyStatistics> GetCertificatePolicyStatistics(DashboardFilters filters, ChartDimensionUnit chartDimensionUnit)
        {
            return deviceHealthDB.GetCertificateComplianceByPolicy(filters, chartDimensionUnit);
        }

        /// <summary>
        /// Get different Policy certificate Compliance data for different graphs(Detailed report modal and botoom spliter chart)
        /// of Compliance Dashbord --> certificate
        /// </summary>
        /// <param name="unitfilter">based On Unit either percentage or count</param>
        /// <param name="PolicyId">policy id</param>
        /// <param name="ChartType">for which widget</param>
        /// <param name="GroupFilter">for custom policy</param>
        /// <param name="IsDetailedPage">1-downloading from detailed page graph, 0 - downloading for bottom spliter chart</param>
        /// <returns>list</returns>
        public IList<CertificatePolicyStatistics> GetCertPolicyComplianceDataForDillDownGraph(ChartDimensionUnit unitfilter, int PolicyId, ChartType ChartType, DashboardFilters GroupFilter, bool IsDetailedPage)
        {
            return deviceHealthDB.GetCertPolicyComplianceDataForDillDownGraph(unitfilter, PolicyId, ChartType, GroupFilter, IsDetailedPage);
        }
    }
}
