using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MimeZo.Controllers.Tests
{
    /// <summary>
    /// The test site's application: the MVC part of the web application's start (WelriVex's Global.asax
    /// Application_Start) - its route table, Razor view engine, global filters, bundles and the
    /// adapter for the models' own required-field attribute. The rest of that
    /// start needs SQL Server (the settings), without which every request goes to the error page.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            XDMCWW_App.RouteConfig.RegisterRoutes(RouteTable.Routes);
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new RazorViewEngine());
            XDMCWW_App.FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            XDMCWW_App.BundleConfig.RegisterBundles(System.Web.Optimization.BundleTable.Bundles);
            DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(MimeZo.Models.Devices.XDMRequiredValidationAttribute), typeof(RequiredAttributeAdapter));
        }
    }
}
