using System.Web;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    //==========================================================================
    //==========================================================================

    /// <summary>
    /// 
    ///     Synopsis:
    ///         This class is used to determine whether one is running this
    ///         control from within a designer or not.  This can be used to
    ///         contextually turn on and off certian functionality (like download)
    ///         statistics collection.
    /// 
    ///     Usage:
    ///         if ( DesignerUtils.InDesignMode )
    /// 
    /// </summary>
    /// 
    public class DesignerUtils
    {

        //
        // private members
        //

        // Design mode is assumed until the InDesignMode property can read a current request;
        // the property makes that check itself on every read that still finds design mode.
        private static bool _inDesignMode = true;

        /// <summary>Whether the current request can be read; the access throws when it cannot.</summary>
        private static bool CanReadCurrentRequest()
        {
            try
            {
                string s = HttpContext.Current.Request.PhysicalApplicationPath;
                return true;
            }
            catch
            {
                return false;
            }
        }




        //
        // static properties
        // 

        public static bool InDesignMode
        {
            get
            {
                if (_inDesignMode && CanReadCurrentRequest())
                    _inDesignMode = false;
                return _inDesignMode;
            }
        }



        //
        // static methods
        // 

        public static bool IsIEBrowser(Control ctl)
        {
            // Design mode counts as IE, and the Page is not read in that case.
            return InDesignMode || ctl.Page.Request.Browser.Browser == "IE";
        }

        public static string CurrentRequestFormGet(string name)
        {
            // Returns null in design mode, where there is no request to read.
            return InDesignMode ? null : HttpContext.Current.Request.Form.Get(name);
        }
    }
}
