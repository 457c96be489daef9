using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MimeZo.Controllers.Tests
{
    /// <summary>
    /// The test site's application: the MVC route the web application's RouteConfig gives the
    /// controllers ({controller}/{action}/{id}, Dashboard/DeviceHealth by default).
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Dashboard", action = "DeviceHealth", id = UrlParameter.Optional });
        }
    }
}
