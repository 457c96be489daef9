using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for adminAppEventLogClear.
	/// </summary>
    public class adminAppEventLogClear : CWWBasePage
	{
        protected MasterPageAdmin MasterPage;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.Image Image5;
        protected System.Web.UI.WebControls.Image Image4;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral Transliteral1;
        protected System.Web.UI.WebControls.Image Image6;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton2;

        public adminAppEventLogClear()
        {
            this.Page.Init += new System.EventHandler(Page_Init);
        }

        #region web event handlers
        /// <summary>
        /// Clears the local Application log, then records who cleared it and from which address in
        /// the action log before returning to the list.
        /// </summary>
        protected void btnConfirm_Click(Object sender, EventArgs e)
        {
            // The address used here is the local loopback address, so this always acts on the
            // server's own log.
            ErrorLog.getInstance().clearEventLog("127.0.0.1", "Application");
            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_EVENT_LOG", "SDE_CLEARED_EVENT_LOG", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            Response.Redirect("adminAppEventLog.aspx");
        }
        
        protected void btnCancel_Click(Object sender, EventArgs e)
        {
            // fromDetail=true makes the list reuse the cached session table instead of fetching
            // the log again.
            Response.Redirect("adminAppEventLog.aspx?fromDetail=true");
        }
        #endregion
		
		#region Web Form Designer generated code
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!CWWPro)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            this.Page.DataBind();
        }


		/// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		
		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
		}
		
		#endregion

	}
}
