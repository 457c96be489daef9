using System;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Models;
using Kendo.Mvc.UI;
using MimeZo.Domain.Interfaces;
using MimeZo.Controllers.Filters;
using MimeZo.Internationalization;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Controllers
{
    public partial class PolicyDetailedViewController : DMBaseController
    {
        /// <summary>
        /// To get Configuration Policy details for selected printer
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="PrinterId"></param>
        /// <returns></returns>
        public ActionResult Result(string PolicyId, string PrinterId)
        {
            ViewBag.PrinterId = PrinterId;
            ViewBag.PolicyId = PolicyId;
            // Convert.ToInt32 returns 0 for a null string and throws FormatException for text that
            // is not a number, so a bad id fails before any lookup.
            int iPolicyId = System.Convert.ToInt32(PolicyId);
            int iPrinterId = System.Convert.ToInt32(PrinterId);

            // The two -1 values are passed as they stand, with the printer id as the only concrete
            // filter.
            PolicyResultFilterOptions option = new PolicyResultFilterOptions(-1, -1, iPrinterId);
            PolicyResult oResult = ((IPolicy)new PolicyManager()).GetPolicyResults(iPolicyId, option);
            // A run that has a start date but no printer details is flagged as an empty group so
            // the view can tell it apart from a run that has not started.
            if (!string.IsNullOrEmpty(oResult.StartDate) && (oResult.Results.lstPrinterDetails.Count == 0))
            {
                TempData["IsEmptygroup"] = true;
            }
            else
            {
                TempData["IsEmptygroup"] = false;
            }

            return PartialView("../../Dashboard/Configset/_Result", oResult);
        }

        /// <summary>
        /// To get Password Policy details for selected printer
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="PrinterId"></param>
        /// <returns></returns>
        public ActionResult PWResult(string PolicyId, string PrinterId)
        {
            ViewBag.PrinterId = PrinterId;
            ViewBag.PolicyId = PolicyId;

            IPasswordPolicy IPP = new PasswordPolicyManager();
            // Progress is loaded first, and the policy and the chosen printer's results are then
            // placed on the same result object for the view.
            PasswordPolicyResult PPR = IPP.GetPasswordPolicyProgress(Convert.ToInt32(PolicyId));
            PPR.PasswordPolicy = IPP.GetPolicyById(Convert.ToInt32(PolicyId));
            PPR.Results = IPP.GetPasswordPolicyResultsByPrinter(Convert.ToInt32(PolicyId), Convert.ToInt32(PrinterId));
            return PartialView("../../Dashboard/_PWResult", PPR);
        }

        /// <summary>
        /// To Enforce the Password Policy While Schedule not had assigned for the selected policy
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <param name="PrinterIds"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Customer Report User")]
        public ActionResult EnforcePasswordPolicy(int PolicyId, int[] PrinterIds, [Bind(Include = "AuditNow,UpdateNow")]Models.PasswordEnums.PolicyButtons buttonIds)
        {
          
            PasswordPolicy policy = ((IPasswordPolicy)new PasswordPolicyManager()).GetPolicyById(PolicyId);

            // A disabled password policy gets a message that depends on the button pressed, so the
            // user learns which action needs the policy enabled.
            if (!policy.Enabled)
            {
                if (buttonIds == PasswordEnums.PolicyButtons.AuditNow)
                    return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_PASSWORD_POLICY_NEEDS1") });
                else
                    return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_PASSWORD_POLICY_NEEDS2") });
            }
            
            // Only Pending blocks a password policy run; any other status lets it run again.
            if (policy.PolicyStatus == (int)DeploymentTaskStatus.Pending)
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_ENFORCEMENT_POLICY_RUNNING") });

            // Update and audit each have their own enable flag, checked only for the button that
            // was pressed.
            if (buttonIds == PasswordEnums.PolicyButtons.UpdateNow && !policy.EnableUpdate)
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_POLICY_NEEDS_BE") });

            if (buttonIds == PasswordEnums.PolicyButtons.AuditNow && !policy.EnableAudit)
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_POLICY_NEEDS_BE3") });

            // PrinterIds is passed through unchecked, so a null or empty array reaches the
            // enforcement call unchanged.
            iDeviceHealth.EnforcePasswordPolicy(policy.PolicyID, PrinterIds, buttonIds);
            return Json(new { IsSuccess = true });

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Customer Report User")]
        public ActionResult EnforcePolicy(int policyId, int[] PrinterIds)
        {
            // Configuration policies run only when enabled, free of duplicate config sets in the
            // policy, and not already Pending, checked in that order.
            IPolicy ifiguration = new PolicyManager();
            Policy policy = ifiguration.GetPolicyById(policyId);

            if (!policy.Enabled)
            {
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_CONFIGURATION_POLICY_NEEDS") });
            }

            // Conflicting config sets are reported before the Pending check, so a conflicted
            // policy that is also running gets the conflict message.
            if (ifiguration.CheckDuplicateConfigsetInPolicy(policyId).Count == 0)
            {
                if (policy.PolicyStatus == (int)DeploymentTaskStatus.Pending)
                    return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_ENFORCEMENT_POLICY_RUNNING") });
                
                // EnforcePolicy reports failure through its boolean result, which is returned to
                // the caller as a localized error instead of a thrown exception.
                if (iDeviceHealth.EnforcePolicy(policyId, PrinterIds))
                    return Json(new { IsSuccess = true });
                else
                    return Json(new { IsSuccess = false, ErrorTxt= StringLocalizer.getString("SDE_UNABLE_PERFORM_SELECTED") });
            }
            else
            {
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_CONFLICTED_SETTINGS_FOUND") });
            }
        }

        /// <summary>
        /// To Show Detail Drill Down Page for Certificate Policy Result
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="ComplianceType"></param>
        /// <param name="groupfilter"></param>
        /// <returns></returns>
        public ActionResult GetCertificatePolicyDetailResultList(int taskId, int ComplianceType, bool RemidiationChart, string groupfilter = "", string PrinterModelName = null)
        {
            ViewBag.PolicyId = taskId;
            ViewBag.ComplianceTypeID = ComplianceType;
            ViewBag.GroupFilter = groupfilter;

            // A null or empty model name is stored as "" so the view always receives a string.
            if (PrinterModelName != null && PrinterModelName != "")
            {
                ViewBag.PrinterModelName = PrinterModelName;
            }
            else
            {
                ViewBag.PrinterModelName = "";
            }

            // TempData keeps the policy id and compliance type only until the next request reads
            // them.
            TempData["PolicyId"] = taskId;
            TempData["ComplianceType"] = ComplianceType;

            // A compliance type outside these three leaves ViewBag.ComplianceType unset.
            if (ComplianceType == (int)DeploymentPolicyComplianceTypes.Secured)
            {
                ViewBag.ComplianceType = "SDE_SECURED";
            }
            else if (ComplianceType == (int)DeploymentPolicyComplianceTypes.AttentionNeeded)
            {

                ViewBag.ComplianceType = "SDE_ATTENTION_NEEDED";
            }
            else if (ComplianceType == (int)DeploymentPolicyComplianceTypes.NotSupported)
            {

                ViewBag.ComplianceType = "SDE_NOT_SUPPORTED";
            }

            CertificatePolicyStatistics oCertificatePolicy = ((IDeploymentTask)new DeploymentTaskManager()).GetPolicyById(taskId);

            ViewBag.PolicyName = oCertificatePolicy.PolicyName;
            ViewBag.PolicyType = oCertificatePolicy.PolicyType;
            ViewBag.ConfigureHttpsEnabled = oCertificatePolicy.HttpsConfiguredEnabled;
            ViewBag.Configure8021xEnabled = oCertificatePolicy.ConfiguredEnabled8021x;
            return PartialView("../../Dashboard/SecurityCertificate/_CertPolicyDeviceDrillDown", oCertificatePolicy);
        }

        /// <summary>
        /// To Enforce the Certificate Policy While Schedule not had assigned for the selected policy
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="PrinterIds"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Report Admin,CWW Report User,CWW Customer Report User")]
        public ActionResult EnforceCertPolicy(int policyId, int[] PrinterIds)
        {
            IDeploymentTask deploymenttask = new DeploymentTaskManager();
            DeploymentTask deploytask = deploymenttask.GetDeploymentTaskById(policyId);

            if (!deploytask.Enabled)
            {
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_CONFIGURATION_POLICY_NEEDS") });
            }
            // A certificate task is refused while Pending or Scheduled, or while its status icon
            // is the warning icon, so a run is not restarted on top of one still in progress or
            // flagged.
            if (deploytask.Status == DeploymentTaskStatus.Pending || deploytask.Status == DeploymentTaskStatus.Scheduled || deploytask.StatusIcon == "PolicResult_Warning")
            {
                return Json(new { IsSuccess = false, ErrorTxt = StringLocalizer.getString("SDE_TASK_CURRENTLY_PENDING1") });
            }
            else
            {
                // policyId is already an int here, so the conversion leaves its value unchanged;
                // the task is restarted rather than enforced per printer, so PrinterIds plays no
                // part in this path.
                deploymenttask.RestartTask(Convert.ToInt32(policyId));
                return Json(new { IsSuccess = true });
            }
            
        }
    }
}
