using System;
using System.Web;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    //==========================================================================
    //==========================================================================

    /// <summary>
    /// 
    ///     A small class used internally to the library to have a single location
    ///     from which to retrieve previous cookie settings for widgets.  See the
    ///     code in WidgetControl.cs for how this is used in the logic for a widget
    ///     during mouseover events to present the user with a menu.
    /// 
    /// </summary>
    /// 
    public class CookieAccess
    {

        //
        // Static Members
        //

        public static string ReadCookieSetting(string id)
        {
            // Design mode has no request, so a fixed "T" is returned without touching HttpContext.
            if (DesignerUtils.InDesignMode)
            {
                return "T";
            }

            // The result is the single character after "id=" in the UserPreferences cookie, or ""
            // when the cookie, its value or the key is missing.
            HttpCookieCollection hcc = HttpContext.Current.Request.Cookies;
            HttpCookie hc = hcc["UserPreferences"];
            if (hc == null)
                return string.Empty;

            string cookie = hc.Value;
            if (cookie.Length == 0)
                return string.Empty;

            // This is a plain substring search, so a longer key that merely ends in id also
            // matches.
            int start = cookie.IndexOf(id + "=");
            if (start == -1)
                return string.Empty;

            int equal = cookie.IndexOf("=", start);
            if (equal == -1)
                return string.Empty;

            // return the first position after the equal sign
            return cookie.Substring(equal + 1, 1);
        }
    }
}
