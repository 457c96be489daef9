/*
 * Confirmation page that restores the network traffic defaults through
 * Common.RestoreTrafficDefaults and then returns to networkTraffic.aspx. Cancel returns to the
 * same page without changing anything.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
    public partial class restoreNetworkDefaults : CWWBasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The warning is set only on the first request; the label keeps it across the
                // postback.
                label_warningText.Text = LangObject.getString(LangID, "SDE_ARE_YOU_SURE");
            }
        }

        protected void OnClick_Confirm(object sender, EventArgs e)
        {
            // The restore works on the shared GS settings object, and the redirect follows it
            // directly.
            Common.RestoreTrafficDefaults( GS );                                                                           

            Response.Redirect("networkTraffic.aspx");
        }

        protected void OnClick_Cancel(object sender, EventArgs e)
        {
            // Cancel leaves every setting unchanged.
            Response.Redirect("networkTraffic.aspx");
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Raise the Init event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }

        #endregion
    }
}
