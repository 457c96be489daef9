using System;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Anti-forgery check for JSON posts, which carry the request token in the
    /// __RequestVerificationToken header rather than in a form field; the cookie token comes from
    /// the __RequestVerificationToken_ cookie, as the site's anti-CSRF module reads them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ValidateHeaderAntiForgeryTokenAttribute : FilterAttribute, IAuthorizationFilter
    {
        private const string CSRFTokenKey = "__RequestVerificationToken";
        private const string CSRFCookieKey = "__RequestVerificationToken_";

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (filterContext == null)
            {
                throw new ArgumentNullException("filterContext");
            }

            HttpRequestBase request = filterContext.HttpContext.Request;
            string cookieKey = request.Cookies.AllKeys.FirstOrDefault(x => x.StartsWith(CSRFCookieKey));
            string cookieToken = string.IsNullOrEmpty(cookieKey) ? null : request.Cookies[cookieKey].Value;
            string headerToken = request.Headers[CSRFTokenKey];

            // Throws HttpAntiForgeryException when the tokens are missing or do not match.
            AntiForgery.Validate(cookieToken, headerToken);
        }
    }
}
