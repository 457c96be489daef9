using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    /// <summary>
    /// Runs an action in an ASP.NET domain of the test site's folder, where Razor compiles the views,
    /// and renders the view it returns. The action runs without its filters: the licence check needs
    /// SQL Server, so over HTTP these actions are refused before they run.
    /// </summary>
    public class ActionRenderer : MarshalByRefObject
    {
        public string Render(string controller, string action)
        {
            // The first request starts the application (Global.asax) and ASP.NET's build providers.
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Common/Blank", "", TextWriter.Null));
            var writer = new StringWriter();
            var http = new HttpContext(new SimpleWorkerRequest(controller + "/" + action, "", writer));
            HttpContext.Current = http;
            var route = new RouteData();
            route.Values["controller"] = controller;
            route.Values["action"] = action;
            var instance = (Controller)Activator.CreateInstance(typeof(DMBaseController).Assembly.GetType("MimeZo.Controllers." + controller + "Controller"));
            var context = new ControllerContext(new HttpContextWrapper(http), route, instance);
            instance.ControllerContext = context;
            var result = (ViewResultBase)instance.GetType().GetMethod(action, Type.EmptyTypes).Invoke(instance, null);
            result.ExecuteResult(context);
            http.Response.Flush();
            return writer.ToString();
        }

        public string Url(string controller, string action)
        {
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Common/Blank", "", TextWriter.Null));
            var http = new HttpContext(new SimpleWorkerRequest("Common/Blank", "", TextWriter.Null));
            return new UrlHelper(new RequestContext(new HttpContextWrapper(http), new RouteData()), RouteTable.Routes).Action(action, controller);
        }
    }

    [Collection("HostedSite")]
    public class ViewTests
    {
        private readonly HostedSite site;

        public ViewTests(HostedSite site)
        {
            this.site = site;
        }

        // The web application's route table (WelriVex's RouteConfig) reaches Common/Delay, whose Razor
        // view the site compiles and renders.
        [Fact]
        public void AViewIsRenderedThroughTheRoute()
        {
            HttpResponseMessage response = site.Client.GetAsync("Common/Delay").Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("<h2>Delay</h2>", response.Content.ReadAsStringAsync().Result.Trim());
        }

        // A new certificate authority: NewCA's form posts to the controller's Save (a URL from the
        // application's "Default" route) with the new authority's values (id 0, not enabled).
        [Fact]
        public void NewCertificateAuthorityFormPostsItsValuesToSave()
        {
            ActionRenderer renderer = site.Renderer();

            string html = renderer.Render("CertificateAuthority", "NewCA");

            Assert.Contains("<form action=\"/CertificateAuthority/Save\" method=\"post\">", html);
            Assert.Contains("name=\"CertificateAuthorityID\" type=\"number\" value=\"0\"", html);
            Assert.Contains("id=\"IsEnabled\" name=\"IsEnabled\" type=\"checkbox\" value=\"true\" />", html);
        }

        // A redirect to another action (RedirectToAction) is built from the route table: it leads to
        // the controller's action, not to the start page's route, which is registered first.
        [Fact]
        public void AnActionsUrlLeadsToTheController()
        {
            Assert.Equal("/FirmwareTask/Index", site.Renderer().Url("FirmwareTask", "Index"));
        }
    }
}
