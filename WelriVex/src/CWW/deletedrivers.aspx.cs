/*
 * Confirms and carries out deletion of the staged drivers named in the StagingDrivers query value.
 * The first request shows a localized warning. Confirm splits the value into driver names, deletes
 * them through DriverManager, logs the action and returns to the staging page, while Cancel
 * returns without changes.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class deletedrivers : CWWBasePage
    {
        #region controls

        protected MasterPageAdmin MasterPage;
        protected StyledLabel label_warningText;

        #endregion

        #region event handlers

        /// <summary>
        /// Initial the Page layout
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The text is set only on the first request; on postbacks the label keeps it through
            // view state.
            if (!IsPostBack)
            {
                label_warningText.Text = LangObject.getString(LangID, "SDE_CONFIRM_PERMANENTLY_DELETE1");
            }
        }

        /// <summary>
        /// Delete the drivers and page refresh
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void OnClick_Confirm(object sender, System.EventArgs e)
        {
            // DriverManager works against the GS settings of this request.
            DriverManager dm = new DriverManager(GS);

            // Splits on single spaces, so "a b c" yields three names, while two spaces in a row
            // add an empty entry. A missing StagingDrivers value throws here, before anything is
            // deleted.
            String[] tep = Request.QueryString["StagingDrivers"].Split(' ');
            dm.DeleteDrivers(tep);

            //add log message
            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_AUTO_DRIVER_DOWNLOAD", "SDE_DELETED_SELECTED_STAGED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

            // Returns to the staging list after the log entry is written.
            Response.Redirect("driverstaging.aspx");
           

        }

        /// <summary>
        /// Cancel button to return back to staging page
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void OnClick_Cancel(object sender, System.EventArgs e)
        {
            // Leaves without deleting or logging anything.
            Response.Redirect("driverstaging.aspx");
        }

        #endregion

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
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
