/*
 * Sets up URL routing for an application that mixes Web Forms pages with MVC controllers, and
 * registers the Web API used for device posts. In RegisterRoutes the order matters: the empty-URL
 * page route is tried first, so the site root serves default.aspx, and any other path falls
 * through to the controller/action/id pattern, which defaults to Dashboard/DeviceHealth.
 * WebApiConfig.Register switches XML formatting to XmlSerializer and adds attribute routes before
 * the convention route.
 */
using System.Web.Mvc;
using System.Web.Routing;
using System.Xml.Serialization;
using System.Web.Http;
using Obrefen.CWW.CWWLib;


namespace XDMCWW_App
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Handler requests ending in .axd skip routing and go straight to their handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Navigates to the default.aspx anyway when the path (URL) '~/' is given.

            // (Only for a request without a controller: URLs built from a controller and action,
            // RedirectToAction's among them, go to the MVC route below.)
            routes.MapPageRoute("WebFormDefault", "", "~/default.aspx", false, null, new RouteValueDictionary { { "controller", "" } });

            //We use the default menu of "Dashboard" to group the common requested menus from the users
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Dashboard", action = "DeviceHealth", id = UrlParameter.Optional }
            );
        }

        // Route to be able to post service calls from a touchless device.
        public static class WebApiConfig
        {
            public static void Register(HttpConfiguration config)
            {
                // Set up the XML serializer that supports the DeviceRequest object
                config.Formatters.XmlFormatter.UseXmlSerializer = true;
                // DeviceRequest gets an explicit XmlSerializer, so XML request bodies bind to it
                // through that serializer.
                config.Formatters.XmlFormatter
                    .SetSerializer<DeviceRequest>(new XmlSerializer(typeof(DeviceRequest)));

                // Web API routes
                config.MapHttpAttributeRoutes();

                // A request to api/v2/XDM with no controller segment goes to ObrefenDeviceCheckIn,
                // and the id segment may be left out.
                config.Routes.MapHttpRoute(
                    name: "TouchlessApi",
                    routeTemplate: "api/v2/XDM/{controller}/{id}",
                    defaults: new { id = RouteParameter.Optional, controller = "ObrefenDeviceCheckIn" }
                );
            }
        }
    }
}
