using System;
using System.Reflection;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    //==========================================================================
    //==========================================================================

    /// <summary>
    /// 
    ///     This class helps deal with the necessary overhead involved in 
    ///     determining when we are in a AJAX UpdatePanel. We can use this to
    ///     determine whether we need to overlay our menu with an iframe for
    ///     IE for windowed controls, or just whether we are in a client side
    ///     callout method.
    /// 
    /// </summary>
    /// 
    public class AjaxChecks
    {

        //
        // Ajax.Net reflected types
        //

        private static bool ajaxNet_Available = false;
        public  static Type ajaxNet_UpdatePanel = null;
        public  static Type ajaxNet_ScriptManager = null;

        // methods
        public  static MethodInfo ajaxNet_ScriptManager_GetCurrent = null;
        public  static PropertyInfo ajaxNet_ScriptManager_IsInAsyncPostBack = null;
        public  static MethodInfo ajaxNet_ScriptManager_RegisterStartupScript = null;
        public  static MethodInfo ajaxNet_ScriptManager_RegisterClientScriptBlock = null;
        public  static MethodInfo ajaxNet_ScriptManager_RegisterClientScriptInclude = null;


        //
        // static constructor - types
        //

        static AjaxChecks()
        {
            // Types are found by name through reflection, so the library needs no compile-time
            // reference to System.Web.Extensions. Only assemblies already loaded when this class
            // is first used are searched. If the assembly loads later, every check here stays off
            // for the life of the AppDomain.
            try
            {
                Assembly desiredAssembly = null;
                bool foundAssembly = false;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.FullName.StartsWith("System.Web.Extensions"))
                    {
                        desiredAssembly = asm;
                        foundAssembly = true;
                        break;
                    }
                }

                if (foundAssembly)
                {
                    ajaxNet_UpdatePanel = desiredAssembly.GetType("System.Web.UI.UpdatePanel");
                    ajaxNet_ScriptManager = desiredAssembly.GetType("System.Web.UI.ScriptManager");

                    ajaxNet_ScriptManager_GetCurrent = ajaxNet_ScriptManager.GetMethod("GetCurrent");
                    ajaxNet_ScriptManager_IsInAsyncPostBack = ajaxNet_ScriptManager.GetProperty("IsInAsyncPostBack");

                    // Selects the overloads whose first parameter is Control rather than Page.
                    Type[] args1 = new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string), typeof(bool) };
                    ajaxNet_ScriptManager_RegisterStartupScript = ajaxNet_ScriptManager.GetMethod("RegisterStartupScript", args1);
                    ajaxNet_ScriptManager_RegisterClientScriptBlock = ajaxNet_ScriptManager.GetMethod("RegisterClientScriptBlock", args1);

                    Type[] args2 = new Type[] { typeof(Control), typeof(Type), typeof(string), typeof(string) };
                    ajaxNet_ScriptManager_RegisterClientScriptInclude = ajaxNet_ScriptManager.GetMethod("RegisterClientScriptInclude", args2);

                    ajaxNet_Available = true;
                }
                else
                {
                    ajaxNet_Available = false;
                }
            }
            catch
            {
                // On any failure the flag stays false. The public fields may then be null or only
                // partly set, so each method here tests the flag before using them.
                ajaxNet_Available = false;
            }
        }



        //
        // Static Members
        //

        public static bool IsInUpdatePanelOrAsyncPostBack(Control ctl)
        {
            if (!ajaxNet_Available)
                return false;

            // An async postback counts even when the control sits outside every update panel.
            if (IsInAsyncPostBack(ctl))
                return true;

            Control ctlparent;
            bool result = false;
            ctlparent = ctl;
            // ctl must sit in a tree rooted at a Page, or the walk reaches a null Parent. Only the
            // exact UpdatePanel type matches; a class derived from it does not.
            while (!(ctlparent is Page))
            {
                Type t = ctlparent.GetType();
                if (t == ajaxNet_UpdatePanel)
                {
                    result = true;
                    break;
                }
                ctlparent = ctlparent.Parent;
            }

            return result;
        }


        public static bool IsScriptManagerOnPage(Control ctl)
        {
            if (!ajaxNet_Available)
                return false;

            object[] args = new object[] { ctl.Page };
            // GetCurrent gives the page's ScriptManager, or null when the page has none.
            object scriptManager = ajaxNet_ScriptManager_GetCurrent.Invoke(null, args);

            return (scriptManager != null);
        }


        public static bool IsInAsyncPostBack(Control ctl)
        {
            if (!ajaxNet_Available)
                return false;

            object[] args = new object[] { ctl.Page };
            object scriptManager = ajaxNet_ScriptManager_GetCurrent.Invoke(null, args);
            bool result = false;

            if (scriptManager == null)
                result = false;
            else
                result = (bool)ajaxNet_ScriptManager_IsInAsyncPostBack.GetValue(scriptManager, null);

            return result;
        }


        public static void RenderMaskForUpdatePanel(Control ctl, HtmlTextWriter writer)
        {
            RenderMaskForUpdatePanel(ctl, writer, ctl.ClientID);
        }


        /// <summary>
        /// Writes nothing unless the control is in an update panel or an async postback. The name
        /// attribute uses the ClientID passed in, while the id is written by RenderUtils.
        /// </summary>
        public static void RenderMaskForUpdatePanel(Control ctl, HtmlTextWriter writer, string ClientID)
        {
            if (IsInUpdatePanelOrAsyncPostBack(ctl))
            {
                writer.Write("<iframe name=\"");
                writer.Write(ClientID);
                writer.Write("_menumask\"");
                RenderUtils.RenderId(writer, ctl, "_menumask");
                // The javascript: source gives an empty frame without a server request. The frame
                // starts hidden and absolutely placed.
                writer.Write(" src=\"javascript:'';\" scrolling=\"no\" frameborder=\"0\" style=\"position:absolute; display:none;\"></iframe>");
            }
        }
    }
}
