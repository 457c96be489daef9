using System.Web;
using System.Web.Mvc;
using MimeZo.Models;
using MimeZo.Domain.Interfaces;
using MimeZo.Domain;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Every action in this controller and those it inherits requires a valid licence first, on top
    /// of the role check below.
    /// </summary>
    [LicenseRequiredFilter]

    [System.Web.Mvc.Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin,CWW Edit Device Admin,CWW Report Admin,CWW Report User,CWW Users,CWW Customer Report User")]
    public class PasswordAssessmentController : ConfigSetPolicyController
    {
        IPasswordAssessment iPasswordAssessment;

        public PasswordAssessmentController()
        {
            iPasswordAssessment = new PasswordAssessmentManager();
        }
    }
}
