using System.Web.Mvc;
using MimeZo.Internationalization;
namespace MimeZo.Controllers
{
    using MimeZo.Controllers.Filters;
    using MimeZo.Domain;


    public partial class PolicyDetailedViewController : DMBaseController
    {
        /// <summary>
        /// Returns the policy compliance detail panel, passing the chosen status, its display color
        /// and the group filter to the view.
        /// </summary>
        public ActionResult GetConfigSetDetailOverallResultList(string complianceType, string groupFilter)
        {

            ViewBag.groupFilter = groupFilter;

            // complianceType is matched against the localized label, not a key, so callers must
            // send the text in the current UI language; any other value leaves ComplianceType and
            // color unset and the view gets nulls.
            if (complianceType == StringLocalizer.getString("SDE_IN_COMPLIANCE"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_IN_COMPLIANCE");
                ViewBag.color = "#6DAF3D";


            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_WARNING"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANCE_WARNING");
                ViewBag.color = "#FD9F13";
            }
            else if (complianceType == StringLocalizer.getString("SDE_COMPLIANCE_ERROR"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_COMPLIANCE_ERROR");
                ViewBag.color = "#D92231";
            }
            else if (complianceType == StringLocalizer.getString("SDE_NEWLY_COMPLIANT"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NEWLY_COMPLIANT");
                ViewBag.color = "#41B8FF";
            }
            else if (complianceType == StringLocalizer.getString("SDE_NOT_SUPPORTED"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NOT_SUPPORTED");
                ViewBag.color = "#696969";
            }
            // The path is relative to this controller's view folder, so moving either breaks the
            // lookup.
            return PartialView("../../Dashboard/_PolicyViewDetails");
        }

        /// <summary>
        /// Returns the certificate status detail panel; ccfilter is passed to the view as CAFilter
        /// alongside the group filter.
        /// </summary>
        public ActionResult GetCertificateOverallResultList(string complianceType, string groupFilter, string ccfilter)
        {

            ViewBag.groupFilter = groupFilter;
            ViewBag.CAFilter = ccfilter;
            // Only these three labels are recognized here; an unmatched or null complianceType
            // still renders the panel but without ComplianceType or color.
            if (complianceType == StringLocalizer.getString("SDE_SECURED"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_SECURED");
                ViewBag.color = "#6DAF3D";


            }
            else if (complianceType == StringLocalizer.getString("SDE_ATTENTION_NEEDED"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_ATTENTION_NEEDED");
                ViewBag.color = "#D92231";
            }
            else if (complianceType == StringLocalizer.getString("SDE_NOT_SUPPORTED"))
            {
                ViewBag.ComplianceType = StringLocalizer.getString("SDE_NOT_SUPPORTED");
                ViewBag.color = "#696969";
            }

            return PartialView("../../Dashboard/SecurityCertificate/_CertificateViewDetails");
        }
    }
}
