/*
 * Adds anti-forgery checking and response-header hardening to every request through the ASP.NET
 * pipeline. Init hooks three events: PreSendRequestHeaders strips identifying headers,
 * AcquireRequestState runs Validate, and PostAcquireRequestState runs Validate again for
 * session-backed handlers. When that second check passes, it reissues the anti-forgery cookie with
 * an escaped value, Secure matching the connection and HttpOnly set. Validate checks only POSTs
 * outside two excluded paths and treats every other request as valid. For those POSTs it pairs the
 * first cookie whose name starts with the cookie prefix against the token from request parameters
 * or headers.
 */
using System;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

using MimeZo.SecurityProvider;

namespace WelriVex
{

    /// <summary>
    /// This module uses methods of MVC Anti Forgery Token implementation
    /// </summary>
    public class AntiCSRFTokenModule : System.Web.IHttpModule
    {
        /// <summary>
        /// This is a prefix, not a full name. Lookups match any cookie whose name starts with it,
        /// and the first match in AllKeys order wins.
        /// </summary>
        static string CSRFCookieKey { get { return "__RequestVerificationToken_"; } }

        /// <summary>
        /// Exact name looked up first in Request.Params and then in Request.Headers to find the
        /// submitted token.
        /// </summary>
        static string CSRFTokenKey { get { return "__RequestVerificationToken"; } }

        public AntiCSRFTokenModule()
        {

        }
        public void Dispose()
        {

        }

        /// <summary>
        /// Method to register the event handler for Anti CSRF Token Validation
        /// </summary>
        public void Init(HttpApplication application)
        {
            // A null application means nothing is registered, and the module then does nothing at
            // all.
            if (application != null)
            {
                application.PreSendRequestHeaders += new EventHandler(RemoveHeaders);
                application.AcquireRequestState += new EventHandler(ValidateCSRFToken);
                // PostAcquireRequestState fires after AcquireRequestState, so by then the handler
                // is known and SetCSRFToken can test which session interfaces it implements.
                application.PostAcquireRequestState += SetCSRFToken;
            }
        }

        /// <summary>
        /// Method to remove server, Asp.Net Version headers 
        /// </summary>
        public void RemoveHeaders(object source, EventArgs e)
        {
            //As the server header is added by IIS we need to remove it this way
            HttpContext.Current.Response.Headers.Remove("Server");
            // Removing entries from Response.Headers works only under the IIS integrated pipeline.
            // Doing it just before headers are written also catches headers added late in the
            // request.
            HttpContext.Current.Response.Headers.Remove("X-Powered-By");
            HttpContext.Current.Response.Headers.Remove("X-AspNet-Version");
            HttpContext.Current.Response.Headers.Remove("X-AspNetMvc-Version");
        }

        //Method is responsible to escape the cookie when anti forgery token cookie validation is success. To clear the path depth in Cookie if we do not escape then powersheild cookie validation fails.
        private void SetCSRFToken(object sender, EventArgs e)
        {
            // The sender is the HttpApplication that raised the event; any other sender type would
            // throw InvalidCastException here.
            HttpApplication application = (HttpApplication)sender;
            // Only handlers that use session state, read-write or read-only, get their cookie
            // reissued; other handlers leave the response cookies untouched.
            if (application.Context.Handler is System.Web.SessionState.IRequiresSessionState ||
                  application.Context.Handler is System.Web.SessionState.IReadOnlySessionState)
            {

                // Validate runs a second time here. It returns true for non-POST and excluded
                // paths, so a plain GET also reissues the cookie, while a POST whose tokens fail
                // leaves the cookie alone.
                if (Validate(application))
                {
                    string csrfCookieEntry = HttpContext.Current.Request.Cookies.AllKeys.FirstOrDefault(x => x.StartsWith(CSRFCookieKey));
                    if (!string.IsNullOrEmpty(csrfCookieEntry))
                    {
                        // The new cookie keeps the request cookie's name but not its path, domain
                        // or expiry, which take the HttpCookie defaults instead.
                        HttpCookie cookie = new HttpCookie(HttpContext.Current.Request.Cookies[csrfCookieEntry].Name)
                        {
                            Value = SecurityCommon.Escape(HttpContext.Current.Request.Cookies[csrfCookieEntry].Value),
                            Secure = application.Context.Request.IsSecureConnection,
                            HttpOnly = true,
                        };

                        // Removing first stops a second cookie with the same name from being added
                        // to the response.
                        application.Context.Response.Cookies.Remove(HttpContext.Current.Request.Cookies[csrfCookieEntry].Name);
                        application.Response.Cookies.Add(cookie);
                    }
                }
            }
        }

        /// <summary>
        /// Method is subscribed to event AcquireRequestState.
        /// Method calls Validate method to start the validation of anti CSRF token.
        /// </summary>
        private void ValidateCSRFToken(object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;
            // Validate catches only HttpAntiForgeryException, so any other exception from
            // AntiForgery.Validate escapes this handler and fails the request.
            Validate(application);
        }

        /// <summary>
        /// Method flags to check if the HTTP request is a post request.
        /// If the request is a POST request, the Anti-CSRF token is retrieved from the cookies and from the Request.Params or Request.Headers.
        /// The Anti-CSRF tokens are then passed to the AntiForgery Validate() method that is provided by the System.Web.Helpers library.
        /// The AntiForgery Validate method throws a HttpAntiForgeryException if the Anti-CSRF tokens do not match. 
        /// </summary>
        public bool Validate(HttpApplication application)
        {
            if (application == null)
            {
                return false;
            }

            // Starts as true so that requests the check does not apply to count as valid.
            bool isValidated = true;

            if (IsValidContext(application.Context))
            {
                // Both helpers return an empty string, never null, when nothing is found, so
                // AntiForgery.Validate always receives two strings.
                string csrfTokenFromCookie = GetCSRFCookieFromRequestEnvironment();
                string csrfTokenFromRequest = GetCSRFTokenFromRequestEnvironment();
                try
                {
                    // Throws HttpAntiForgeryException when the cookie token and the request token
                    // do not form a valid pair; that is the only failure this method turns into
                    // false.
                    AntiForgery.Validate(csrfTokenFromCookie, csrfTokenFromRequest);
                }
                catch (HttpAntiForgeryException)
                {
                    // Token tampered!
                    isValidated = false;
                }
            }
            return isValidated;
        }

        /// <summary>
        /// Method to Validate HTTP Context
        /// </summary>
        private static bool IsValidContext(HttpContext context)
        {
            // Example: a POST to /app/SessionTimeout.aspx is skipped, a POST to /app/Page.aspx is
            // checked, and a GET is skipped. The method comparison is ordinal, so only the exact
            // upper-case "POST" matches.
            return context != null &&
                context.Request != null &&
                context.Request.HttpMethod != null &&
                context.Request.HttpMethod.Equals("POST", StringComparison.Ordinal) &&
                          // Avoid validating AntiXSRF if page is session time out. 
                          !context.Request.FilePath.EndsWith("SessionTimeout.aspx", StringComparison.Ordinal) &&
                           // Avoid validating AntiXSRF if page is calling from Required via Javascript.
                           !context.Request.FilePath.EndsWith("Global.asax", StringComparison.Ordinal);
        }

        /// <summary>
        /// Method to get Anti CSRF Token from Request or Headers
        /// This method checks both HTTP params and headers for the token.
        /// </summary>
        private static string GetCSRFTokenFromRequestEnvironment()
        {
            // 1. Check Params first
            string csrfToken = HttpContext.Current.Request.Params[CSRFTokenKey];
            // Request.Params merges query string, form, cookies and server variables, so the token
            // may come from any of them. An empty value falls through to the header check.
            if (!string.IsNullOrEmpty(csrfToken))
            {
                return csrfToken;
            }

            // 2. Check Headers
            csrfToken = HttpContext.Current.Request.Headers[CSRFTokenKey];
            if (!string.IsNullOrEmpty(csrfToken))
            {
                return csrfToken;
            }
            // Empty rather than null when neither source has the token.
            return String.Empty;
        }

        /// <summary>
        /// Method to get Anti CSRF Token from Cookies
        /// This method checks the HTTP cookies and fetches the cookie name having string __RequestVerificationToken_ 
        /// </summary>
        private static string GetCSRFCookieFromRequestEnvironment()
        {
            string csrfCookieKey = HttpContext.Current.Request.Cookies.AllKeys.FirstOrDefault(x => x.StartsWith(CSRFCookieKey));
            if (string.IsNullOrEmpty(csrfCookieKey))
            {
                return string.Empty;
            }
            // The key came from AllKeys a moment earlier, so the indexer finds that same cookie.
            return HttpContext.Current.Request.Cookies[csrfCookieKey].Value;
        }
    }
}
