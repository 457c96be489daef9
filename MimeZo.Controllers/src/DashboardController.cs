using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Logging;
using MimeZo.Models;
using Kendo.Mvc.Extensions;
using MimeZo.Internationalization;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using System.Collections;
using System.IO;

using MimeZo.Controllers.Filters;
using GroupIDType = MimeZo.Models.GroupIDType;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Users,CWW Customer Report User")]
    public class DashboardController : DMBaseController
    {
        private IDeviceHealth iDeviceHealth;
        /// <summary>
        /// Constructor 
        /// Object of all the managers are invoked
        /// </summary>
        /// 
        public DashboardController()
            : base()
        {
            // The health manager is created directly here, one per controller instance, and all
            // chart data comes through it.
            iDeviceHealth = new DeviceHealthManager();

            ViewBag.MenuEnum = "SDE_DASHBOARDS";

        }

        public ActionResult DeviceHealth()
        {
            // HighlightField carries the localized menu label for the target view to highlight; it
            // is consumed on the next read.
            TempData["HighlightField"] = StringLocalizer.getString("SDE_COMPLIANCE_SUMMARY", 0);
            return View("../../Dashboard/DeviceHealth");
        }

        public ActionResult PasswordCompliance()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_PASSWORD_COMPLIANCE", 0);
            return View("../../Dashboard/PasswordCompliance");
        }

        public ActionResult FirmwareCompliance()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_FIRMWARE_COMPLIANCE", 0);
            return View("../../Dashboard/FirmwareCompliance");
        }
		
        public ActionResult ConfigCompliance()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_CONFIGURATION_COMPLIANCE", 0);
            return View("../../Dashboard/ConfigCompliance");
        }
        
        public ActionResult SecurityMonitoring()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_MONITORING", 0);
            return View("../../Dashboard/McAfeeSecurityMonitoring/SecurityMonitoring");
        }

        public ActionResult CertificateCompliance()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_CERTIFICATE_COMPLIANCE", 0);
            return View("../../Dashboard/SecurityCertificate/CertificateCompliance");
        }

        public ActionResult PrinterStatus()
        {
            return View("../../Dashboard/PrinterStatus");
        }

        public ActionResult McAfeeSecurity()
        {
            return View("../../Dashboard/McAfeeSecurityMonitoring/McAfeeSecurity");
        }

        public ActionResult AuditLogSecurity()
        {
            return View("../../Dashboard/McAfeeSecurityMonitoring/AuditLogSecurity");
        }

        /// <summary>
        /// Get Operation
        /// To List the Policy Compliance result based on chart type selection Configset/Firmware/Password
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="Filter">The filter paramete to get either percentage /count of Policies</param>
        /// <returns>Json Object</returns>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Users,CWW Customer Report User")]
        public ActionResult GetComplianceByPolicyChartData([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter)
        {
            HttpCookie unitFiltercookie = Request.Cookies["unitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["groupFiltercookie"];

            // The per-chart cookies replace the shared ones outright. If the per-chart cookie is
            // missing, the variable becomes null and the posted value is used; the shared cookie
            // is not used as a fallback. All keeps the shared unitFiltercookie and
            // groupFiltercookie.
            if (chartType == ChartType.ConfigSet)
            {
                unitFiltercookie = Request.Cookies["CCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["CCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Firmware)
            {
                unitFiltercookie = Request.Cookies["FCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["FCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Password)
            {
                unitFiltercookie = Request.Cookies["PSunitFiltercookie"];
                groupFiltercookie = Request.Cookies["PSgroupFiltercookie"];
            }

            // The cookie value wins over the posted unitFilter. Enum.Parse accepts either a member
            // name or its number, but it throws ArgumentException for any text that is not a
            // ChartDimensionUnit member. That includes the empty value written when validation
            // rejected the input.
            if (unitFiltercookie != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), unitFiltercookie.Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            // An empty group cookie leaves the posted groupFilter in place, so clearing the cookie
            // does not clear the filter.
            if (groupFiltercookie != null && !string.IsNullOrEmpty(Convert.ToString(groupFiltercookie.Value)))
                groupFilter = Convert.ToString(groupFiltercookie.Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter);

            if (unitFilter == ChartDimensionUnit.Count)
            {
                return Json(iDeviceHealth.GetComplianceByPolicy_Count(chartType, filter));
            }
            else if (unitFilter == ChartDimensionUnit.Percentage)
            {
                return Json(iDeviceHealth.GetComplianceByPolicy_Percentage(chartType, filter));
            }
            else
            {
                return Json(iDeviceHealth.GetComplianceByPolicy_Count(chartType, filter));
            }
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceByPrinterModelChartData([DataSourceRequest] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter)
        {
            HttpCookie unitFiltercookie = Request.Cookies["unitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["groupFiltercookie"];
            HttpCookie certAuthoritycookie = Request.Cookies["certAuthcookie"];

            // Certificate also swaps in its own certificate-authority cookie. That cookie's value
            // is copied to CAFilter below only when the cookie exists.
            if (chartType == ChartType.ConfigSet)
            {
                unitFiltercookie = Request.Cookies["CCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["CCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Firmware)
            {
                unitFiltercookie = Request.Cookies["FCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["FCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Password)
            {
                unitFiltercookie = Request.Cookies["PSunitFiltercookie"];
                groupFiltercookie = Request.Cookies["PSgroupFiltercookie"];
            }
            else if (chartType == ChartType.Certificate)
            {
                unitFiltercookie = Request.Cookies["SCCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["SCCgroupFiltercookie"];
                certAuthoritycookie = Request.Cookies["SCCCertAuthoritycookie"];
            }

            if (unitFiltercookie != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), unitFiltercookie.Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            if (groupFiltercookie != null && !string.IsNullOrEmpty(Convert.ToString(groupFiltercookie.Value)))
                groupFilter = Convert.ToString(groupFiltercookie.Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter);
            // CAFilter is set after construction because the two-argument DashboardFilters
            // constructor takes no certificate-authority value.
            if (certAuthoritycookie != null)
                filter.CAFilter = certAuthoritycookie.Value;
            if (unitFilter == ChartDimensionUnit.Count)
            {
                return Json(iDeviceHealth.GetComplianceByPrinterModelPolicy_Count(chartType, filter));
            }
            else if (unitFilter == ChartDimensionUnit.Percentage)
            {
                return Json(iDeviceHealth.GetComplianceByPrinterModelPolicy_Percentage(chartType, filter));
            }
            else
            {
                return Json(iDeviceHealth.GetComplianceByPrinterModelPolicy_Count(chartType, filter));
            }
        }

        [HttpPost()]
        public ActionResult GetLastRemdResultsChartData(string ValueFilter, string TypeFilter)
        {
            if (ValueFilter == "All" && TypeFilter == "ConfigSet")
            {
                return Json(iDeviceHealth.GetLastRemdResultsChartData_ConfigSet(false));
            }
            else if (ValueFilter == "Error" && TypeFilter == "ConfigSet")
            {
                return Json(iDeviceHealth.GetLastRemdResultsChartData_ConfigSet(true));
            }
            else if (ValueFilter == "All" && TypeFilter == "Firmware")
            {
                return Json(iDeviceHealth.GetLastRemdResultsChartData_Firmware(false));
            }
            else if (ValueFilter == "Error" && TypeFilter == "Firmware")
            {
                return Json(iDeviceHealth.GetLastRemdResultsChartData_Firmware(true));
            }
            else
            {
                return Json(iDeviceHealth.GetLastRemdResultsChartData_ConfigSet(false));
            }
        }

        /// <summary>
        /// Get Operation
        /// To List the Policy Compliance for Last Remediation based on chart type Configset/Firmware/Password as filter selection
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="ValueFilter">The filter paramete To represent Active/Quarntined/Error/All</param> 
        /// <returns>Json Object</returns>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult SecurityPolicy_GetComplianceCombined([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, string ValueFilter, string groupFilter)
        {
            // This endpoint reads only the shared unit cookie. The unit is passed as its name
            // string rather than as the enum.
            if (Request.Cookies["unitFiltercookie"] != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["unitFiltercookie"].Value) == ChartDimensionUnit.Count)
                    ValueFilter = Convert.ToString(ChartDimensionUnit.Count);
                else
                    ValueFilter = Convert.ToString(ChartDimensionUnit.Percentage);

            DashboardFilters filter = new DashboardFilters(ValueFilter, groupFilter);
            IList<McafeeSecurityCompliance> list = iDeviceHealth.SecurityPolicy_GetComplianceCombined(filter);

            // The DataSourceResult is computed, but the unfiltered list is returned, so dsRequest
            // paging and sorting do not reach the client.
            DataSourceResult result = list.ToDataSourceResult(dsRequest);

            return Json(list);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetMcafeeSecurityCompliance([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, string ValueFilter, string groupfilter, bool IsSummary)
        {
            IList<McafeeSecurityCompliance> list = new List<McafeeSecurityCompliance>();
            DashboardFilters filter = new DashboardFilters(ValueFilter, groupfilter);
            list = iDeviceHealth.McAfeeSecurity_GetCompliance(filter);

            DataSourceResult result = list.ToDataSourceResult(dsRequest);

            return Json(list);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetSecurityAuditCompliance([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, string ValueFilter, string groupfilter, bool IsSummary)
        {
            IList<AuditCompliance> list = new List<AuditCompliance>();
            DashboardFilters filter = new DashboardFilters(ValueFilter, groupfilter);
            list = iDeviceHealth.GetSecurityAuditCompliance(filter);

            DataSourceResult result = list.ToDataSourceResult(dsRequest);

            return Json(list);
        }

        public ActionResult GetMcaFeeDetailOverallResultList(string complianceType)
        {
            // This stores complianceType for GetDeviceDetailedView, which reads it with Peek so it
            // survives more than one later request.
            TempData["complianceType"] = complianceType;
            if (complianceType == Convert.ToString(McafeeSecurityStatus.SecurityEventDetected))
            {
                // Here we are only fetching last event details for 'Security Event Detected' status selection
                ISecurityEvent SecurityEventManager = new SecurityEventManager();
                McafeeSecurityLastEvent LastEvent = new McafeeSecurityLastEvent();
                // GetMcafeeSecurityLastEvent must return an object, because LastEventDate is read
                // from it directly.
                LastEvent = SecurityEventManager.GetMcafeeSecurityLastEvent();
                ViewBag.LastRunDate = LastEvent.LastEventDate.ToString();
                ViewBag.SecurityEvent = StringLocalizer.getString("SDE_SECURITY_EVENT_DETECTED", 0);//"Security Event Detected";
            }
            else
            {
                ViewBag.SecurityEvent = StringLocalizer.getString("SDE_NO_EVENTS", 0);
            }
            return PartialView("../../Dashboard/McAfeeSecurityMonitoring/_McaFeeDetailView");
        }

        /// <summary>
        /// HttpPost Operation
        /// To List the Printer details based on chart type Configset/Firmware/Password and on the unit selection percentage/count
        /// </summary>
        /// <param name="complianceType">with value Percentage/Count</param>
        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceDetailsByPolicy(string complianceType, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter)
        {
            DashboardFilters filter = new DashboardFilters(ChartDimensionUnit.Count, groupFilter);
            IList<PolicyComplianceStatistics> results = iDeviceHealth.GetComplianceByPolicy_Count(chartType, filter);

            // RemoveAt shifts the later items down one place. The i-- makes the loop revisit the
            // same index, so the item that moved into it is not skipped. For example, in [5, 0, 0,
            // 3] filtered on a zero count, both zeros are removed and 3 is still examined.
            for (int i = 0; i < results.Count; i++)
            {
                // complianceType arrives HTML-encoded from the chart label and is decoded before
                // it is compared. The comparison is against localized strings, so the client must
                // send the label in the same language as the server's StringLocalizer.
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_COMPLIANCE_WARNING", 0))
                {
                    // ComplianceDevice is reused as the single count the client displays. Each
                    // branch copies the count for the chosen status into it, and rows whose count
                    // is below 1 are dropped.
                    results[i].ComplianceDevice = results[i].ComplianceWarningDevice;
                    if (results[i].ComplianceWarningDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_COMPLIANCE_ERROR", 0))
                {
                    results[i].ComplianceDevice = results[i].NonComplianceDevice;
                    if (results[i].NonComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_IN_COMPLIANCE", 0))
                {
                    results[i].ComplianceDevice = results[i].ComplianceDevice;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NEWLY_COMPLIANT", 0))
                {
                    results[i].ComplianceDevice = results[i].NewlyCompliant;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NOT_SUPPORTED", 0))
                {
                    results[i].ComplianceDevice = results[i].PropertyValueNotSupported;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }

            }

            return Json(results);
        }
        /// <summary>
        /// HttpPost Operation
        /// To List the Printer details based on chart type Configset/Firmware/Password and on the unit selection percentage/count
        /// </summary>
        /// <param name="complianceType">with value Percentage/Count</param>
        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceDetailsByPolicyCertificate(string complianceType, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter, string cafilter)
        {
            DashboardFilters filter = new DashboardFilters(ChartDimensionUnit.Count, groupFilter, cafilter, "");
            IList<CertificatePolicyStatistics> results = iDeviceHealth.GetPolicybyStatus(filter);

            // This follows the same remove-and-step-back rule as the policy loop. The certificate
            // statuses map to AttentionNeeded, notsupported and Secured.
            for (int i = 0; i < results.Count; i++)
            {
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_ATTENTION_NEEDED", 0))
                {
                    results[i].ComplianceDevice = results[i].AttentionNeeded;
                    if (results[i].AttentionNeeded < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NOT_SUPPORTED", 0))
                {
                    results[i].ComplianceDevice = results[i].notsupported;
                    if (results[i].notsupported < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_SECURED", 0))
                {
                    results[i].ComplianceDevice = results[i].Secured;
                    if (results[i].Secured < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }

            }

            return Json(results);
        }
        /// <summary>
        /// Http Post Operation
        /// To List the overall  Policy Compliance result based on chart type Configset/Firmware/Password as filter selection
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="Filter">The filter paramete To represent Percentage/Count</param>
        /// <param name="chartType">The filter parameter for Config Set/Firmware/Password</param> 
        [HttpPost()]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Users,CWW Customer Report User")]
        public ActionResult GetOverallComplianceChartData([DataSourceRequest][Bind(Include = "All,ConfigSet,Firmware,Password")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter, string caFilter = "", bool IsSummary = false)
        {
            IList<ChartStatus> results = new List<ChartStatus>();
            IList<OverallCompStatChartDict> dictionaryList = new List<OverallCompStatChartDict>();
            HttpCookie unitFiltercookie = Request.Cookies["unitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["groupFiltercookie"];
            HttpCookie caFiltercookie = Request.Cookies["SCCcaFiltercookie"];

            // Summary requests always read the shared cookies, whatever the chart type. Only
            // detail pages use the per-chart cookies.
            if (!IsSummary)
            {
                if (chartType == ChartType.ConfigSet)
                {
                    unitFiltercookie = Request.Cookies["CCunitFiltercookie"];
                    groupFiltercookie = Request.Cookies["CCgroupFiltercookie"];
                }
                else if (chartType == ChartType.Firmware)
                {
                    unitFiltercookie = Request.Cookies["FCunitFiltercookie"];
                    groupFiltercookie = Request.Cookies["FCgroupFiltercookie"];
                }
                else if (chartType == ChartType.Password)
                {
                    unitFiltercookie = Request.Cookies["PSunitFiltercookie"];
                    groupFiltercookie = Request.Cookies["PSgroupFiltercookie"];
                }
                else if (chartType == ChartType.Certificate)
                {
                    unitFiltercookie = Request.Cookies["SCCunitFiltercookie"];
                    groupFiltercookie = Request.Cookies["SCCgroupFiltercookie"];
                }
            }

            if (unitFiltercookie != null)
                unitFilter = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), unitFiltercookie.Value) == ChartDimensionUnit.Count ? ChartDimensionUnit.Count : ChartDimensionUnit.Percentage;

            if (groupFiltercookie != null && !string.IsNullOrEmpty(Convert.ToString(groupFiltercookie.Value)))
                groupFilter = Convert.ToString(groupFiltercookie.Value);

            // SCCcaFiltercookie overrides the caFilter argument even when its value is empty.
            if (caFiltercookie != null)
                caFilter = Convert.ToString(caFiltercookie.Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter);
            filter.CAFilter = caFilter;
            // Certificate data comes from its own query. The other types arrive as a list of
            // OverallCompStatChartDict, one per policy kind.
            if (chartType == ChartType.Certificate)
            {
                results = iDeviceHealth.GetCertificateComplianceChartData(filter);
            }
            else
            {
                dictionaryList = iDeviceHealth.GetOverallChartStatusList(chartType, filter);
                switch (chartType)
                {
                    case ChartType.Firmware:
                        // Firmware's third status entry is removed before display, so the firmware
                        // status list must hold at least three entries.
                        results = dictionaryList[0].ChartStatusList;
                        results.RemoveAt(2);
                        break;
                    case ChartType.ConfigSet:
                    case ChartType.Password:
                        results = dictionaryList[0].ChartStatusList;
                        break;
                    case ChartType.All:
                        // All joins the first three dictionary entries in the order the manager
                        // returns them. Fewer than three entries throws
                        // ArgumentOutOfRangeException.
                        results = dictionaryList[0].ChartStatusList;
                        ((List<ChartStatus>)results).AddRange(dictionaryList[1].ChartStatusList);
                        ((List<ChartStatus>)results).AddRange(dictionaryList[2].ChartStatusList);
                        break;
                }
            }
            // The Kendo-shaped result is built but not sent; the raw list is what the chart
            // receives.
            DataSourceResult result1 = results.ToDataSourceResult(dsRequest);
            return Json(results);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateComplianceChartData([DataSourceRequest][Bind(Include = "Certificate")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, string groupFilter, string caFilter, bool IsSummary = false)
        {
            IList<ChartStatus> results = new List<ChartStatus>();
            // This reads the shared unit and group cookies rather than the SCC ones. The caFilter
            // argument is never overridden here.
            if (Request.Cookies["unitFiltercookie"] != null)
                unitFilter = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["unitFiltercookie"].Value) == ChartDimensionUnit.Count ? ChartDimensionUnit.Count : ChartDimensionUnit.Percentage;

            if (Request.Cookies["groupFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["groupFiltercookie"].Value)))
                groupFilter = Convert.ToString(Request.Cookies["groupFiltercookie"].Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter, caFilter, "Certificate");
            results = iDeviceHealth.GetCertificateComplianceChartData(filter);


            DataSourceResult result1 = results.ToDataSourceResult(dsRequest);
            return Json(results);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateComplianceChartDataByModel([DataSourceRequest][Bind(Include = "Certificate")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password,Certificate")] ChartType chartType, string groupFilter, string caFilter)
        {
            IList<ChartStatus> results = new List<ChartStatus>();

            // The by-model certificate chart reads only the SCC cookies. An empty CA cookie leaves
            // the posted caFilter in place.
            if (Request.Cookies["SCCunitFiltercookie"] != null)
                unitFilter = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["SCCunitFiltercookie"].Value) == ChartDimensionUnit.Count ? ChartDimensionUnit.Count : ChartDimensionUnit.Percentage;

            if (Request.Cookies["SCCgroupFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value)))
                groupFilter = Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value);

            if (Request.Cookies["SCCcaFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["SCCcaFiltercookie"].Value)))
                caFilter = Convert.ToString(Request.Cookies["SCCcaFiltercookie"].Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter, caFilter, "Certificate");
            return Json(iDeviceHealth.GetCertificateComplianceChartDataByModel(filter));
        }
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceByPrinterModelname([Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string PrinterModelName, string complianceType, string GroupFilter)
        {
            DashboardFilters filter = new DashboardFilters(ChartDimensionUnit.Count, GroupFilter);
            IList<PolicyComplianceStatistics> results = iDeviceHealth.GetComplianceByPrinterModelname(chartType, PrinterModelName, filter);

            // This is the same status-to-count mapping as GetComplianceDetailsByPolicy, limited to
            // a single printer model.
            for (int i = 0; i < results.Count; i++)
            {
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_COMPLIANCE_WARNING", 0))
                {
                    results[i].ComplianceDevice = results[i].ComplianceWarningDevice;
                    if (results[i].ComplianceWarningDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_COMPLIANCE_ERROR", 0))
                {
                    results[i].ComplianceDevice = results[i].NonComplianceDevice;
                    if (results[i].NonComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_IN_COMPLIANCE", 0))
                {
                    results[i].ComplianceDevice = results[i].ComplianceDevice;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NEWLY_COMPLIANT", 0))
                {
                    results[i].ComplianceDevice = results[i].NewlyCompliant;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NOT_SUPPORTED", 0))
                {
                    results[i].ComplianceDevice = results[i].PropertyValueNotSupported;
                    if (results[i].ComplianceDevice < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }

            }

            return Json(results);
        }
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCerificateComplianceByPrinterModelname(string PrinterModelName, string complianceType, string GroupFilter, string cafilter)
        {
            DashboardFilters filter = new DashboardFilters(ChartDimensionUnit.Count, GroupFilter, cafilter, "");
            IList<CertificatePolicyStatistics> results = iDeviceHealth.GetCerificateComplianceByPrinterModelname(PrinterModelName, filter);

            // This is the same status mapping as GetComplianceDetailsByPolicyCertificate, limited
            // to a single printer model.
            for (int i = 0; i < results.Count; i++)
            {
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_ATTENTION_NEEDED", 0))
                {
                    results[i].ComplianceDevice = results[i].AttentionNeeded;
                    if (results[i].AttentionNeeded < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_SECURED", 0))
                {
                    results[i].ComplianceDevice = results[i].Secured;
                    if (results[i].Secured < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }
                if (Server.HtmlDecode(complianceType) == StringLocalizer.getString("SDE_NOT_SUPPORTED", 0))
                {
                    results[i].ComplianceDevice = results[i].notsupported;
                    if (results[i].notsupported < 1)
                    {
                        results.RemoveAt(i);
                        i--;
                    }
                }

            }

            return Json(results);
        }

        /// <summary>
        /// Http Post Operation
        /// For showing the results in ModalPopup of Scan test results via View Granrch.
        /// </summary>
        /// <param name="PolicyName">Filter parameter for Polocy name</param>
        /// <param name="LastRemdDate">Filter parameter for Last Run date</param>
        /// <param name="McafeeAuditFilter">Filter parameter for McAfeeAudit</param>

        public PartialViewResult ViewResultGraph(string PolicyId, string PolicyName, string EventType, string LastRun, string McafeeAuditFilter, string groupFilter)
        {
            ViewBag.PolicyId = PolicyId;
            ViewBag.SecurityEvent = PolicyName;
            ViewBag.EventType = EventType;
            ViewBag.LastRunDate = LastRun;
            ViewBag.McafeeAuditFilter = McafeeAuditFilter;
            ViewBag.GroupFilter = groupFilter;
            // 2 = For Audit Log
            if (McafeeAuditFilter == "2")
            {
                ViewBag.IsAudit = true;
            }
            else
            {
                ViewBag.IsAudit = false;
            }

            // 1 = For McAfee Audit
            if (McafeeAuditFilter == "1")
            {
                ViewBag.IsMcafee = true;
            }
            else
            {
                ViewBag.IsMcafee = false;
            }

            return PartialView("../../Dashboard/McAfeeSecurityMonitoring/_McaFeeDetailView");
        }
        /// <summary>
        /// Http Post Operation
        /// For showing the list of results in grid of Scan test results via View Granrch.
        /// </summary>
        /// <param name="dsRequest">DataSource Request</param> 
        /// <param name="PolicyId">Filter parameter for McAfeePolicyId</param>
        /// <param name="EventType">Filter parameter for Compliance type</param>
        /// <param name="McafeeAuditFilter">Filter parameter for McAfeeAudit</param> 
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetMcaFeeDetailList([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, string PolicyId, string EventType, string McafeeAuditFilter, string groupFilter)
        {
            IList<McaFeeSecurityEvent> list = new List<McaFeeSecurityEvent>();
            // A null EventType is normalised to empty before it reaches the manager.
            EventType = EventType == null ? string.Empty : EventType;

            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            ViewBag.PolicyId = PolicyId;
            // PolicyId and McafeeAuditFilter go through Convert.ToInt32. Null becomes 0, and
            // non-numeric text throws FormatException.
            DataSourceResult result = iDeviceHealth.McAfeeSecurity_GetDeviceList(EventType, filter, Convert.ToInt32(PolicyId), Convert.ToInt32(McafeeAuditFilter)).ToDataSourceResult(dsRequest);
            return Json(result);
        }
        /// <summary>
        /// HttpPost Operation
        /// To List the compliance progressin across the failed and warning device result based on chart type Configset/Firmware as filter selection
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="FailedFilter">The filter parameter for failed and warning device list</param>
        /// <param name="TypeFilter">The filter parameter for Config Set/Firmware/Password</param> 
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceProgressChartData([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, string ValueFilter, string TypeFilter)
        {
            IList<ComplianceProgress> list = iDeviceHealth.GetComplianceProgressChartList(ValueFilter, TypeFilter);
            return Json(list);
        }
        /// <summary>
        /// Http Post Operation
        /// To List the compliance progress in a  detailed graphby Policy Name.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="PolicyID">Filter to select particular policy</param>
        /// <param name="unitFilter">Filter to Percent of count</param>
        /// <param name="ChartType">Filter to select the chart Type(ConfigSet/Firmware)</param>
        /// <param name="GroupFilter">Filter to show result based on the selected Group</param> 
        /// <param name="IsDetailedPage">Filters the data for detailed chart</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetPolicyComplianceDataForDillDownGraph([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int PolicyID, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType ChartType, string GroupFilter, bool IsDetailedPage)
        {
            DashboardFilters filter = new DashboardFilters(unitFilter, GroupFilter);
            IList<ComplianceProgress> list = iDeviceHealth.GetPolicyComplianceDataForDillDownGraph(unitFilter, PolicyID, ChartType, filter, IsDetailedPage);
            return Json(list);
        }
        /// <summary>
        /// Http Post Operation
        /// To List the compliance progress in a  detailed grapg for password.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="PolicyID">Filter to select particular policy</param>
        /// <param name="unitFilter">Filter to Percent of count</param>
        /// <param name="ChartType">Filter to select the chart Type(ConfigSet/Firmware)</param>
        /// <param name="Groupfilter">Filter to show result based on the selected Group</param>
        /// <param name="IsDetailedPage">Filters the data for detailed chart</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetPwdPolicyComplianceDataForDillDownGraph([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int PolicyID, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType ChartType, string Groupfilter, bool IsDetailedPage)
        {
            DashboardFilters filter = new DashboardFilters(unitFilter, Groupfilter);
            IList<ComplianceProgress> list = iDeviceHealth.GetPolicyComplianceDataForDillDownGraph(unitFilter, PolicyID, ChartType, filter, IsDetailedPage);
            return Json(list);
        }
        /// <summary>
        /// Http Post Operation
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// The operation is to show the scheduled tasks in the grid

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetScheduledTasks([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest request)
        {
            IList<SchedulerTask> list = new List<SchedulerTask>();
            // Calendar cookies decide which owner types are hidden. A value of "0" hides that
            // type.
            var calendarFilters = GetCalendarCookies();
            IList<SchedulerTask> PolicyList = new List<SchedulerTask>();
            IList<SchedulerTask> firmwareList = new List<SchedulerTask>();
            IList<SchedulerTask> passwordList = new List<SchedulerTask>();
            list = iDeviceHealth.GetScheduledTasks();
            DataSourceResult result = list.ToDataSourceResult(request);
            // Filtering is applied only when all three calendar cookies are present. If any one is
            // missing, every task is returned unfiltered.
            if (calendarFilters != null && calendarFilters.PolicyFilter != null && calendarFilters.FirmwareFilter != null && calendarFilters.PasswordFilter != null)
            {

                // The filters chain: each step narrows the previous step's list. The order
                // therefore does not change the result, but each step must read the list from the
                // step before.
                if (calendarFilters.PolicyFilter != null && calendarFilters.PolicyFilter == "0")
                {
                    PolicyList = list.Where(x => x.OwnerID != Convert.ToInt32(ScheduledTaskType.Policy)).ToList();
                }
                else
                {
                    PolicyList = list;
                }

                if (calendarFilters.FirmwareFilter != null && calendarFilters.FirmwareFilter == "0")
                {
                    firmwareList = PolicyList.Where(x => x.OwnerID != Convert.ToInt32(ScheduledTaskType.Firmware)).ToList();
                }
                else
                {
                    firmwareList = PolicyList;
                }

                if (calendarFilters.PasswordFilter != null && calendarFilters.PasswordFilter == "0")
                {
                    passwordList = firmwareList.Where(x => x.OwnerID != Convert.ToInt32(ScheduledTaskType.Password)).ToList();
                }
                else
                {
                    passwordList = firmwareList;
                }
                result = passwordList.ToDataSourceResult(request);
            }

            return Json(result);
        }
        /// <summary>
        /// HttpPost Operation
        /// Updates the changes of properties made in the scheduledTasks grid
        /// </summary>
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin")]
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateScheduledTasks([Bind(Include = "TaskID,StartTimeString,DateTimePickerFormat,Start,OwnerID,Interval,IntervalType,EventID")]SchedulerTask schedulerTask)
        {
            // TaskID carries one leading character before the numeric key, and only the digits
            // after it are the policy id. For example, a TaskID of "x42" gives 42. A TaskID of one
            // character or less throws here.
            int actualTaskId = Convert.ToInt32(schedulerTask.TaskID.ToString().Substring(1));

            // The start string is parsed in the server culture and re-rendered as "M/d/yyyy h:mm
            // tt". It is then parsed again with the picker format under the invariant culture.
            // This round trip only succeeds when DateTimePickerFormat describes that same shape.
            // For example, "3/7/2024 9:05 AM" needs a format of "M/d/yyyy h:mm tt"; any other
            // format throws a FormatException.
            DateTime start = DateTime.ParseExact(DateTime.Parse(schedulerTask.StartTimeString).ToString("M/d/yyyy h:mm tt"), schedulerTask.DateTimePickerFormat, System.Globalization.CultureInfo.InvariantCulture);
            schedulerTask.Start = start;

            // OwnerID picks which policy manager owns the task, matching the ScheduledTaskType
            // used to build the calendar.
            if (schedulerTask.OwnerID == Convert.ToInt32(ScheduledTaskType.Policy))
            {
                IPolicy policyManager = new PolicyManager();
                Policy policy = policyManager.GetPolicyById(actualTaskId);
                policy.User = User.Identity.Name;
                policy.Scheduled = true;
                policy.Interval = schedulerTask.Interval;
                policy.IntervalType = schedulerTask.IntervalType;
                policy.ScheduleTimeInDate = schedulerTask.Start;
                policy.ScheduleTime = policy.ScheduleTimeInDate.ToString();
                policy.Lastedit = DateTime.Now.ToString();
                NewPolicyController plc = new NewPolicyController();

                //inside this if, check if it can be scheduled at that date
                if (plc.ValidateScheduleTime(actualTaskId, schedulerTask.Start))
                {
                    policyManager.UpdateScheduleForConfigPolicy(policy);
                }
            }
            else if (schedulerTask.OwnerID == Convert.ToInt32(ScheduledTaskType.Firmware))
            {
                IFirmwarePolicy fwManager = new FirmwarePolicyManager();
                FirmwarePolicyViewModel fwPolicyViewModel = fwManager.GetById(actualTaskId);
                fwPolicyViewModel.FirmwarePolicy.Schedule.ScheduleTimeInDate = schedulerTask.Start;
                fwPolicyViewModel.FirmwarePolicy.CheckStartTime = schedulerTask.Start;
                string printerIds = string.Empty;
                // Every printer id is followed by a comma, including the last. For example,
                // printers 3 and 7 give "3,7,".
                foreach (Printer printer in fwPolicyViewModel.Printers)
                {
                    printerIds += printer.PrinterId + ",";
                }
                fwPolicyViewModel.FirmwarePolicy.LastUpdateDate = DateTime.Now;
                fwManager.Update(fwPolicyViewModel, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), printerIds);
            }
            else if(schedulerTask.OwnerID == Convert.ToInt32(ScheduledTaskType.Password))
            {
                NewPasswordPolicyController pwdPlc = new NewPasswordPolicyController();
                IPasswordPolicy manager = new PasswordPolicyManager();
                PasswordPolicy policy = manager.GetPolicyById(actualTaskId);
                string printerIds = string.Empty;
                // EventID 1 reschedules the password audit and EventID 2 reschedules the password
                // update. Any other value changes nothing.
                if (schedulerTask.EventID == 1)
                {
                    // Any interval type other than Day maps to Weekly.
                    if (schedulerTask.IntervalType == Convert.ToInt32(IntervalEnum.Day))
                        policy.AuditFrequency = (Models.PasswordEnums.MonitorPasswordFrequency)Convert.ToInt32(Models.PasswordEnums.MonitorPasswordFrequency.Daily);
                    else
                        policy.AuditFrequency = (Models.PasswordEnums.MonitorPasswordFrequency)Convert.ToInt32(Models.PasswordEnums.MonitorPasswordFrequency.Weekly);

                    policy.NextAuditScheduleInDate = schedulerTask.Start;
                    policy.NextAuditSchedule = policy.NextAuditScheduleInDate.ToString();
                    //inside this if, check if it can be scheduled at that date
                    if (pwdPlc.ValidateScheduleTime(actualTaskId, schedulerTask.Start, false))
                    {
                        manager.Save(policy, false, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), printerIds);
                    }
                }
                else if (schedulerTask.EventID == 2)
                {
                    // Any interval type other than Day maps to Weeks, and Interval becomes
                    // UpdateDays.
                    if (schedulerTask.IntervalType == Convert.ToInt32(IntervalEnum.Day))
                        policy.UpdateFrequency = (Models.PasswordEnums.UpdatePasswordFrequency)Convert.ToInt32(Models.PasswordEnums.UpdatePasswordFrequency.Days);
                    else
                        policy.UpdateFrequency = (Models.PasswordEnums.UpdatePasswordFrequency)Convert.ToInt32(Models.PasswordEnums.UpdatePasswordFrequency.Weeks);

                    policy.UpdateDays = schedulerTask.Interval;
                    policy.NextUpdateScheduleInDate = schedulerTask.Start;

                    policy.NextUpdateSchedule = policy.NextUpdateScheduleInDate.ToString();

                    //inside this if, check if it can be scheduled at that date
                    if (pwdPlc.ValidateScheduleTime(actualTaskId, schedulerTask.Start, true))
                    {
                        manager.Save(policy, false, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), printerIds);
                    }
                }

                // These fields are set after the save calls above, on the in-memory object only.
                policy.DefaultPassword = "1111";
                policy.User = User.Identity.Name;
                policy.LastEditDate = DateTime.Now;

            }

            return Json(new { Success = true });
        }
        /// <summary>
        /// HttpGet Operations
        /// To check for schedule when added i.e. add new policy
        /// </summary>                
        /// <returns>boolean value as true or false</returns>
        [HttpGet]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin")]
        public bool ValidateScheduleTime(int PolicyID, string ScheduleTime, string DateTimePickerFormat)
        {
            DateTime schedule = DateTime.ParseExact(ScheduleTime, DateTimePickerFormat, System.Globalization.CultureInfo.InvariantCulture);
            bool isValidate = true;

            // Both times are cut to whole minutes by a format-and-parse round trip, so seconds
            // never affect the comparison.
            DateTime schduleTimeAndDate = DateTime.ParseExact(schedule.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            DateTime now = DateTime.Now;
            DateTime dt2 = DateTime.ParseExact(now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            // A new policy (id 0), or any past time, is judged only by the grace window. A time
            // under 2 minutes in the past is accepted. For example, with now at 10:05, 10:04
            // passes (1 minute) and 10:02 fails (3 minutes). Future times stay valid.
            if (PolicyID == 0 || schduleTimeAndDate.CompareTo(dt2) < 0)
            {
                if (schduleTimeAndDate.CompareTo(dt2) < 0)
                {
                    if (dt2.Subtract(schduleTimeAndDate).TotalMinutes < 2) { isValidate = true; } else { isValidate = false; }
                }
            }
            else
            {
                IPolicy manager = new PolicyManager();
                DateTime schduleTimeAndDate1 = manager.GetDateScheduled(PolicyID);
                // For an existing policy whose stored schedule is later than the requested one, a
                // past time still gets the 2-minute grace. If the stored schedule is not later,
                // any past time is rejected outright.
                if (DateTime.ParseExact(schduleTimeAndDate1.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture).CompareTo(schduleTimeAndDate) > 0)
                {
                    if (schduleTimeAndDate.CompareTo(dt2) < 0) { if (dt2.Subtract(schduleTimeAndDate).TotalMinutes < 2) { isValidate = true; } else { isValidate = false; } }
                }
                else if (schduleTimeAndDate.CompareTo(dt2) < 0) { isValidate = false; }
            }

            return isValidate;
        }
        /// <summary>
        /// Http Post Operation
        /// To list the Detailed View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="PolicyID">Filter parameter for Policy Id</param>
        /// <param name="ComplianceType">Filter parameter for config compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetSettingsView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;

            IPolicy IManager = new PolicyManager();
            List<SettingDetails> result = IManager.GetSettingsResult(policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the Model View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetModelView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            IPolicy IManager = new PolicyManager();
            // This fetches rows 1 to 10000 in one call, and Kendo then pages and sorts them in
            // memory. Rows beyond 10000 never reach the grid.
            List<ModelDetails> result = IManager.GetModelResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the Device View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetDeviceView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            IPolicy IManager = new PolicyManager();
            List<DeviceDetails> result = IManager.GetDeviceViewResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the security policy Detailed View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="PolicyID">Filter parameter for Policy Id</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetPwdPolicySettingsView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            IPolicy IManager = new PolicyManager();
            List<SettingDetails> result = IManager.GetPwdPolicySettingsResult(policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// Http Post Operation
        /// To list the security policy Device View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetPwdPolicyDeviceView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            IPolicy IManager = new PolicyManager();
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            List<DeviceDetails> result = IManager.GetPwdPolicyDeviceViewResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Http Post Operation
        /// To list the Model View results.
        /// </summary>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        public PartialViewResult PwdPolicyModelView(int policyID, string printerModelName, int complianceType, string groupFilter)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupFilter;
            return PartialView("../../Dashboard/_PwdModelView", policy);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the Model View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetPwdPolicyModelView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, string printerModelName = null)
        {
            IPolicy IManager = new PolicyManager();
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            List<ModelDetails> result = IManager.GetPwdPolicyModelViewResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Http Post Operation
        /// To get Trend Results
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="Filter">The filter paramete to get either percentage /count of Policies</param>
        /// <returns>Json Object</returns>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetComplianceByTrend([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupFilter)
        {
            HttpCookie unitFiltercookie = Request.Cookies["unitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["groupFiltercookie"];

            if (chartType == ChartType.ConfigSet)
            {
                unitFiltercookie = Request.Cookies["CCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["CCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Firmware)
            {
                unitFiltercookie = Request.Cookies["FCunitFiltercookie"];
                groupFiltercookie = Request.Cookies["FCgroupFiltercookie"];
            }
            else if (chartType == ChartType.Password)
            {
                unitFiltercookie = Request.Cookies["PSunitFiltercookie"];
                groupFiltercookie = Request.Cookies["PSgroupFiltercookie"];
            }

            if (unitFiltercookie != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), unitFiltercookie.Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            if (groupFiltercookie != null && !string.IsNullOrEmpty(Convert.ToString(groupFiltercookie.Value)))
                groupFilter = Convert.ToString(groupFiltercookie.Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter);

            if (unitFilter == ChartDimensionUnit.Count)
            {
                return Json(iDeviceHealth.GetComplianceByTrend_Count(chartType, filter));
            }
            else if (unitFilter == ChartDimensionUnit.Percentage)
            {
                return Json(iDeviceHealth.GetComplianceByTrend_Percentage(chartType, filter));
            }
            else
            {
                return Json(iDeviceHealth.GetComplianceByTrend_Count(chartType, filter));
            }
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateByTrend([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password,Certificate")] ChartType chartType, string groupFilter, string caFilter)
        {
            if (Request.Cookies["SCCunitFiltercookie"] != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["SCCunitFiltercookie"].Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            if (Request.Cookies["SCCgroupFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value)))
                groupFilter = Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value);

            // The default "0" is used when no certificate-authority cookie is present.
            string CAAuthfilter = "0";
            if (Request.Cookies["SCCCertAuthoritycookie"] != null)
                CAAuthfilter = Convert.ToString(Request.Cookies["SCCCertAuthoritycookie"].Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter, CAAuthfilter, "");

            return Json(iDeviceHealth.GetCertificateComplianceByTrend(filter));
        }
        /// <summary>
        /// To show the setting view dialog box.
        /// Applies for device grid and model grid
        /// </summary>
        /// <param name="policyID">Filter to select policy</param>
        /// <param name="ComplianceType">Filter to get the data based on the compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        /// <param name="groupFilter">Filter based on the selected groups</param>
        /// <param name="TriggerType">Filter to show implementation triggers</param>

        public PartialViewResult SettingsView(int policyID, string printerModelName, int complianceType, string groupFilter, int TriggerType)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupFilter;
            policy.PolicyEnforcTrigger = TriggerType;
            return PartialView("../../Dashboard/Configset/_SettingsView", policy);
        }
        /// <summary>
        /// To show the Device view dialog box.
        /// Applies for setting grid view and model grid view
        /// </summary>
        /// <param name="policyID">Filter  to select Policy </param>
        /// <param name="ComplianceType">Filter to get the data based on the compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        /// <param name="groupfilter">Filter based on the selected groups</param>
        /// <param name="TriggerType">Filter to show implementation triggers</param>
        public PartialViewResult DeviceView(int policyID, string printerModelName, int complianceType, string groupfilter, int TriggerType)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupfilter;
            policy.PolicyEnforcTrigger = TriggerType;
            return PartialView("../../Dashboard/Configset/_DeviceView", policy);
        }
        /// <summary>
        /// To show the Model view dialog box.
        /// Applies for setting grid view and device grid view
        /// </summary>
        /// <param name="policyID">Filter to select Policy </param>
        /// <param name="ComplianceType">Filter to get the data based on the compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        /// <param name="groupfilter">Filter based on the selected groups</param>
        /// <param name="TriggerType">Filter to show implementation triggers</param>
        public PartialViewResult ModelView(int policyID, int complianceType, string printerModelName, string groupfilter, int TriggerType)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupfilter;
            policy.PolicyEnforcTrigger = TriggerType;
            return PartialView("../../Dashboard/Configset/_ModelView", policy);
        }

        /// <summary>
        /// For showing the Device view.Applies for password detail pages of setting view grid view and model grid view
        /// </summary>
        /// <param name="policyID">Filter to select policy </param>
        /// <param name="ComplianceType">Filter to get the data based on the compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        /// <param name="groupfilter">Filter based on the selected groups</param>
        public PartialViewResult PwdPolicyDeviceView(int policyID, string printerModelName, int complianceType, string groupFilter)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupFilter;
            return PartialView("../../Dashboard/_PwdDeviceView", policy);
        }
        /// <summary>
        /// For showing the Settings view.Applies for password detail pages of setting view grid view and model grid view
        /// </summary>
        /// <param name="policyID">Filter to select policy </param>
        /// <param name="ComplianceType">Filter to get the data based on the compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        /// <param name="groupfilter">Filter based on the selected groups</param>
        public PartialViewResult PwdPolicySettingsView(int policyID, string printerModelName, int complianceType, string groupFilter)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupFilter;
            return PartialView("../../Dashboard/_PwdSettingsView", policy);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the Detailed View results.
        /// </summary>
        /// <param name="macAddress">Filter parameter for Mac Address</param>
        /// <param name="eventType">Filter parameter for config compliance type</param>
        public PartialViewResult GetMcAfeeDeviceDetailedView(string macAddress, string eventType, string mcafeeAuditFilter, string groupFilter, string policyId)
        {
            string complianceType = eventType;
            int pID = 0;
            ViewBag.ComplianceType = complianceType;
            ViewBag.McafeeAuditFilter = mcafeeAuditFilter;
            ViewBag.GroupFilter = groupFilter;
            ViewBag.PolicyId = policyId;
            // A non-numeric policyId leaves pID at 0.
            int.TryParse(policyId, out pID);
            ISecurityEvent SecurityEventManager = new SecurityEventManager();
            SecurityEvent sEvent = new SecurityEvent();
            // Convert.ToInt32 throws on non-numeric mcafeeAuditFilter, unlike the TryParse used
            // for policyId.
            sEvent = SecurityEventManager.GetEventTypeCount(macAddress, Convert.ToInt32(mcafeeAuditFilter), pID);
            sEvent.ComplianceType = complianceType;
            return PartialView("../../Dashboard/McAfeeSecurityMonitoring/_DeviceDetailedView", sEvent);
        }
        /// <summary>
        /// Http Post Operation
        /// To list the Detailed View Grid results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="macAddress">Filter parameter for Mac Address</param>
        /// <param name="McafeeAuditFilter">Filter parameter for McAfeeAudit</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetDeviceDetailedView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, string macAddress, string McafeeAuditFilter, string groupFilter, string policyId)
        {
            int mcafeeAuditFilter = 0;
            int pID = 0;
            // Peek reads the value stored by GetMcaFeeDetailOverallResultList without marking it
            // for removal. Every grid page request therefore sees the same compliance type.
            string complianceType = Convert.ToString(TempData.Peek("complianceType"));
            ISecurityEvent SecurityEventManager = new SecurityEventManager();
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            int.TryParse(policyId, out pID);
            // Non-numeric filter values fall back to 0 instead of throwing.
            int.TryParse(McafeeAuditFilter, out mcafeeAuditFilter);

            List<SecurityEvent> result = SecurityEventManager.GetDeviceDetailedView(macAddress, mcafeeAuditFilter, filter, pID).ToList();
            result.ForEach(s => s.ComplianceType = complianceType);
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public void Save(string EventIds, string AuditEventIds, string AuditDetermination, string AuditDescription)
        {
            string userName = User.Identity.Name.ToString();
            ISecurityEvent SecurityEventManager = new SecurityEventManager();
            // AuditDetermination must be numeric; Convert.ToInt32 throws on other text and turns
            // null into 0.
            SecurityEventManager.AuditEvent(EventIds, AuditEventIds, Convert.ToInt32(AuditDetermination), AuditDescription, userName);

        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public JsonResult GetGroups()
        {
            var CCWListitem = new PolicyAssignManager().PopulateGroups(false);
            // The all-devices group is removed from the list. If it is absent, Find returns null
            // and Remove leaves the list unchanged.
            CCWListitem.Remove(CCWListitem.Find(r => r.Value == (int)GroupIDType.eAllDevices));
            return Json(CCWListitem);
        }

        /// <summary>
        /// Http Post Operation
        /// To get the Printer status chart data
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="Filter">The filter paramete to get either percentage /count of Printers</param>
        /// <returns>Json Object</returns>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult PrinerStatusChartData([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, string groupFilter)
        {
            if (Request.Cookies["unitFiltercookie"] != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["unitFiltercookie"].Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            if (Request.Cookies["groupFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["groupFiltercookie"].Value)))
                groupFilter = Convert.ToString(Request.Cookies["groupFiltercookie"].Value);

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter);

            if (unitFilter == ChartDimensionUnit.Count)
            {
                return Json(iDeviceHealth.GetOverallPrinterStatusList_Count(filter));
            }
            else if (unitFilter == ChartDimensionUnit.Percentage)
            {
                return Json(iDeviceHealth.GetOverallPrinterStatusList_Percentage(filter));
            }
            else
            {
                return Json(iDeviceHealth.GetOverallPrinterStatusList_Count(filter));
            }
        }

        /// <summary>
        /// Get Operation
        /// To redirect the Printer details redirection of particular status/select 
        /// </summary>
        /// <param name="PrinterStatus">with value Up and Running, Warning1, Warning2</param>
        public RedirectResult GetPrinterStatusList(string PrinterStatus, string groupFilter)
        {
            DashboardFilters filter = new DashboardFilters();
            // groupFilter reaches the redirect only when it is a natural number. Otherwise it is
            // left out of the query string.
            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.NaturalNumber))
            {
                filter.DeviceGroupsFilter = groupFilter;
            }

            // These status strings are compared literally, not localized. Any other text goes to
            // the general printers group.
            if (PrinterStatus == "Non-Compliant")
            {
                return Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.eStatusNonCompliant).ToString() + "&groupFilter=" + filter.DeviceGroupsFilter);
            }
            else if (PrinterStatus == "Critical")
            {
                return Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.eStatusCritical).ToString() + "&groupFilter=" + filter.DeviceGroupsFilter);
            }
            else if (PrinterStatus == "Warning")
            {
                return Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.eStatusWarning).ToString() + "&groupFilter=" + filter.DeviceGroupsFilter);
            }
            else if (PrinterStatus == "Up and Running")
            {
                return Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.eStatusUpRunning).ToString() + "&groupFilter=" + filter.DeviceGroupsFilter);
            }
            else
            {
                return Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.Printers).ToString() + "&groupFilter=" + filter.DeviceGroupsFilter);
            }
        }
        /// <summary>
        /// Http Post Operation
        /// To get the McAfee security chart data based on policy
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetMcAfeeSecurityByPolicyChartData(string ValueFilter, string TypeFilter)
        {
            IList<McAfeeSecurityByPolicy> results = new List<McAfeeSecurityByPolicy>();

            if (Request.Cookies["MCunitFiltercookie"] != null)
            {
                // The MC cookie is compared with the enum's number as text, unlike the other unit
                // cookies, which go through Enum.Parse. A name such as "Count" stored here
                // therefore reads as Percentage.
                if (Request.Cookies["MCunitFiltercookie"].Value == Convert.ToString((int)ChartDimensionUnit.Count))
                {
                    results = iDeviceHealth.GetMcAfeeSecurityByPolicyChartData(ChartDimensionUnit.Count.ToString());
                }
                else
                {
                    results = iDeviceHealth.GetMcAfeeSecurityByPolicyChartData(ChartDimensionUnit.Percentage.ToString());
                }
            }
            else
            {
                results = iDeviceHealth.GetMcAfeeSecurityByPolicyChartData(ValueFilter);
            }

            return Json(results);
        }

        /// <summary>
        /// Http Post Operation
        /// To get the McAfee security chart data based on policy
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetAuditByPolicyChartData(string ValueFilter, string TypeFilter)
        {
            IList<SecurityAuditByPolicy> results = new List<SecurityAuditByPolicy>();

            if (Request.Cookies["ALunitFiltercookie"] != null)
            {
                // This uses the same numeric-text comparison as the MC cookie, applied to the
                // audit-log cookie.
                if (Request.Cookies["ALunitFiltercookie"].Value == Convert.ToString((int)ChartDimensionUnit.Count))
                {
                    results = iDeviceHealth.GetAuditByPolicyChartData(ChartDimensionUnit.Count.ToString());
                }
                else
                {
                    results = iDeviceHealth.GetAuditByPolicyChartData(ChartDimensionUnit.Percentage.ToString());
                }
            }
            else
            {
                results = iDeviceHealth.GetAuditByPolicyChartData(ValueFilter);
            }
            return Json(results);
        }
        /// <summary>
        /// Http Post Operation
        /// To get the McAfee security chart data based on policyID.
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetMcAfeeSecurityChartDataByPolicyId(string PolicyId, string McafeeAuditFilter, string groupFilter)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;

            IList<McAfeeSecurityByPolicy> results = iDeviceHealth.GetMcAfeeSecurityChartDataByPolicyId(Convert.ToInt32(PolicyId), Convert.ToInt32(McafeeAuditFilter), filter);

            return Json(results);
        }
        /// <summary>
        /// Http Post Operation
        /// To list the security policy chart data .
        /// </summary>
        /// <param name="EventType">Filter parameter for Event Type</param>
        /// <param name="ResultType">Filter parameter for Result Type</param>
        public ActionResult GetSecurityChartByEventType(string eventType, string ResultType, string groupFilter)
        {
            // EventType and ResultType go into TempData so that GetSecurityChartDataByEventType
            // can Peek them on the chart's follow-up request.
            TempData["EventType"] = eventType;
            ViewBag.EventType = eventType;
            TempData["ResultType"] = ResultType;
            ViewBag.ResultType = ResultType;
            ViewBag.GroupFilter = groupFilter;
            // An event type matching none of these leaves color and Status unset for the view.
            if (eventType == Convert.ToString(McafeeSecurityStatus.NoEvents))
            {
                ViewBag.color = "#6DAF3D";
                ViewBag.Status = StringLocalizer.getString("SDE_NO_EVENTS", 0);// "No Events";
            }
            else if (eventType == Convert.ToString(McafeeSecurityStatus.SecurityEventDetected))
            {
                ViewBag.color = "#D92231";
                ViewBag.Status = StringLocalizer.getString("SDE_SECURITY_EVENT_DETECTED", 0); //"Security Event Detected";
            }
            else if (eventType == Convert.ToString(McafeeSecurityStatus.NotAvailable))
            {
                ViewBag.color = "#696969";
                ViewBag.Status = StringLocalizer.getString("SDE_NOT_AVAILABLE", 0);//"Not Available";
            }
            if (ResultType == "McAfee")
            {
                ViewBag.Title = StringLocalizer.getString("SDE_TRELLIX_SECURITY_MONITORING", 0);
            }
            else if (ResultType == "Audit")
            {
                ViewBag.Title = StringLocalizer.getString("SDE_SECURITY_AUDIT_MONITORING", 0); //"Security Audit Monitoring";
            }
            else if (ResultType == "Combined")
            {
                ViewBag.Title = StringLocalizer.getString("SDE_SECURITY_COMPLIANCE", 0); //"Security Compliance";
            }
            return PartialView("../../Dashboard/McAfeeSecurityMonitoring/_SecurityMonitoringByPolicy");
        }

        /// <summary>
        /// Http Post Operation
        /// To get the security policy chart data  based on the status. 
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetSecurityChartDataByEventType(string groupFilter)
        {
            string eventType = string.Empty;
            string urlFilter = string.Empty;
            // Without the earlier TempData values, both filters stay empty strings.
            if (TempData.Peek("EventType") != null)
            {
                eventType = TempData.Peek("EventType").ToString();
            }
            if (TempData.Peek("ResultType") != null)
            {
                urlFilter = TempData.Peek("ResultType").ToString();
            }
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;

            IList<McAfeeSecurityByPolicy> results = iDeviceHealth.GetSecurityChartDataByEventType(eventType, urlFilter, filter);

            return Json(results);
        }
        /// <summary>
        /// Http Post Operation
        /// To get the McAfee security chart data based on policy
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetMcAfeeMonitoringByModelChartData(string ValueFilter, string TypeFilter)
        {
            IList<McAfeeSecurityByModel> results = new List<McAfeeSecurityByModel>();



            if (Request.Cookies["MCunitFiltercookie"] != null)
            {
                if (Request.Cookies["MCunitFiltercookie"].Value == Convert.ToString((int)ChartDimensionUnit.Count))
                {
                    results = iDeviceHealth.GetMcAfeeMonitoringByModelChartData(ChartDimensionUnit.Count.ToString());
                }
                else
                {
                    results = iDeviceHealth.GetMcAfeeMonitoringByModelChartData(ChartDimensionUnit.Percentage.ToString());
                }
            }
            else
            {
                results = iDeviceHealth.GetMcAfeeMonitoringByModelChartData(ValueFilter);
            }
            return Json(results);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetSiemSecurityMonitoringTrend(string ValueFilter, string groupFilter)
        {
            IList<SIEMSecurityTrend> results = new List<SIEMSecurityTrend>();
            DashboardFilters filter = new DashboardFilters(ValueFilter, groupFilter);

            results = iDeviceHealth.GetSiemSecurityMonitoringTrend(filter);

            return Json(results);
        }

        /// <summary>
        /// Http Post Operation
        /// To get the McAfee Audit monitoring chart data by model
        /// </summary>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetAuditMonitoringByModelChartData(string ValueFilter, string TypeFilter)
        {
            IList<AuditSecurityByModel> results = new List<AuditSecurityByModel>();

            if (Request.Cookies["ALunitFiltercookie"] != null)
            {
                if (Request.Cookies["ALunitFiltercookie"].Value == Convert.ToString((int)ChartDimensionUnit.Count))
                {
                    results = iDeviceHealth.GetAuditMonitoringByModelChartData(ChartDimensionUnit.Count.ToString());
                }
                else
                {
                    results = iDeviceHealth.GetAuditMonitoringByModelChartData(ChartDimensionUnit.Percentage.ToString());
                }
            }
            else
            {
                results = iDeviceHealth.GetAuditMonitoringByModelChartData(ValueFilter);
            }
            return Json(results);
        }
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetSIEMSecurityChartData(string ValueFilter, string groupfilter)
        {
            IList<SIEMSecurityModel> results = new List<SIEMSecurityModel>();
            DashboardFilters filter = new DashboardFilters(ValueFilter, groupfilter);
            results = iDeviceHealth.GetSIEMSecurityChartData(filter);

            return Json(results);
        }

        public void SaveFiltersToCookies(string unitFilter, string groupFilter)
        {
            HttpCookie aCookie = new HttpCookie("unitFiltercookie");
            // The cookie persists for 30 days only when the session's HttpCookieSSL flag is false.
            // Otherwise it is a session cookie. The flag is read only when HttpContext.Current
            // exists.
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);
            // If validation fails, the cookie is still written, with an empty value, which
            // replaces the earlier choice. The readers then treat an empty group as no group, and
            // Enum.Parse throws on an empty unit.
            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }

            // Secure follows the current connection, so a cookie set over HTTP is also sent back
            // over HTTP.
            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);
            HttpCookie groupFiltercookie = new HttpCookie("groupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);
            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }

            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetCookieValue()
        {
            HttpCookie aCookie = Request.Cookies["unitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["groupFiltercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);

            if (groupFiltercookie != null)
                filter.SelectedGroup = string.IsNullOrEmpty(Convert.ToString(groupFiltercookie.Value)) ? Convert.ToString(0) : Convert.ToString(groupFiltercookie.Value);

            return Json(filter);
        }


        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getCCFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["CCunitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["CCgroupFiltercookie"];
            HttpCookie sortOptioncookie = Request.Cookies["CCSortOptioncookie"];
            HttpCookie sortOrdercookie = Request.Cookies["CCSortOrdercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);

            // Unlike GetCookieValue, an empty group is passed through as empty rather than "0".
            if (groupFiltercookie != null)
                filter.SelectedGroup = Convert.ToString(groupFiltercookie.Value);

            if (sortOptioncookie != null)
                filter.selectedSortOption = Convert.ToString(sortOptioncookie.Value);

            if (sortOrdercookie != null)
                filter.selectedSortOrder = Convert.ToString(sortOrdercookie.Value);

            return Json(filter);
        }

        public void SaveCCFiltersToCookies(string unitFilter, string groupFilter, string SortOption, string SortOrder)
        {
            HttpCookie aCookie = new HttpCookie("CCunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }

            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);

            HttpCookie groupFiltercookie = new HttpCookie("CCgroupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }
            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);

            HttpCookie sortOptioncookie = new HttpCookie("CCSortOptioncookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOptioncookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOption, SecurityCommon.ObjectDataType.Literal))
            {
                sortOptioncookie.Value = SortOption;
            }
            sortOptioncookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOptioncookie.HttpOnly = true;
            Response.Cookies.Add(sortOptioncookie);

            HttpCookie sortOrdercookie = new HttpCookie("CCSortOrdercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOrdercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOrder, SecurityCommon.ObjectDataType.Literal))
            {
                sortOrdercookie.Value = SortOrder;
            }

            sortOrdercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOrdercookie.HttpOnly = true;
            Response.Cookies.Add(sortOrdercookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getSCCFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["SCCunitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["SCCgroupFiltercookie"];
            HttpCookie certAuthoritycookie = Request.Cookies["SCCCertAuthoritycookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);

            if (groupFiltercookie != null)
                filter.SelectedGroup = Convert.ToString(groupFiltercookie.Value);

            // The one cookie fills both CAFilter and CertAuth.
            if (certAuthoritycookie != null)
            {
                filter.CAFilter = Convert.ToString(certAuthoritycookie.Value);
                filter.CertAuth = Convert.ToString(certAuthoritycookie.Value);
            }
            return Json(filter);
        }

        public void SaveSCCFiltersToCookies(string unitFilter, string groupFilter, string CertAuthority)
        {
            HttpCookie aCookie = new HttpCookie("SCCunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }
            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);

            HttpCookie groupFiltercookie = new HttpCookie("SCCgroupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }
            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);

            HttpCookie certAuthoritycookie = new HttpCookie("SCCCertAuthoritycookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                certAuthoritycookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(CertAuthority, SecurityCommon.ObjectDataType.Literal))
            {
                certAuthoritycookie.Value = CertAuthority;
            }
            certAuthoritycookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            certAuthoritycookie.HttpOnly = true;
            Response.Cookies.Add(certAuthoritycookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getFCFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["FCunitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["FCgroupFiltercookie"];
            HttpCookie sortOptioncookie = Request.Cookies["FCSortOptioncookie"];
            HttpCookie sortOrdercookie = Request.Cookies["FCSortOrdercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);

            if (groupFiltercookie != null)
                filter.SelectedGroup = Convert.ToString(groupFiltercookie.Value);

            if (sortOptioncookie != null)
                filter.selectedSortOption = Convert.ToString(sortOptioncookie.Value);

            if (sortOrdercookie != null)
                filter.selectedSortOrder = Convert.ToString(sortOrdercookie.Value);

            return Json(filter);
        }

        public void SaveFCFiltersToCookies(string unitFilter, string groupFilter, string SortOption, string SortOrder)
        {
            HttpCookie aCookie = new HttpCookie("FCunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }
            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);

            HttpCookie groupFiltercookie = new HttpCookie("FCgroupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }
            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);

            HttpCookie sortOptioncookie = new HttpCookie("FCSortOptioncookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOptioncookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOption, SecurityCommon.ObjectDataType.Literal))
            {
                sortOptioncookie.Value = SortOption;
            }
            sortOptioncookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOptioncookie.HttpOnly = true;
            Response.Cookies.Add(sortOptioncookie);

            HttpCookie sortOrdercookie = new HttpCookie("FCSortOrdercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOrdercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOrder, SecurityCommon.ObjectDataType.Literal))
            {
                sortOrdercookie.Value = SortOrder;
            }
            sortOrdercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOrdercookie.HttpOnly = true;
            Response.Cookies.Add(sortOrdercookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getPSFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["PSunitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["PSgroupFiltercookie"];
            HttpCookie sortOptioncookie = Request.Cookies["PSSortOptioncookie"];
            HttpCookie sortOrdercookie = Request.Cookies["PSSortOrdercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);

            if (groupFiltercookie != null)
                filter.SelectedGroup = Convert.ToString(groupFiltercookie.Value);

            if (sortOptioncookie != null)
                filter.selectedSortOption = Convert.ToString(sortOptioncookie.Value);

            if (sortOrdercookie != null)
                filter.selectedSortOrder = Convert.ToString(sortOrdercookie.Value);

            return Json(filter);
        }

        public void SavePSFiltersToCookies(string unitFilter, string groupFilter, string SortOption, string SortOrder)
        {
            HttpCookie aCookie = new HttpCookie("PSunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }
            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);

            HttpCookie groupFiltercookie = new HttpCookie("PSgroupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }
            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);

            HttpCookie sortOptioncookie = new HttpCookie("PSSortOptioncookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOptioncookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOption, SecurityCommon.ObjectDataType.Literal))
            {
                sortOptioncookie.Value = SortOption;
            }
            sortOptioncookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOptioncookie.HttpOnly = true;
            Response.Cookies.Add(sortOptioncookie);

            HttpCookie sortOrdercookie = new HttpCookie("PSSortOrdercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                sortOrdercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(SortOrder, SecurityCommon.ObjectDataType.Literal))
            {
                sortOrdercookie.Value = SortOrder;
            }
            sortOrdercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            sortOrdercookie.HttpOnly = true;
            Response.Cookies.Add(sortOrdercookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getMCFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["MCunitFiltercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
            {
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);
            }

            return Json(filter);
        }

        public void SaveMCFiltersToCookies(string unitFilter, string groupFilter)
        {
            HttpCookie aCookie = new HttpCookie("MCunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }

            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;

            Response.Cookies.Add(aCookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getALFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["ALunitFiltercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
            {
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);
            }

            return Json(filter);
        }

        public void SaveALFiltersToCookies(string unitFilter, string groupFilter)
        {
            HttpCookie aCookie = new HttpCookie("ALunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);
            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }

            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;

            Response.Cookies.Add(aCookie);
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getSecurityFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["SecurityunitFiltercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
            {
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);
            }

            return Json(filter);
        }

        public void SaveSecurityFiltersToCookies(string unitFilter, string groupFilter)
        {
            HttpCookie aCookie = new HttpCookie("SecurityunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }

            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;

            Response.Cookies.Add(aCookie);
        }
        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult getSecurityMonitorFiltersFromCookie()
        {
            HttpCookie aCookie = Request.Cookies["SecurityMonitorunitFiltercookie"];
            HttpCookie groupFiltercookie = Request.Cookies["SecurityMonitorgroupFiltercookie"];

            DashboardFilters filter = new DashboardFilters();

            if (aCookie != null)
            {
                filter.DimensionUnit = (ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), aCookie.Value);
            }

            if (groupFiltercookie != null)
            {
                filter.SelectedGroup = Convert.ToString(groupFiltercookie.Value);
            }

            return Json(filter);
        }

        public void SaveSecurityMonitorFiltersToCookies(string unitFilter, string groupFilter)
        {
            HttpCookie aCookie = new HttpCookie("SecurityMonitorunitFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                aCookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(unitFilter, SecurityCommon.ObjectDataType.Literal))
            {
                aCookie.Value = unitFilter;
            }
            aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            aCookie.HttpOnly = true;
            Response.Cookies.Add(aCookie);

            HttpCookie groupFiltercookie = new HttpCookie("SecurityMonitorgroupFiltercookie");
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                groupFiltercookie.Expires = DateTime.Now.AddDays(30);

            if (SecurityCommon.ValidateRequestData(groupFilter, SecurityCommon.ObjectDataType.Literal))
            {
                groupFiltercookie.Value = groupFilter;
            }
            groupFiltercookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            groupFiltercookie.HttpOnly = true;
            Response.Cookies.Add(groupFiltercookie);
        }

        public void SaveCalendarFilterCookies(string policy, string firmware, string password, string selectedView)
        {
            HttpCookie filterCookie = new HttpCookie("PolicyfilterCookies");
            // Calendar cookies store their value under the subkey "filter" (or "view"), and
            // GetCalendarCookies reads them the same way. A rejected value leaves the subkey
            // missing, so the reader gets null.
            if (SecurityCommon.ValidateRequestData(policy, SecurityCommon.ObjectDataType.Literal))
            {
                filterCookie["filter"] = policy;
            }
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                filterCookie.Expires = DateTime.Now.AddDays(30);
            filterCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            filterCookie.HttpOnly = true;
            Response.Cookies.Add(filterCookie);

            HttpCookie FirmwarefilterCookies = new HttpCookie("FirmwarefilterCookies");
            if (SecurityCommon.ValidateRequestData(firmware, SecurityCommon.ObjectDataType.Literal))
            {
                FirmwarefilterCookies["filter"] = firmware;
            }
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                FirmwarefilterCookies.Expires = DateTime.Now.AddDays(30);
            FirmwarefilterCookies.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            FirmwarefilterCookies.HttpOnly = true;
            Response.Cookies.Add(FirmwarefilterCookies);

            HttpCookie passwordfilterCookies = new HttpCookie("PasswordfilterCookies");
            if (SecurityCommon.ValidateRequestData(password, SecurityCommon.ObjectDataType.Literal))
            {
                passwordfilterCookies["filter"] = password;
            }
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                passwordfilterCookies.Expires = DateTime.Now.AddDays(30);
            passwordfilterCookies.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            passwordfilterCookies.HttpOnly = true;
            Response.Cookies.Add(passwordfilterCookies);

            HttpCookie SelectedViewCookies = new HttpCookie("SelectedViewCookies");
            if (SecurityCommon.ValidateRequestData(selectedView, SecurityCommon.ObjectDataType.Literal))
            {
                SelectedViewCookies["view"] = selectedView;
            }
            if (System.Web.HttpContext.Current != null && SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]) == false)
                SelectedViewCookies.Expires = DateTime.Now.AddDays(30);
            SelectedViewCookies.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            SelectedViewCookies.HttpOnly = true;
            Response.Cookies.Add(SelectedViewCookies);
        }

        public CalendarFilters GetCalendarCookies()
        {
            string policyFilter = string.Empty;
            CalendarFilters filters = new CalendarFilters();
            HttpCookie filterCookie = Request.Cookies["PolicyfilterCookies"];
            HttpCookie FirmwarefilterCookies = Request.Cookies["FirmwarefilterCookies"];
            HttpCookie passwordfilterCookies = Request.Cookies["PasswordfilterCookies"];
            HttpCookie SelectedViewCookies = Request.Cookies["SelectedViewCookies"];
            // A missing cookie leaves its filter null. GetScheduledTasks then skips all calendar
            // filtering.
            if (filterCookie != null)
            {
                filters.PolicyFilter = filterCookie["filter"];
            }
            if (FirmwarefilterCookies != null)
            {
                filters.FirmwareFilter = FirmwarefilterCookies["filter"];
            }
            if (passwordfilterCookies != null)
            {
                filters.PasswordFilter = passwordfilterCookies["filter"];
            }
            if (SelectedViewCookies != null)
            {
                filters.SelectedView = SelectedViewCookies["view"];
            }
            return filters;
        }

        [AuthorizeAttribute]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetCalendarFilterCookies()
        {
            string policyFilter = string.Empty;
            CalendarFilters filters = new CalendarFilters();
            HttpCookie filterCookie = Request.Cookies["PolicyfilterCookies"];
            HttpCookie FirmwarefilterCookies = Request.Cookies["FirmwarefilterCookies"];
            HttpCookie passwordfilterCookies = Request.Cookies["PasswordfilterCookies"];
            HttpCookie SelectedViewCookies = Request.Cookies["SelectedViewCookies"];
            if (filterCookie != null)
            {
                filters.PolicyFilter = filterCookie["filter"];
            }
            if (FirmwarefilterCookies != null)
            {
                filters.FirmwareFilter = FirmwarefilterCookies["filter"];
            }
            if (passwordfilterCookies != null)
            {
                filters.PasswordFilter = passwordfilterCookies["filter"];
            }
            if (SelectedViewCookies != null)
            {
                filters.SelectedView = SelectedViewCookies["view"];
            }
            return Json(filters);
        }

        [HttpPost()]
        [ValidateAntiForgeryToken]
        public void DownloadSIEM([Bind(Include = "SiemFormat")] ReportDownload model)
        {

            StringReader content = iDeviceHealth.GetDashbordSIEM(model);
            this.Response.ClearContent();
            // SiemFormat values other than SEF are all named as CEF files.
            if (model.SiemFormat == (int)SIEMFormat.SEF)
            {
                this.Response.AddHeader("content-disposition", "attachment;filename=SIEM_SEF.txt");
            }
            else
            {
                this.Response.AddHeader("content-disposition", "attachment;filename=SIEM_CEF.txt");
            }
            this.Response.ContentType = "text/plain";
            // The content is written directly to the response and flushed; the action returns no
            // view.
            this.Response.Write(SecurityCommon.GetFileContent(content));
            this.Response.Flush();
        }

        /// <summary>
        /// Http Post Operation
        /// To get the compliance chart data 
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="Filter">The filter paramete to get either percentage /count of Policies</param>
        /// <returns>Json Object</returns>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateComplianceByPolicyChartData([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password,Certificate")] ChartType chartType, string groupFilter, string caFilter)
        {
            HttpCookie certAuthoritycookie = Request.Cookies["SCCCertAuthoritycookie"];
            if (Request.Cookies["SCCunitFiltercookie"] != null)
                if ((ChartDimensionUnit)Enum.Parse(typeof(ChartDimensionUnit), Request.Cookies["SCCunitFiltercookie"].Value) == ChartDimensionUnit.Count)
                    unitFilter = ChartDimensionUnit.Count;
                else
                    unitFilter = ChartDimensionUnit.Percentage;

            if (Request.Cookies["SCCgroupFiltercookie"] != null && !string.IsNullOrEmpty(Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value)))
                groupFilter = Convert.ToString(Request.Cookies["SCCgroupFiltercookie"].Value);

            // An empty CA cookie keeps the posted caFilter for the constructor. The next
            // assignment then sets CAFilter from the cookie whenever the cookie exists, even if it
            // is empty.
            if (certAuthoritycookie != null && !string.IsNullOrEmpty(Convert.ToString(certAuthoritycookie.Value)))
                caFilter = certAuthoritycookie.Value;

            DashboardFilters filter = new DashboardFilters(unitFilter, groupFilter, caFilter, "");
            if (certAuthoritycookie != null)
                filter.CAFilter = certAuthoritycookie.Value;
            return Json(iDeviceHealth.GetCertificatePolicyStatistics(filter, unitFilter));
        }


        /// <summary>
        /// Http Post Operation
        /// To List the Printer details based on chart type Configset/Firmware/Password and on the unit selection percentage/count
        /// </summary>
        /// <param name="unitFilter">with value Percentage/Count</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertPolicyComplianceDataForDillDownGraph([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int PolicyID, [Bind(Include = "Percentage,Count")] ChartDimensionUnit unitFilter, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType ChartType, string GroupFilter, bool IsDetailedPage)
        {
            DashboardFilters filter = new DashboardFilters(unitFilter, GroupFilter);
            IList<CertificatePolicyStatistics> list = iDeviceHealth.GetCertPolicyComplianceDataForDillDownGraph(unitFilter, PolicyID, ChartType, filter, IsDetailedPage);
            return Json(list);
        }


        public PartialViewResult HttpsDeviceView(int policyID, string printerModelName, int complianceType, string groupfilter, int TriggerType, int policyType, bool CongfigHttps)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupfilter;
            policy.PolicyEnforcTrigger = TriggerType;
            policy.ConfigureHttpsEnabled = CongfigHttps;
            ViewBag.PolicyType = policyType;
            return PartialView("../../Dashboard/SecurityCertificate/_CertHttpsView", policy);
        }

        public PartialViewResult Cert8021xDeviceView(int policyID, string printerModelName, int complianceType, string groupfilter, int TriggerType, int policyType, bool Config802)
        {
            Policy policy = new Policy();
            policy.PolicyID = policyID;
            policy.Type = complianceType;
            policy.PrinterModelName = printerModelName;
            policy.GroupFilter = groupfilter;
            policy.PolicyEnforcTrigger = TriggerType;
            policy.Configure8021xEnabled = Config802;
            ViewBag.PolicyType = policyType;
            return PartialView("../../Dashboard/SecurityCertificate/_Cert8021xView", policy);
        }
        /// <summary>
        /// Http Post Operation
        /// To list the enrollment certification or Ca certificate policy Device View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult GetHttpsDeviceView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, bool ConfigureHttpsEnabled, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            IPolicy IManager = new PolicyManager();
            List<CertDeviceDetails> result = new List<CertDeviceDetails>();
            // When HTTPS configuration is off, the grid gets an empty result without a query.
            if (ConfigureHttpsEnabled)
                result = IManager.GetCertDeviceViewResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Http Post Operation
        /// To list the enrollment certification or CaCertificate policy Device View results.
        /// </summary>
        /// <param name="dsRequest">Data Source Result Object</param>
        /// <param name="policyID">Filter parameter for policy ID</param>
        /// <param name="ComplianceType">Filter parameter for compliance type</param>
        /// <param name="printerModelName">Filter parameter for the selected printer model name</param>
        [HttpPost()]
        [ValidateAntiForgeryToken]
        public JsonResult Get8021xDeviceView([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest, int policyID, int complianceType, string groupFilter, bool Configure8021xEnabled, string printerModelName = null)
        {
            DashboardFilters filter = new DashboardFilters();
            filter.DeviceGroupsFilter = groupFilter;
            IPolicy IManager = new PolicyManager();
            List<CertDeviceDetails> result = new List<CertDeviceDetails>();
            // When 802.1X configuration is off, the grid gets an empty result without a query.
            if (Configure8021xEnabled)
                result = IManager.GetCertDeviceViewResult(1, 10000, policyID, complianceType, filter, printerModelName).ToList();
            var gridResult = result.ToDataSourceResult(dsRequest);
            return Json(gridResult, JsonRequestBehavior.AllowGet);
        }
    }

}
