/*
 * Adds pipeline hooks that strip server-identifying headers, reject requests whose CSRF header
 * disagrees with the csrftoken cookie, and let the browser learn when its session expires. After
 * session state is acquired for a session-using handler, SetSessionState writes a .aspnetsession
 * cookie holding the expiry in milliseconds since the Unix epoch, or 0 when there is no live
 * session. At BeginRequest, HandlePostRequest answers any URL ending in /.aspnetsession with that
 * number and ends the request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Linq;
using Obrefen.CWW.CWWLib;

namespace WelriVex
{
    public class SessionTimeoutModule : IHttpModule
    {
        /// <summary>
        /// Name of the expiry cookie, and also the URL suffix that HandlePostRequest answers.
        /// </summary>
        private const string AspSessionKey = ".aspnetsession";
        private const string xCSRFTokenKey = "X-CSRFToken";

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += new EventHandler(HandlePostRequest);

            context.PreSendRequestHeaders += new EventHandler(RemoveServerHeaders);

            // BeginRequest runs before session state is acquired, so a poll completed there never
            // reaches this handler and never refreshes the session.
            context.PostAcquireRequestState += new EventHandler(SetSessionState);
        }

        public void RemoveServerHeaders(object source, EventArgs e)
        {
            HttpContext.Current.Response.Headers.Remove("Server");
            HttpContext.Current.Response.Headers.Remove("X-Powered-By");
            HttpContext.Current.Response.Headers.Remove("X-AspNet-Version");
            HttpContext.Current.Response.Headers.Remove("X-AspNetMvc-Version");
        }

        private static void SetSessionState(object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;

            // Only handlers that use session state get the cookie.
            if (application.Context.Handler is IRequiresSessionState ||
                    application.Context.Handler is IReadOnlySessionState)
            {
                HttpCookie cookie = new HttpCookie(AspSessionKey);
                string rawCookie = application.Context.Request.Headers["Cookie"];
                // A session counts as live only when the browser sent a session cookie and the
                // session already existed; otherwise the else branch reports 0.
                if (rawCookie != null &&
                        rawCookie.IndexOf("ASP.NET_SessionId") >= 0 &&
                        !application.Context.Session.IsNewSession)
                {
                    application.Context.Session["____SessionKick"] = System.DateTime.Now;
                    // Expiry is now plus the timeout plus two seconds, round-tripped through text,
                    // which drops fractions of a second. Example: a 20-minute timeout at
                    // 10:00:00.700 local gives 10:20:02, converted to UTC and counted from
                    // 1970-01-01, so the result is a multiple of 1000.
                    cookie.Values["ts"] = System.DateTime.Now.AddMinutes(application.Session.Timeout).AddSeconds(2).ToString();
                    DateTime loc = new DateTime(1970, 1, 1);
                    DateTime cookieDate = Convert.ToDateTime(cookie.Values["ts"]);
                    DateTime cookieDateUtc = cookieDate.ToUniversalTime();
                    TimeSpan ts = new TimeSpan(cookieDateUtc.Ticks - loc.Ticks);
                    // HandlePostRequest strips this prefix before parsing.
                    cookie.Value = "//" + ts.TotalMilliseconds.ToString();
                }
                else
                {
                    cookie.Values["ts"] = System.DateTime.Now.AddDays(-30).ToString(); ;
                    cookie.Value = (0).ToString();
                }

                // For added security, mark the ASP.NET session cookie as secure/https (for https sessions):
                // (Note: this does not enable https sessions; just ensures the cookie cannot be sent over http)
                cookie.Secure = application.Context.Request.IsSecureConnection;
                // Also mark the cookie HttpOnly, so that it cannot be accessed by script:
                cookie.HttpOnly = true;
                // Failures go to application state under AppError instead of being thrown, each
                // overwriting the last.
                try
                {
                    application.Response.Cookies.Add(cookie);
                }
                catch (NotSupportedException e1)
                {
                    application.Application["AppError"] = "SetSessionState: " + e1.Message + " StackTrace: " + e1.StackTrace;
                }
                catch (ArgumentNullException e2)
                {
                    application.Application["AppError"] = "SetSessionState: " + e2.Message + " StackTrace: " + e2.StackTrace;
                }
            }
        }
        private static void HandlePostRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string xCSRFCookie = context.Request.Headers[xCSRFTokenKey];


            HttpApplication app = sender as HttpApplication;
            if (app != null && app.Context != null)
            {
                app.Context.Response.Headers.Remove("Server");
            }


            string rawCookie = context.Request.Headers["Cookie"];
            if (rawCookie != null)
            {
                HttpCookie csrfCookie = context.Request.Cookies["csrftoken"];
                // With no X-CSRFToken header the check is skipped. A header that is missing from,
                // or differs from, the csrftoken cookie fails only when the raw Cookie header
                // contains .aspnetsession.
                if (xCSRFCookie != null && (csrfCookie == null || xCSRFCookie != csrfCookie.Value))
                {
                    if (rawCookie.IndexOf(AspSessionKey) >= 0)
                    {
                        throw new Exception("Invalid Session Request");
                    }
                }


                GlobalSettings gs = GlobalSettings.getInstance();
                bool isExpired = false;

                // All other URLs return here and continue through the normal pipeline. The match
                // ignores case.
                if (!context.Request.Url.PathAndQuery.ToLower().EndsWith("/" + AspSessionKey))
                {
                    return;
                }

                double millisecondSinceEpoch;

                // Paths containing /EIP/, such as ~/EIP/.aspnetsession, skip the
                // concurrent-session check.
                bool isEipSession = false;

                // Determine session type
                if (HttpContext.Current.Request != null && HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.Contains("/EIP/"))
                {
                    isEipSession = true;
                }

                // Session Timeout Logic Handling for Admin users based on number of active concurrent sessions
                if (gs.CWWPro && gs.gs_isConcurrentSessionLimitEnabled && !isEipSession && context.Request.Cookies["ASP.NET_SessionId"] != null)
                {
                    string sessionId = context.Request.Cookies["ASP.NET_SessionId"].Value;
                    Dictionary<String, SessionInfo> SessionCollections = (Dictionary<String, SessionInfo>)context.Application["SessionCollections"];

                    // A session id absent from the shared map counts as not expired.
                    if (SessionCollections.ContainsKey(sessionId))
                    {
                        isExpired = SessionCollections[sessionId].IsExpired;
                    }
                }

                // A session flagged expired reports 0 even if its cookie still holds a future
                // time.
                if (isExpired)
                {
                    millisecondSinceEpoch = 0;
                }
                else
                {
                    HttpCookie cookie = context.Request.Cookies[AspSessionKey];
                    // Without the cookie the answer is 0.
                    millisecondSinceEpoch = (cookie == null) ? 0 : System.Convert.ToDouble(cookie.Value.Replace("//", ""));
                }

                // Remove session expire duration setting in the header for clinet no caching
                context.Response.Cache.SetExpires(DateTime.UtcNow.AddMinutes(-1));
                // No-cache headers keep browsers and proxies from replaying an old expiry value.
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                context.Response.Cache.SetNoStore();

                context.Response.Write(millisecondSinceEpoch.ToString());
                context.Response.Flush();
                // Skips to EndRequest, so no handler runs for the poll.
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }
    }
}
