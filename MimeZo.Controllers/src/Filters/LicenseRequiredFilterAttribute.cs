using System.Web.Mvc;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Lets an action run only while the product is licensed, as the web forms' base page does:
    /// an unlicensed request is sent to the licence page instead.
    /// </summary>
    public class LicenseRequiredFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            License license = new License((IGlobalSettings)GlobalSettings.getInstance());
            if (!license.IsLicensed)
            {
                filterContext.Result = new RedirectResult(UrlHelper.GenerateContentUrl("~/Administration/adminLicense.aspx", filterContext.HttpContext));
                return;
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
