using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using XDMCWW_App;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using System.Web.UI;
using Unity;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AssemblyValidation;
using MimeZo.Controllers;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.Http.Routing;
using MimeZo.SecurityProvider;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using WelriVex;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace WelriVex
{
    public class SessionInfo
    {
        public string UserName { get; set; }
        public DateTime Expires { get; set; }
        public bool IsExpired { get; set; }
    }
}

namespace Obrefen.CWW
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                System.Web.Helpers.AntiForgeryConfig.SuppressXFrameOptionsHeader = true;
                System.Web.Mvc.MvcHandler.DisableMvcResponseHeader = true;
                GlobalConfiguration.Configure(XDMCWW_App.RouteConfig.WebApiConfig.Register);


                var route = RouteTable.Routes.MapHttpRoute(
                   name: "DefaultApi",
                   routeTemplate: "api/{controller}/{action}/{id}",
                   defaults: new { id = RouteParameter.Optional }
               );
                route.RouteHandler = new TreeViewControllerRouteHandler();
                XDMCWW_App.RouteConfig.RegisterRoutes(RouteTable.Routes);

                ViewEngines.Engines.Clear();
                ViewEngines.Engines.Add(new RazorViewEngine());
                FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
                BundleConfig.RegisterBundles(BundleTable.Bundles);
                UnityContainer unity = new UnityContainer();
                unity.RegisterType<IController, PolicyController>("Policy");
                //NOTE: To register the adapter for Required attribute(When using the custom required validation attribute).
                DataAnnotationsModelValidatorProvider.RegisterAdapter(typeof(MimeZo.Models.Devices.XDMRequiredValidationAttribute), typeof(System.Web.Mvc.RequiredAttributeAdapter));
                // hook language dictionary object up to Global Settings So that we can initialize string helper
                GlobalSettings GS = GlobalSettings.getInstance();
                LanguageDictionary LD = LanguageDictionary.getInstance(GS);
                Application["languagedictionary"] = LD;
                GS.LangObject = LD;
                // Fetches one string at start-up so the dictionary is loaded before the first
                // request.
                LD.getString("en", "SDE_OK");
                //initialize eip help string manager
                EIPHelpStringManager eipHelpStrMgr = new EIPHelpStringManager();
                Application["eiphelp"] = eipHelpStrMgr;

                // We initialized an integer for product difference between 
                //CWW light (ProductID = 1)
                // and CWWPro (ProductID = 2).
                // We put it here to avoid the delay time when it queries the registry key.
                Application["productID"] = 1;

                // The shared session table exists only when both the Pro product and the
                // concurrent session limit are on. Session_Start and Session_End use it under the
                // same two flags.
                if (GS.CWWPro && GS.gs_isConcurrentSessionLimitEnabled)
                {
                    Dictionary<string, SessionInfo> sessionCollections = null;
                    if (Application["SessionCollections"] == null)
                    {
                        sessionCollections = new Dictionary<string, SessionInfo>();
                        sessionCollections.Clear();
                        Application["SessionCollections"] = sessionCollections;
                    }
                }

                //Initialize the remoting configuration.
                System.Runtime.Remoting.RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);

                GS.gs_ApplicationDirectory = Server.MapPath("~/");
                GS.ApplicationDirectory = Server.MapPath("~/");

                // Start all the background worker threads
                Common.applicationStart(GS);
                // Assembly checks run unless the DynamicLibrary setting equals this exact value.
                // Otherwise every file in bin is checked now, and every later assembly load is
                // checked too.
                if (ConfigurationManager.AppSettings["DynamicLibrary"] != "C14A26268C02752D800BA4FEDFAA4641D5BF828A5E6F5EF85285E52E5A54B6A2")
                {
                    //Validate assemblies.
                    ValidateAssembly();
                    AppDomain currentDomain = AppDomain.CurrentDomain;

                    /* LAOD Event handler for Validation of .DLL of System binaries */
                    currentDomain.AssemblyLoad += new AssemblyLoadEventHandler(AssemblyLoadEventHandler);
                }

                //Initialize the Scheduler
                Common.getScheduler(GS);

                // The Error handler is attached late in start-up. A failure before this point
                // never reaches Application_OnError.
                Error += new EventHandler(Application_OnError);

                System.Web.Optimization.PreApplicationStartCode.Start();
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // Only the SQL error number is stored, not the message.
                Application["AppError"] = sqlEx.Number;
            }
            catch (DLLSignatureException DLLSignatureEx)
            {
                ErrorLog.getInstance().logError(DLLSignatureEx.Message);
                Application["AppError"] = DLLSignatureEx.Message;
            }
            catch (Exception ex)
            {
                Application["AppError"] = ex.Message + " StackTrace : " + ex.StackTrace;
            }
        }

        protected void Application_PreSendRequestHeaders(Object sender, EventArgs e)
        {
            HttpApplication app = sender as HttpApplication;
            if (app != null && app.Context != null)
            {
                app.Context.Response.Headers.Remove("Server");
                app.Context.Response.Headers.Remove("X-Powered-By");
                app.Context.Response.Headers.Remove("X-AspNet-Version");
                app.Context.Response.Headers.Remove("X-AspNetMvc-Version");
            }
        }

        public override string GetVaryByCustomString(System.Web.HttpContext context, string arg)
        {
            // The cache key is built from every keyword that appears in arg. For example,
            // "skin;page" gives "page=...skin=...". If no keyword matches, the base class handles
            // the value.
            string sResult = "";
            if (arg.IndexOf("acceptlanguage") >= 0)
            {
                sResult = "acceptlanguage=";
                if (context.Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"] != null)
                    sResult += context.Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"].ToString();
            }
            if (arg.IndexOf("xamlink") >= 0)
            {
                GlobalSettings GS = GlobalSettings.getInstance();
                //If SignalR is not supported, then creating a new connection in Jscript in DevicePanel page.
                bool gs_isSignalrSupported = GS.gs_assetMgrPushEnabled && GS.gs_assetMgrWebService;
                sResult += "xamlink=" + gs_isSignalrSupported.ToString();
            }
            if (arg.IndexOf("printserver") >= 0)
            {
                GlobalSettings GS = GlobalSettings.getInstance();
                StringBuilder sPrintServerList = new StringBuilder();
                using (IDataReader serverIDs = new ComputersDB(GS.Dsn).getAllServerNamesOrdered())
                {
                    while (serverIDs != null && serverIDs.Read())
                    {
                        // Server IDs are joined with a trailing comma in database order, so adding
                        // or removing a print server changes the key.
                        sPrintServerList.AppendFormat("{0},", Common.getDBInt32(serverIDs, "c_ComputersID"));
                    }
                }
                sResult += "printserver=" + sPrintServerList.ToString();
            }
            if (arg.IndexOf("page") >= 0)
            {
                // Drops the first four characters of the handler's type name.
                sResult += "page=" + context.Handler.ToString().Substring(4);
            }
            if (arg.IndexOf("skin") >= 0)
            {
                WidgetWithSkin aWidget = new StyledLabel();
                sResult += "skin=" + aWidget.Skin;
            }

            if (sResult.Length == 0)
                return base.GetVaryByCustomString(context, arg);
            return sResult;
        } // GetVaryIByCustomString

        protected void Application_End(object sender, EventArgs e)
        {
            LanguageDictionary l = (LanguageDictionary)Application["languagedictionary"];
            EventLog eventLogApplication = new EventLog("Application");
            eventLogApplication.Source = "Obrefen CentreWare Web";
            string shutdownMessage = SecurityCommon.Escape(l.getString(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower(), "SDE_PRODNAME_SHUT_DOWN"));
            // The shutdown reason is only appended when one is known.
            if (HostingEnvironment.ShutdownReason != ApplicationShutdownReason.None)
            {
                shutdownMessage += " ShutdownReason = " + HostingEnvironment.ShutdownReason.ToString();
            }
            
            eventLogApplication.WriteEntry(SecurityCommon.Escape(shutdownMessage), EventLogEntryType.Information);
            GlobalSettings GS = GlobalSettings.getInstance();

            // Signal all the threads to quit
            GS.asyncWorkerObject.SignalTasksToQuit();

            if (GS.CWWPro && GS.gs_isConcurrentSessionLimitEnabled)
            {
                if (Application["SessionCollections"] != null)
                {
                    // Clears the session table at shutdown so no entries survive.
                    Application["SessionCollections"] = null;
                }
            }
        }

        protected void Application_OnError(Object sender, EventArgs e)
        {
            Exception lastError = Server.GetLastError();
            Application["Exception"] = lastError;
            // The error is cleared here. The later Server.GetLastError call can therefore return
            // null, in which case neither of the type checks after it matches.
            Server.ClearError();
            HttpApplication app = sender as HttpApplication;
            if (app != null && app.Context != null)
            {
                app.Context.Response.Headers.Remove("Server");
                app.Context.Response.Headers.Remove("X-Powered-By");
                app.Context.Response.Headers.Remove("X-AspNet-Version");
                app.Context.Response.Headers.Remove("X-AspNetMvc-Version");
            }
            // Throws if the GlobalException setting is missing. Verbose logging happens only when
            // it is exactly "true".
            if (ConfigurationManager.AppSettings["GlobalException"].ToString() == "true")
            {
                EventLog logger = new EventLog("Application");
                logger.Source = "Obrefen CentreWare Web";
                string message = "This is verbose Exception logging. 1. Inner exception : " + lastError.InnerException?.ToString();
                message += " 2. Detailed Exception :" + lastError.ToString();
                logger.WriteEntry(SecurityCommon.Escape(message), EventLogEntryType.Error);
            }
            //Fix for JNLPHelper
            if (Convert.ToBoolean(Request.QueryString["NextDM"]) && !Request.IsSecureConnection)
            {
                HttpContextWrapper httpContextWrapper = new HttpContextWrapper(Context);
                RouteData rd = new RouteData();
                rd.Values.Add("controller", "Exception");
                rd.Values.Add("action", "HandleException");
                MimeZo.Controllers.ExceptionController errorController = new MimeZo.Controllers.ExceptionController();
                RequestContext rqContext = new RequestContext(httpContextWrapper, rd);
                ((IController)errorController).Execute(rqContext);
                Response.End();
                return;
            }
            // Check if the ajax request from datatable.
            if (!new MvcHandler(System.Web.HttpContext.Current.Request.RequestContext).RequestContext.HttpContext.Request.IsAjaxRequest())
            {
                Response.Redirect("~/Exception/HandleException");
            }
            else
            {
                // This was an ajax request from CWW dashboard.
                LanguageDictionary l = (LanguageDictionary)Application["languagedictionary"];
                MimeZo.Logging.ErrorLog.getInstance().logError(l.getString(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower(), "SDE_PRODNAME_EXPERIENCED_UNEXPECTED"), lastError);
                Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }

            Exception exc = Server.GetLastError();
            // Handle specific exception.
            if (exc is UnauthorizedAccessException)
            {
                Server.Transfer("~/cwwLogonFailed.aspx");
            }
            if (exc is HttpUnhandledException)
            {
                EventLog logger = new EventLog("Application");
                logger.Source = "Obrefen CentreWare Web";
                string message = " 1. Inner exception : " + exc.InnerException.ToString();
                message += " 2. Detailed Exception :" + exc.ToString();
                logger.WriteEntry(SecurityCommon.Escape(message), EventLogEntryType.Error);
                // An HttpUnhandledException ends the whole process after it is written to the
                // event log.
                Environment.Exit(1);
            }
            Server.Transfer("~/cwwError.aspx");
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            //DM Core - Application Settings memeber update
            MimeZo.Core.ApplicationSettings.Instance.ServerName = Request.ServerVariables["server_name"];
            if (Request.IsSecureConnection)
            {
                MimeZo.Core.ApplicationSettings.Instance.IsSecureConnection = true;
            }
            // A start-up failure recorded in AppError turns every request into a transfer to the
            // error page.
            if (Application["AppError"] != null)
            {
                Server.Transfer("~/ApplicationError.aspx");
                return;
            }
            GlobalSettings GS = GlobalSettings.getInstance();

            // The virtual directory, scheme and port are captured from the first request only.
            // Later requests reuse these values.
            if (Application["vdir"] == null)
            {
                String tmpVdir = Context.Request.ApplicationPath;
                SecurityCommon.ValidateRequestData(tmpVdir, SecurityCommon.ObjectDataType.VirtualDirectory);
                // Slashes are removed, so "/cww" is stored as "cww".
                Application["vdir"] = tmpVdir.Replace("/", "");
                GS.gs_virtualDirectory = tmpVdir.Replace("/", "");
                GS.gs_serverUrlScheme = Context.Request.Url.Scheme;
                int serverPort;
                if (SecurityCommon.ValidateRequestData(out serverPort, Context.Request.ServerVariables["SERVER_PORT"].ToString()))
                    GS.gs_serverPort = serverPort;
            }

            NameValueCollection appSettings = (NameValueCollection)Context.GetSection("appSettings");
            // This shared setting is rewritten on every request in the current language.
            appSettings["Obrefen.Gardetra.WidgetsServerControls.TextforStopInstructions"] = SecurityCommon.DecodeHTML(GS.LangObject.getString(Obrefen.CWW.CWWLib.Common.LangID, "SDE_TO_CANCEL_REQUEST3"));

            HttpApplication app = sender as HttpApplication;
            if (app != null && app.Context != null)
            {
                app.Context.Response.Headers.Remove("Server");
            }

            // The skin cookie is always expired: its date is set ten days back and its value is
            // cleared.
            HttpCookie cookie = System.Web.HttpContext.Current.Request.Cookies[Context.Request.ApplicationPath + "_GardetraSkin"];
            if (cookie != null)
            {
                System.Web.HttpContext.Current.Response.Cookies.Remove(cookie.Value);
                cookie.Expires = System.DateTime.Now.AddDays(-10);
                cookie.Value = null;
                System.Web.HttpContext.Current.Response.SetCookie(cookie);
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_EndRequest(object sender, EventArgs e)
        {
            HttpContext cntx = System.Web.HttpContext.Current;

            HttpApplication app = sender as HttpApplication;
            if (app != null && app.Context != null)
            {
                app.Context.Response.Headers.Remove("Server");
            }
            // Setting the RequireSSL Value to false. It is the default value, but some other place.
            // in this method overrides the AntiForgeryConfig.RequireSsl property.
            System.Web.Helpers.AntiForgeryConfig.RequireSsl = false;
            if (cntx.Request.IsSecureConnection)
            {
                System.Web.Helpers.AntiForgeryConfig.RequireSsl = true;
            }

            // Any 401 other than on PUT has its body cleared. Unless NextDM is true, the request
            // is also transferred to the logon-failed page.
            if (cntx.Response.Status.Substring(0, 3).Equals("401") && (cntx.Request.HttpMethod != "PUT"))
            {
                cntx.Response.ClearContent();
                if (System.Web.HttpContext.Current.Request != null && !Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    cntx.Response.ClearContent();
                    Server.Transfer("~/cwwLogonFailed.aspx");
                }
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            SessionStateSection sessionSection =
                     (SessionStateSection)System.Configuration.ConfigurationManager.GetSection("system.web/sessionState");
            string cookieName = sessionSection.CookieName;
            //See if incoming request has our session cookie
            if (Request.Cookies[cookieName] != null)
            {
                //Reset the cookie value to our value.
                HttpCookie cookie = Response.Cookies[cookieName];
                cookie.Value = Session.SessionID;
                cookie.HttpOnly = true;
                cookie.Secure = Request.IsSecureConnection;
            }

            GlobalSettings GS = GlobalSettings.getInstance();
            if (GS.CWWPro)
            {
                Session.Timeout = GS.gs_sessionTimeOut ;

                bool isXSS = false;

                // Sessions started under /EIP/ are excluded from the limit and logged instead.
                if (System.Web.HttpContext.Current.Request != null && System.Web.HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.Contains("/EIP/"))
                {
                    isXSS = true;
                }

                if (GS.gs_isConcurrentSessionLimitEnabled && Session.IsNewSession && !isXSS)
                {
                    SessionInfo currentSessionInfo = null;
                    SessionInfo sInfo = null;
                    int userSessions = 0;
                    string oldestSessionID = "";
                    Dictionary<string, SessionInfo> sessionCollections = null;
                    if (Application["SessionCollections"] != null)
                    {
                        sessionCollections = (Dictionary<string, SessionInfo>)Application["SessionCollections"];
                        // A session ID is counted once. IDs that fail the GUID check are never
                        // stored.
                        if (!sessionCollections.ContainsKey(Session.SessionID))
                        {
                            currentSessionInfo = new SessionInfo();
                            string userName = System.Web.HttpContext.Current.User.Identity.Name;
                            if (SecurityCommon.ValidateRequestData(userName, SecurityCommon.ObjectDataType.PortLabels))
                            {
                                currentSessionInfo.UserName = userName;
                            }
                            currentSessionInfo.Expires = System.DateTime.Now.AddMinutes(Session.Timeout);
                            currentSessionInfo.IsExpired = false;
                            if (SecurityCommon.ValidateRequestData(Session.SessionID, SecurityCommon.ObjectDataType.Guid))
                            {
                                sessionCollections.Add(Session.SessionID, currentSessionInfo);
                            }

                            Hashtable concurrentUserSessions = new Hashtable();
                            foreach (string sessionID in sessionCollections.Keys)
                            {
                                sInfo = sessionCollections[sessionID];
                                // This counts the user's live sessions, including the new one.
                                if (!sInfo.IsExpired && sInfo.UserName != null && (sInfo.UserName.ToLower() == System.Web.HttpContext.Current.User.Identity.Name.ToLower()))
                                {
                                    userSessions++;
                                    concurrentUserSessions.Add(sessionID, sInfo);
                                }
                            }
                            Application["SessionCollections"] = sessionCollections;

                            int concurrentSessionAllowedCount = GS.gs_ConcurrentSessionLimitCount;

                            // The prompt appears only when the count exceeds the limit. For
                            // example, with a limit of 2, the third session triggers it.
                            if (userSessions > concurrentSessionAllowedCount)
                            {
                                oldestSessionID = FindOldestSessionForUser(concurrentUserSessions);

                                // MVC requests get no prompt, because the script needs a Web Forms
                                // page.
                                if (System.Web.HttpContext.Current.CurrentHandler.ToString() != "System.Web.Mvc.MvcHandler" && System.Web.HttpContext.Current.CurrentHandler is Page)
                                {
                                    Page page = (Page)System.Web.HttpContext.Current.CurrentHandler;
                                    string confirmScript = "";
                                    string redirectPath = Request.Url.GetLeftPart(UriPartial.Authority) + Request.ApplicationPath + "/";
                                    if (GS.gs_systemUseNotifcation)
                                    {
                                        // Choosing OK ends the oldest session through
                                        // LimitConcurrentSessions.aspx. Choosing Cancel opens that
                                        // page without ending anything.
                                        confirmScript = "<script type='text/javascript'>if(confirm('" + SecurityCommon.Escape(GS.LangObject.getString(Obrefen.CWW.CWWLib.Common.LangID, "SDE_HAVE_REACHED_SESSION"))
                                           + "')){window.location.href = '" + redirectPath + "LimitConcurrentSessions.aspx?EndOlderSession=true&OlderSessionID=" + SecurityCommon.Escape(oldestSessionID) + "'; }else { window.location.href = '" + redirectPath + "LimitConcurrentSessions.aspx'; }</script>";
                                    }
                                    else
                                    {
                                        confirmScript = "<script type='text/javascript'>if(confirm('" + SecurityCommon.Escape(GS.LangObject.getString(Obrefen.CWW.CWWLib.Common.LangID, "SDE_HAVE_REACHED_SESSION")) + "')){ window.location.href = '" + redirectPath + "LimitConcurrentSessions.aspx?EndOlderSession=true&OlderSessionID=" + SecurityCommon.Escape(oldestSessionID) + "'; } else { window.location.href = '" + redirectPath + "LimitConcurrentSessions.aspx'; }</script>";
                                    }
                                    page.ClientScript.RegisterClientScriptBlock(typeof(string), "confirm", confirmScript, false);
                                }
                            }
                        }
                    }
                }

                if (isXSS)
                {
                    String logMessage = "Session Start in XSS: From Global.asax file" + Environment.NewLine;
                    ErrorLog.getInstance().logError(logMessage);
                }
            }
        }

        protected void Session_End(object sender, EventArgs e)
        {
            GlobalSettings GS = GlobalSettings.getInstance();
            if (GS.CWWPro && GS.gs_isConcurrentSessionLimitEnabled)
            {
                if (Application["SessionCollections"] != null)
                {
                    Dictionary<string, SessionInfo> sessionCollections = (Dictionary<string, SessionInfo>)Application["SessionCollections"];

                    if (sessionCollections.ContainsKey(Session.SessionID))
                    {
                        SessionInfo sInfo = sessionCollections[Session.SessionID];
                        // The entry is marked expired and then removed, so it no longer counts
                        // toward the limit.
                        sInfo.Expires = System.DateTime.Now.AddDays(-30);
                        sInfo.IsExpired = true;
                        sessionCollections[Session.SessionID] = sInfo;
                        sessionCollections.Remove(Session.SessionID);
                    }
                    Application["SessionCollections"] = sessionCollections;
                }
            }
            if (GS.CWWPro)
            {
                // For the Pro product, the session is abandoned and its contents cleared when it
                // ends.
                Session.Abandon();
                Session.Clear();
            }
        }

        protected void AssemblyLoadEventHandler(object sender, AssemblyLoadEventArgs args)
        {
            string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");
            string filepath = System.IO.Path.Combine(bin, args.LoadedAssembly.ManifestModule.ToString());
            // Whitelisted file names are skipped, and the comparison ignores case.
            if (!IsWhiteListed(System.IO.Path.GetFileName(filepath)))
            {
                ValidateLoadedAssembly(filepath);
            }
        }

        /// <summary>
        /// Returns the live session with the earliest expiry, which is the one started first
        /// because every entry uses the same timeout. Returns an empty string if no live session is
        /// found.
        /// </summary>
        private string FindOldestSessionForUser(Hashtable concurrentUserSessions)
        {
            DateTime oldestTime = System.DateTime.Now;
            string oldestSessionID = "";
            foreach (DictionaryEntry entry in concurrentUserSessions)
            {
                string keySessionID = entry.Key.ToString();
                SessionInfo oSessionInfo = (SessionInfo)entry.Value;
                if (!oSessionInfo.IsExpired)
                {
                    if (String.IsNullOrEmpty(oldestSessionID))
                    {
                        oldestSessionID = keySessionID;
                        oldestTime = oSessionInfo.Expires;
                    }
                    if (oSessionInfo.Expires < oldestTime)
                    {
                        oldestSessionID = keySessionID;
                        oldestTime = oSessionInfo.Expires;
                    }
                }
            }
            return oldestSessionID;
        }

        /// <summary>
        /// Used to Validate the Loaded Assembly.
        /// </summary>
        private void ValidateLoadedAssembly(string assemblyPath)
        {
            // Files that do not exist in bin, such as assemblies loaded from elsewhere, are not
            // checked.
            if (File.Exists(assemblyPath))
            {
                if (!LibraryValidator.ValidateLibraries(assemblyPath))
                {
                    // A failed signature throws DLLSignatureException. At start-up this is stored
                    // in AppError and blocks all requests.
                    throw new DLLSignatureException("Assembly Validation Failed. : " + assemblyPath);
                }
            }
        }

        /// <summary>
        /// Used to validate All Assemblies in the Bin Folder.
        /// </summary>
        private void ValidateAssembly()
        {
            // Only .dll and .exe files directly in bin are checked, and the extension match
            // ignores case.
            string[] fileYouWant = Directory
                                .GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin"))
                                .Where(file => file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                                .ToArray();
            foreach (string assemblyPath in fileYouWant)
            {
                if (!IsWhiteListed(System.IO.Path.GetFileName(assemblyPath)))
                {
                    if (System.IO.File.Exists(assemblyPath))
                    {
                        ValidateLoadedAssembly(assemblyPath);
                    }
                }
            }
        }

        /// <summary>
        /// Used to check whether the assemblyname is present in whitelist.
        /// </summary>
        private bool IsWhiteListed(string assemblyName)
        {
            return LibraryValidator.whiteList.Exists(assembly => assembly.ToUpper() == assemblyName.ToUpper());
        }
    }
}
