/*
 * Reads a cookie value for the current web request, first queueing a cookie with an escaped
 * default value on the response when the request has none.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
  public class HttpCommon
  {
    public HttpCommon()
    {
    }

    public static string getValueFromCookie(string cookieName, string defaultValue)
    {
      if (null != HttpContext.Current &&null == HttpContext.Current.Request.Cookies[cookieName])
      {
        // The httpCookies requireSSL setting is read from configuration only once and then kept in
        // session.
        if (null == HttpContext.Current.Session["HttpCookieSSL"])
        {
          HttpCookiesSection section = ConfigurationManager.GetSection("system.web/httpCookies") as HttpCookiesSection;
          if (null != section)
          {
            HttpContext.Current.Session["HttpCookieSSL"] = SecurityCommon.SaveToSessionContainer(section.RequireSSL);
          }
        }

        HttpCookie saveCookie = new HttpCookie(cookieName, SecurityCommon.Escape(defaultValue));
        // Without requireSSL the new cookie lasts 30 days; with it no expiry is set, so the cookie
        // lasts only for the browser session.
        if (!SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
        {
          saveCookie.Expires = System.DateTime.Now.AddDays(30);
        }

        saveCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
        saveCookie.HttpOnly = true;
        HttpContext.Current.Response.Cookies.Add(saveCookie);
      }
 
      return SecurityCommon.UnEscape(HttpContext.Current.Request.Cookies[cookieName].Value);
    }
  }
}
