using System;
using System.Web;
using System.Web.Mvc;
using MimeZo.Models;
using MimeZo.Controllers.Filters;
using Obrefen.CWW;
using System.Reflection.Emit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Configuration;
using MimeZo.Domain;
using stringLocalize = MimeZo.Internationalization.StringLocalizer;
using MimeZo.SecurityProvider;
using MimeZo.CertManagement.Provider.InCommon;
using MimeZo.Logging;
using System.Security.Cryptography.X509Certificates;

namespace MimeZo.Controllers
{
    public partial class PolicyDetailedViewController : DMBaseController
    {
        #region Dashboard - Policy Detailed(ConfigSet) View by ModelName

        /// <summary>
        /// Serves the configuration policy panel for one model. Binding keeps chartType to the All,
        /// ConfigSet, Firmware and Password members, and the chart type is passed on to the view as
        /// bound.
        /// </summary>
        public ActionResult GetConfigSetPolicyDetailsByModel(string printerModelname, [Bind(Include = "All,ConfigSet,Firmware,Password")] ChartType chartType, int ComplianceType, string groupFilter)
        {
            // printerModelname is validated as an Integer, the same as the compliance code, so a
            // request carrying a model name that does not pass that check returns the full View
            // instead of the partial.
            if (!SecurityProvider.SecurityCommon.ValidateRequestData(Convert.ToString(ComplianceType), SecurityProvider.SecurityCommon.ObjectDataType.Integer)
            || !SecurityProvider.SecurityCommon.ValidateRequestData(printerModelname, SecurityProvider.SecurityCommon.ObjectDataType.Integer)
            || !SecurityProvider.SecurityCommon.ValidateRequestData(groupFilter, SecurityProvider.SecurityCommon.ObjectDataType.String))
            {
                return View();
            }

            // Only codes 1, 2, 3, 4 and 6 are mapped. Code 5 or any other valid integer leaves
            // ViewBag.ComplianceType and ViewBag.color unset.
            if (ComplianceType == 1)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_IN_COMPLIANCE");
                ViewBag.color = "#6DAF3D";
            }
            else if (ComplianceType == 2)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_COMPLIANCE_WARNING");
                ViewBag.color = "#FD9F13";
            }
            else if (ComplianceType == 3)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_COMPLIANCE_ERROR");
                ViewBag.color = "#D92231";
            }
            else if (ComplianceType == 4)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_NEWLY_COMPLIANT");
                ViewBag.color = "#41B8FF";
            }
            else if (ComplianceType == 6)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_NOT_SUPPORTED");
                ViewBag.color = "#696969";
            }

            ViewBag.PrinterModelName = printerModelname;
            ViewBag.ChartType = chartType;
            ViewBag.GroupFilter = groupFilter;

            // The path is relative to this controller's view folder, so moving the Dashboard views
            // breaks this lookup.
            return PartialView("../../Dashboard/_ModelPolicyViewDetails");
        }


        #endregion

        #region Certificate Security - Policy Detailed(ConfigSet) View by ModelName

        /// <summary>
        /// Serves the certificate-security panel for one model. Codes 1 to 3 choose the label and
        /// colour; any other valid integer sets neither ViewBag.ComplianceType nor ViewBag.color.
        /// </summary>
        public ActionResult GetCertificatePolicyDetailsByModel(string printerModelName, int complianceType, string groupfilter, string cafilter)
        {
            // All four parameters must pass validation before anything is put in ViewBag, so a
            // rejected request reaches the view with no model, filter or label values.
            if (!SecurityProvider.SecurityCommon.ValidateRequestData(Convert.ToString(complianceType), SecurityProvider.SecurityCommon.ObjectDataType.Integer)
            || !SecurityProvider.SecurityCommon.ValidateRequestData(printerModelName, SecurityProvider.SecurityCommon.ObjectDataType.Integer)
            || !SecurityProvider.SecurityCommon.ValidateRequestData(groupfilter, SecurityProvider.SecurityCommon.ObjectDataType.String)
            || !SecurityProvider.SecurityCommon.ValidateRequestData(cafilter, SecurityProvider.SecurityCommon.ObjectDataType.String))
            {
                return View();
            }

            if (complianceType == 1)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_SECURED");
                ViewBag.color = "#6DAF3D";
            }
            else if (complianceType == 2)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_ATTENTION_NEEDED");
                // Attention-needed uses the same red as the configuration panel's error state; the
                // two panels number their states differently, so code 2 means something different
                // in each.
                ViewBag.color = "#D92231";
            }
            else if (complianceType == 3)
            {
                ViewBag.ComplianceType = MimeZo.Internationalization.StringLocalizer.getString("SDE_NOT_SUPPORTED");
                ViewBag.color = "#696969";
            }

            ViewBag.PrinterModelName = printerModelName;
            ViewBag.GroupFilter = groupfilter;
            ViewBag.Cafilter = cafilter;

            return PartialView("../../Dashboard/SecurityCertificate/_ModelCertificatePolicyViewDetails");
        }

        #endregion
    }
}
