using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Models;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace MimeZo.Controllers
{
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Customer Report User,CWW Users")]
    [LicenseRequiredFilter]
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class PolicyDetailedViewController : DMBaseController
    {
        private IDeviceHealth iDeviceHealth;
        /// <summary>
        /// iPasswordPolicy is never assigned in this constructor.
        /// </summary>
        private IPasswordPolicy iPasswordPolicy;
        public PolicyDetailedViewController()
        {
            iDeviceHealth = new DeviceHealthManager();
        }
        public ActionResult GetFirmWareDetailResultList(string policyName, int policyId, bool inCompliance, string groupFilter)
        {
            DashboardFilters filters = new DashboardFilters()
            {
                DeviceGroupsFilter = groupFilter
            };

            ViewBag.ComplianceType = inCompliance ? StringLocalizer.getString("SDE_COMPLIANT_DEVICES_LIST", 0) : StringLocalizer.getString("SDE_NONCOMPLIANT_DEVICES_LIST", 0);
            ViewBag.TitleName = StringLocalizer.getString("SDE_POLICY", 0) + ": " + policyName;
            IList<Printer> finalList = iDeviceHealth.GetFirmWareDetailResultList(policyId, inCompliance, filters);
            // All three firmware actions render the same partial view, which must accept an
            // IList<Printer> model.
            return PartialView("../../Dashboard/_PolicyDetailViewList", finalList);
        }

        /// <summary>
        /// This model drill-down takes no group filter, unlike the policy and overall lists.
        /// </summary>
        public ActionResult GetFirmWareModelDetailResultList(string PrinterModelName, bool inCompliance)
        {
            ViewBag.ComplianceType = inCompliance ? StringLocalizer.getString("SDE_COMPLIANT_DEVICES_LIST", 0) : StringLocalizer.getString("SDE_NONCOMPLIANT_DEVICES_LIST", 0);
            ViewBag.TitleName = StringLocalizer.getString("SDE_MODEL", 0) + ": " + PrinterModelName;
            IList<Printer> finalList = iDeviceHealth.GetFirmWareDetailResultListByModel(PrinterModelName, inCompliance);
            return PartialView("../../Dashboard/_PolicyDetailViewList", finalList);
        }

        public ActionResult GetFirmWareDetailOverallResultList(string titleName, string complianceType, string groupFilter)
        {
            DashboardFilters filters = new DashboardFilters()
            {
                DeviceGroupsFilter = groupFilter
            };

            // Any complianceType matching no label falls through as non-compliant and leaves
            // ViewBag.ComplianceType unset.
            bool inCompliance=false;

            // complianceType is matched against the localized display labels, so the caller must
            // send the label text in the current UI language; a raw key or another language's
            // label matches no branch.
            if (complianceType == StringLocalizer.getString("SDE_IN_COMPLIANCE", 0))
            {
                inCompliance = true;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANT_DEVICES_LIST", 0);
            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_WARNING", 0))
            {
                // Warning and error both map to the same non-compliant list; the device query only
                // distinguishes compliant from not.
                inCompliance = false;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NONCOMPLIANT_DEVICES_LIST", 0);
            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_ERROR", 0))
            {
                inCompliance = false;
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NONCOMPLIANT_DEVICES_LIST", 0);
            }
            
            ViewBag.TitleName = titleName;
            // Policy id 0 is passed for the overall view, in place of a single policy's id.
            IList<Printer> finalList = iDeviceHealth.GetFirmWareDetailResultList(0, inCompliance, filters);
            return PartialView("../../Dashboard/_PolicyDetailViewList", finalList);
        }

        public ActionResult GetPasswordDetailOverallResultList(string complianceType, string groupFilter)
        {
            // The password view gets no device list here, only the group filter and state, so the
            // partial view must load its rows itself.
            ViewBag.groupFilter = groupFilter;
            // Each recognised state echoes its own label and sets the colour the partial view uses
            // for it; an unrecognised state sets neither, leaving only groupFilter for the view.
            if (complianceType == StringLocalizer.getString("SDE_IN_COMPLIANCE", 0))
            {                
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_IN_COMPLIANCE", 0);
                ViewBag.color = "#6DAF3D";
            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_WARNING", 0))
            {                
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANCE_WARNING", 0);
                ViewBag.color = "#FD9F13";
            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_ERROR", 0))
            {                               
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANCE_ERROR", 0);
                ViewBag.color = "#D92231";
            }
            else if (complianceType == StringLocalizer.getString("SDE_NEWLY_COMPLIANT", 0))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NEWLY_COMPLIANT", 0);
                ViewBag.color = "#41B8FF";
            }
            else if (complianceType == StringLocalizer.getString("SDE_NOT_SUPPORTED", 0))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NOT_SUPPORTED", 0);
                ViewBag.color = "#696969";
            }
            return PartialView("../../Dashboard/_PolicyViewPasswordDetails");
        }


    }
}
