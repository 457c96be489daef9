/*
 * Code-behind for a page with confirm and cancel buttons. Loading and confirming do no server-side
 * work. Cancel writes a script into the response that closes the parent of the window or frame
 * showing the page.
 */
using System;
using System.Resources;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for legalPolicy
    /// </summary>
    public partial class legalPolicy : CWWBasePage
    {
        #region Declarations
        protected MasterPageMainFrame MasterPage;

        #endregion

        #region Events

        /// <summary>
        /// Event handler for page load event.
        /// </summary>
        /// <param name="sender">sender control</param>
        /// <param name="e">event argument.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Response.Write emits the script tag ahead of the page's rendered markup, so the
            // close runs as the postback response loads.
            Response.Write("<script>self.parent.close()</script>");
        }
    }
}
