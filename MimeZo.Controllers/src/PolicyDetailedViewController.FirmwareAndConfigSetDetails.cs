using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MimeZo.Domain.Interfaces;
using MimeZo.Domain;
using MimeZo.Models;
using MimeZo.Internationalization;
using MimeZo.SecurityProvider;
using ChartType = MimeZo.Models.ChartType;

namespace MimeZo.Controllers
{
    public partial class PolicyDetailedViewController : DMBaseController
    {
        /// <summary>
        /// This method retrieves the list of devices based on device model and Configurations Compliance details
        /// to drilldown for the firmware progress bar
        /// The below mentioned compliance types are possible in firmware progress bar drill down function
        /// NonCompliantDevice = 0,
        /// CompliantDevice = 1,
        /// NewlyCompliant = 2,
        /// InProgress = 3,
        /// CantCommunicate = 4
        /// </summary>
        public ActionResult GetDetailedFirmwareComplianceProgressList(string policyName, int policyId, string complianceType)
        {
            // An unrecognized or null complianceType keeps 0, so the query runs as
            // NonCompliantDevice while ViewBag.ComplianceType stays unset.
            int compType = 0;
            if (complianceType == "NonCompliantDevice")
            {
                compType = 0;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NONCOMPLIANT_DEVICES_LIST", 0);
            }
            else if (complianceType == "CompliantDevice")
            {
                compType = 1;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANT_DEVICES_LIST", 0);
            }
            else if (complianceType == "NewlyCompliant")
            {
                compType = 2;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NEWLY_COMPLIANT_DEVICES", 0);
            }
            else if (complianceType == "InProgress")
            {
                compType = 3;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_IN_PROGRESS_DEVICES", 0);
            }
            else if (complianceType == "CantCommunicate")
            {
                compType = 4;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_CANT_COMMUNICATE_DEVICES", 0);
            }

            ViewBag.TitleName = StringLocalizer.getString("SDE_POLICY", 0) + ": " + policyName;
            // compType must match the firmware numbering 0 to 4 above, which differs from the
            // configuration-set numbering 1 to 6 used below.
            IList<MimeZo.Models.Printer> tempResult = iDeviceHealth.GetDetailedFirmwareComplianceProgressList(policyId, compType);
            return PartialView("../../Dashboard/_PolicyDetailViewList", tempResult);

        }

        /// <summary>
        /// Gets the configuration set drill down results based on the policy id and the compliance type.
        /// </summary>
        public ActionResult GetPolicyDetailsResultlist(int policyId, int complianceType, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, string groupfilter, string PrinterModelName = null)
        {
            bool Validateview = false;
            // PrinterModelName is checked as an Integer even though it is a string parameter; all
            // four checks must pass or the plain view is returned.
            if ((SecurityCommon.ValidateRequestData(Convert.ToString(policyId), SecurityCommon.ObjectDataType.Integer)) && (SecurityCommon.ValidateRequestData(Convert.ToString(complianceType), SecurityCommon.ObjectDataType.Integer)) && (SecurityCommon.ValidateRequestData(PrinterModelName, SecurityCommon.ObjectDataType.Integer)) && (SecurityCommon.ValidateRequestData(groupfilter, SecurityCommon.ObjectDataType.String)))
            {
                Validateview = true;
            }
            if (Validateview)
            {
                // Every chart type except ConfigSet, including All, Firmware and Password, goes to
                // the password/compliance result list.
                if (chartType == ChartType.ConfigSet) // Condition to check the drilldown chart type to be Configset
                {
                    return GetConfigsetDetailResultList(policyId, complianceType, groupfilter, PrinterModelName); // Different drill down result page with Device type and Configuration details 
                }
                else
                {
                    // The false argument is passed positionally; check the parameter order of
                    // GetPasswordDetailResultList before adding arguments.
                    return GetPasswordDetailResultList(policyId, complianceType, false, groupfilter, PrinterModelName); // Different drill down result page with Devices compliance details
                }
            }
            else
            {
                return View();
            }
        }
        public ActionResult GetConfigsetDetailResultList(int policyId, int ComplianceType, string groupfilter, string PrinterModelName = null)
        {
            ViewBag.PolicyId = policyId;
            ViewBag.ComplianceTypeID = ComplianceType;
            ViewBag.PrinterModelName = PrinterModelName;
            ViewBag.GroupFilter = groupfilter;
            // TempData survives only into the next request, so a follow-up action can read the
            // policy and compliance type once without query parameters.
            TempData["PolicyId"] = policyId;
            TempData["ComplianceType"] = ComplianceType;

            // The configuration-set numbering is 1 compliant, 2 partly compliant, 3 non-compliant,
            // 4 newly compliant, 5 unreachable, 6 unsupported; any other value leaves
            // ViewBag.ComplianceType unset.
            if (ComplianceType == 1)
            {
                // These are resource keys rather than localized text, unlike the firmware action,
                // so the view has to resolve them itself.
                ViewBag.ComplianceType = "SDE_COMPLIANT_DEVICES_LIST";
            }
            else if (ComplianceType == 2)
            {
                ViewBag.ComplianceType = "SDE_PARTIALLY_COMPLIANT_DEVICES1";
            }
            else if (ComplianceType == 3)
            {
                ViewBag.ComplianceType = "SDE_NONCOMPLIANT_DEVICES_LIST";
            }
            else if (ComplianceType == 4)
            {
                ViewBag.ComplianceType = "SDE_NEWLY_COMPLIANT_DEVICES";
            }
            else if (ComplianceType == 5)
            {
                ViewBag.ComplianceType = "SDE_CANT_COMMUNICATE_DEVICES";
            }
            else if (ComplianceType == 6)
            {
                ViewBag.ComplianceType = "SDE_NOT_SUPPORTED";
            }

            IPolicy policyManager = new PolicyManager();
            // details is dereferenced without a null check, so an unknown policyId fails here.
            PolicyResult details = policyManager.GetConfigPolicyDetailsByID(policyId);
            ViewBag.PolicyName = details.PolicyName;
            return PartialView("../../Dashboard/Configset/_PolicyDeviceDrillDown", details);
        }
    }
}
