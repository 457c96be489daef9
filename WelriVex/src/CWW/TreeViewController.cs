using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Obrefen.CWW.CWWLib;
using System.Web;
using System.Web.SessionState;
using System.Web.Http.WebHost;

namespace Obrefen.CWW
{
    /// <summary>
    /// Web API endpoints that return the printer, queue and computer group trees one level at a
    /// time.
    /// </summary>
    [RoutePrefixAttribute("api/TreeView")]
    public class TreeViewController : ApiController
    {
        Group objGroup;
        GlobalSettings GS;

        /// <summary>
        /// A new controller is made for each request, so objGroup is not shared between calls.
        /// </summary>
        public TreeViewController()
        {
            GS = GlobalSettings.getInstance();
            objGroup = new Group(GS);
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("PrinterRootNode")]
        public List<TreeViewNode> SetupPrinterRootNode(bool isCustomerView)
        {
            // lang is only there to satisfy the out parameter; just the returned id is used.
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetPrinterRootNode();
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("PrinterChildNode")]
        public List<TreeViewNode> SetupPrinterChildNode(bool isCustomerView, int Id)
        {
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetPrinterGroupNode(Id);
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("QueueRootNode")]
        public List<TreeViewNode> SetupQueueRootNode(bool isCustomerView)
        {
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetQueueRootNode();
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("QueueChildNode")]
        public List<TreeViewNode> SetupQueueChildNode(bool isCustomerView, int Id)
        {
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetQueueGroupNode(Id);
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("ComputerRootNode")]
        public List<TreeViewNode> SetupComputerRootNode(bool isCustomerView)
        {
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetComputerRootNode();
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Authorize]
        [System.Web.Http.ActionName("ComputerChildNode")]
        public List<TreeViewNode> SetupComputerChildNode(bool isCustomerView, int Id)
        {
            string lang = "";
            // If language is specified in paramater use it otherwise get the language from cookie
            objGroup.LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);
            objGroup.IsCustomerView = isCustomerView;

            return objGroup.GetComputerGroupNode(Id);
        }

    }

/// <summary>
/// Route handler that swaps in a handler with session access for the tree view routes.
/// </summary>
public class TreeViewControllerRouteHandler : System.Web.Http.WebHost.HttpControllerRouteHandler
{
    protected override IHttpHandler GetHttpHandler(System.Web.Routing.RequestContext requestContext)
    {
        return new TreeViewHttpControllerHandler(requestContext.RouteData);
    }
}

/// <summary>
/// IRequiresSessionState gives these Web API calls access to session, which Web API does not have
/// by default.
/// </summary>
public class TreeViewHttpControllerHandler : HttpControllerHandler, IRequiresSessionState
{
    public TreeViewHttpControllerHandler(System.Web.Routing.RouteData routeData) : base(routeData) { }
}
}
