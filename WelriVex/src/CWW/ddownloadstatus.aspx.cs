/*
 * Shows the progress of the automatic driver download, reloading itself every 15 seconds while
 * DriverManager reports work in progress. Each load recomputes a percentage from the current and
 * total driver counts, sets the status text and passes the percentage to the progress indicator.
 * Once the manager is idle, the bar shows 100 and the text depends on the download status stored
 * in GS.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class ddownloadstatus : Obrefen.CWW.CWWBasePage
    {
        #region controls

        protected MasterPageAdmin MasterPage;
        protected StyledLabel DownloadStatus;
        protected TableRow currentProgressRow;
        protected ProgressIndicator progressIndicator;
        protected StyledButton btnSave;

        /// <summary>
        /// Percentage from 0 to 100, recomputed on every load.
        /// </summary>
        public int curPercent;
        #endregion

        #region event handlers

        /// <summary>
        /// Page load
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            showDownloadStatus();
        }

        #endregion
        
        #region custom routines
        private void showDownloadStatus()
        {
            if (DriverManager.isBusy())
            {
                // This guards the division below. While no drivers have been counted, the bar
                // shows 0.
                if (DriverManager.TotalDrivers > 0)
                {
                    // Integer division rounds down: driver 3 of 8 gives 300 / 8 = 37.
                    curPercent = DriverManager.CurrentDriver * 100 / DriverManager.TotalDrivers;
                }
                else
                {
                    curPercent = 0;
                }
                DownloadStatus.Text = genErrorText(getString("SDE_DOWNLOAD_PROGRESS") + "<br>" + getString("SDE_PAGE_WILL_AUTOMATICALLY"), IconType.Info);
                // The meta refresh reloads this same page after 15 seconds, repeating the check
                // until the manager is idle.
                MasterPage.MetaContent = "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"15;URL=ddownloadstatus.aspx\">";
            }
            else
            {
                // An idle manager always shows a full bar, whether the download completed or ended
                // in another status.
                curPercent = 100;
                //the check is to make sure it is done

                if (GS.gs_autoDLStatus == (int)ADDStatus.ADD_COMPLETED)
                {
                    // Only the completed status gets this fixed message. Any other status text
                    // comes from DriverManager.getADDStatus.
                    DownloadStatus.Text = genErrorText(getString("SDE_DOWNLOAD_COMPLETED"), IconType.Info);
                }
                else
                {
                    //always done
                    DownloadStatus.Text = resolveIcon(DriverManager.getADDStatus((ADDStatus)GS.gs_autoDLStatus, LangObject, LangID));
                }
            }
            // Runs on both branches, so the indicator always gets the value just computed.
            progressIndicator.PercentComplete = curPercent;
        }
        #endregion

        /// <summary>
        /// Back to the autodriver page.
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event target
        /// </param>
        protected void OnClick_Back(object sender, System.EventArgs e)
        {
            //go to download confirm screen
            Response.Redirect("autodriver.aspx?fromStatus=true");
        }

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
