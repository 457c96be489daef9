using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MimeZo.Models;
using MimeZo.Domain;
using System.Dynamic;
using Kendo.Mvc.UI;
using MimeZo.Domain.Interfaces;
using Kendo.Mvc.Extensions;
using MimeZo.Controllers.Filters;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    public partial class PolicyDetailedViewController : DMBaseController
    {
        public ActionResult GetPasswordDetailResultList(int policyId, int ComplianceType,bool RemidiationChart, string groupfilter, string PrinterModelName = null)
        {
            ViewBag.PolicyId = policyId;
            ViewBag.ComplianceType = ComplianceType;
            ViewBag.GroupFilter = groupfilter;
            // Saved in TempData so the follow-up grid requests (GetPrinters, GetPWPrinters) can
            // recover the policy and compliance type without the client sending them.
            TempData["PolicyId"] = policyId;
            TempData["ComplianceType"] = ComplianceType;
            TempData["RemidiationChart"] = RemidiationChart;
            // Maps the numeric compliance type to a resource key for the view title; any value
            // outside 1 to 10 leaves ViewBag.ComplianceType as the raw number.
            if (ComplianceType == 1)
            {
                ViewBag.ComplianceType = "SDE_COMPLIANT_DEVICES_LIST";
            }
            else if (ComplianceType == 2)
            {
                ViewBag.ComplianceType = "SDE_WARNING_DEVICES_LIST";
            }
            else if (ComplianceType == 3)
            {
                ViewBag.ComplianceType = "SDE_NONCOMPLIANT_DEVICES_LIST";
            }
            else if (ComplianceType == 4)
            {
                ViewBag.ComplianceType = "SDE_CANT_COMMUNICATE_DEVICES";
            }
            else if (ComplianceType == 5)
            {
                ViewBag.ComplianceType = "SDE_PASSED";
            }
            else if (ComplianceType == 6)
            {
                ViewBag.ComplianceType = "SDE_OLD_PASSWORD_PASSED";
            }
            else if (ComplianceType == 7)
            {
                ViewBag.ComplianceType = "SDE_FAILED";
            }
            else if (ComplianceType == 8)
            {
                ViewBag.ComplianceType = "SDE_NOT_SUPPORTED";
            }
            else if (ComplianceType == 9)
            {
                ViewBag.ComplianceType = "SDE_IN_PROGRESS";
            }
            else if(ComplianceType == 10)
            {
                ViewBag.ComplianceType = "SDE_DEFAULT_PASSWORD_PASSED";
            }
            PasswordPolicy policy = ((IPasswordPolicy)new PasswordPolicyManager()).GetPolicyById(policyId);
            ViewBag.PolicyName = policy.PolicyName;
            ViewBag.PrinterModelName = PrinterModelName;
            return PartialView("../../Dashboard/_PwdPolicyDeviceDrillDown", policy);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinters([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {         
            // A page size of zero would return empty pages, so ten rows are used when the grid
            // sends none.
            if (dsRequest.PageSize == 0)
            {
                dsRequest.PageSize = 10;
            }
            // The grid's paging calls carry no policy or compliance type, so they come from
            // TempData stored by the drill-down action; Peek keeps them for later page requests,
            // where a plain read would drop them after the first.
            int policyId = Convert.ToInt32(TempData.Peek("PolicyId"));
            int complianceType = Convert.ToInt32(TempData.Peek("ComplianceType"));
            DataSourceResult result = iDeviceHealth.GetCompliancePrinterList(dsRequest.Page, dsRequest.PageSize,policyId,complianceType).ToDataSourceResult(dsRequest);
            return Json(result);
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPWPrinters([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {
            // Same default as GetPrinters: zero becomes ten rows per page.
            if (dsRequest.PageSize == 0)
            {
                dsRequest.PageSize = 10;
            }
            int policyId = Convert.ToInt32(TempData.Peek("PolicyId"));
            int complianceType = Convert.ToInt32(TempData.Peek("ComplianceType"));
            // RemidiationChart comes from TempData stored by the drill-down action; if it is
            // missing, Convert.ToBoolean sees null and yields false.
            bool RemidiationChart = Convert.ToBoolean(TempData.Peek("RemidiationChart"));
            DataSourceResult result = iDeviceHealth.GetPasswordPWPrinterList(dsRequest.Page, dsRequest.PageSize, policyId, complianceType,RemidiationChart).ToDataSourceResult(dsRequest);
            return Json(result);
        }
        [HttpPost]
        public ActionResult PrinterResult(string policyId, string printerId)
        {
            UrlHelper urlHelper = new UrlHelper(Request.RequestContext);
            // Only a URL is returned as JSON; the client script performs the navigation itself.
            string redirectUrl = urlHelper.RouteUrl("Default", new { action = "Result", controller = "PolicyDetailedView", policyId = policyId, printerId = printerId });
            return Json(new { RedirectURL = redirectUrl });
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult PWPrinterResult(string policyId, string printerId)
        {
            UrlHelper urlHelper = new UrlHelper(Request.RequestContext);
            string redirectUrl = urlHelper.RouteUrl("Default", new { action = "PWResult", controller = "PolicyDetailedView", policyId = policyId, printerId = printerId });
            return Json(new { RedirectURL = redirectUrl });
        }

        public ActionResult FilteredResults(int filter, int failureFilter, int printerID, int policyId)
        {
            MimeZo.Domain.PolicyManager mgr = new PolicyManager();
            PolicyResult viewModel = null;
            PolicyResultFilterOptions filterOptions = new PolicyResultFilterOptions(filter, failureFilter, printerID);

            viewModel = ((IPolicy)mgr).GetPolicyResults(policyId, filterOptions);

            if (filterOptions.ResultFilter == PolicyResultFilter.Failed)
            {
                // Collects every distinct ResponseStatus across all printers, features and
                // sub-features to fill the failure-reason dropdown.
                IEnumerable<SelectListItem> list = viewModel.Results.lstPrinterDetails
                    .SelectMany(printer => printer.Features)
                    .SelectMany(feature => feature.SubFeatures)
                    .SelectMany(props => props.DeviceProperties)
                    .Select<DeviceProperty, String>(dp => dp.ResponseStatus)
                    .Distinct()
                    .Select(reason => new SelectListItem { Text = reason.ToString(), Value = reason.Trim().GetHashCode().ToString() });
                // The list is stored lazily; the query runs when the view enumerates it, which
                // must happen while viewModel is still alive in this request.
                TempData["FailureReasons"] = list;
            }
            return PartialView("../../Devices/Policy/_ResultDetails", viewModel);
        }


        [HttpGet]
        public ActionResult PWFilteredResults(int filter, int failureFilter, int printerID, int policyId)
        {

            PasswordPolicyResult viewModel = null;
            iPasswordPolicy = new PasswordPolicyManager();
            PolicyResultFilterOptions filterOptions = new PolicyResultFilterOptions(filter, failureFilter, printerID);
            viewModel = iPasswordPolicy.GetPasswordPolicyProgress(policyId);
            viewModel.PasswordPolicy = iPasswordPolicy.GetPolicyById(Convert.ToInt32(policyId));
            viewModel.Results = iPasswordPolicy.GetPasswordPolicyResultsByPrinterFilter(policyId, printerID, filter);
            // Marks the group as empty only when the policy has started and no printer matched,
            // which lets the view tell "not run yet" apart from "ran with no devices".
            if(!String.IsNullOrEmpty(viewModel.StartDate) && viewModel.Results.lstPrinterDetails.Count == 0)
            {
                TempData["IsEmptygroup"] = true;
            }
            else
            {
                TempData["IsEmptygroup"] = false;
            }
            if (filterOptions.ResultFilter == PolicyResultFilter.Failed)
            {
                string list = null;

                // The password path has a single status per printer, so the dropdown gets exactly
                // one reason.
                list = iPasswordPolicy.GetPWPrinterStatus(printerID);
                IList<SelectListItem> res = new List<SelectListItem>();
                // Trim on a null status throws here, so GetPWPrinterStatus must return a string
                // for a failed printer.
                res.Add(new SelectListItem { Text = list, Value = list.Trim().GetHashCode().ToString() });
                
                TempData["FailureReasons"] = res;
            }
            return PartialView("../../Password/Policy/_PWResultDetails", viewModel);
        }
    }
}
