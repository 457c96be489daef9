using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Management;
using System.Web;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using Obrefen.Net.Utilities;
using MimeZo.SecurityProvider;
using System.Security;
using XDC = Obrefen.DeviceManagement.Data.SQL;

namespace Obrefen.CWW
{
	/// <summary>
	/// Shows the progress of the most recent audit log download, identified by the highest
	/// AuditLogDownloadID, and lets the user abort it.
	/// </summary>
	public class AuditLogDownload : Obrefen.CWW.CWWBasePage
	{
        #region -- Variables --
        #endregion

        #region -- UI Stuff --
        protected MasterPageTitleMainFrame MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slPageInfo;
        /// <summary>
        /// Falls back to the All group when nothing is stored in the session.
        /// </summary>
        private string GroupIDSession
        {
            get
            {
                int defaultId = (int)GroupIDType.All;

                string isIdInSession = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["GroupIDSession"]);

                if (!string.IsNullOrEmpty(isIdInSession))
                {
                    return isIdInSession;
                }
                return defaultId.ToString();
            }
        }
        protected System.Web.UI.ScriptManager ScriptManager2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Table StatusTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelStartDate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelDuration;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator progressIndicator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelSucceded;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mLabelFailtures;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel NotSupported;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel CurrentTotal;
        protected System.Web.UI.Timer PageTimer;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
        protected System.Web.UI.WebControls.CustomValidator genericValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
        #endregion

		#region -- Events --
		protected override void OnLoad(System.EventArgs e)
		{
            base.OnLoad(e);

            if (!IsPostBack)
            {
                // A GroupID from the query string or the form is checked before it is stored in
                // the session. Values that fail the check throw an exception instead of being
                // ignored.
                string getPostGroupId =
                                      getValueString(getValueString(this.Context.Request.QueryString["GroupID"], this.Context.Request.Form["GroupID"]), null);

                if (!string.IsNullOrEmpty(getPostGroupId))
                {
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(getPostGroupId, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.PrinterGroupNameType))
                    {
                        Session["GroupIDSession"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(getPostGroupId);
                    }
                    else
                    {
                        throw new Exception(string.Format("Attempt to input untrusted data - {0}", getPostGroupId));
                    }
                }
            }

            XDC.XDMObjectsDataContext dataContext = new XDC.XDMObjectsDataContext();

            // When no download has ever been recorded, the labels stay at their defaults.
            var data = dataContext.AuditLogDownloads.OrderByDescending(c => c.AuditLogDownloadID).FirstOrDefault();
            if (data == null) { return; }

            mLabelStartDate.Text = data.DateStarted.ToString();
            mLabelDuration.Text = getDuration(data.DateStarted, data.DateFinished);
            mLabelSucceded.Text = data.NumberSucceeded.ToString();
            mLabelFailtures.Text = data.NumberFailed.ToString();
            NotSupported.Text = data.NumberNotSupported.ToString();
            if (data.AuditLogAbort == true)
            {
                CurrentTotal.Text = LangObject.getString(LangID, "SDE_ABORTED_BY_USER");
            }
            else
            {
               CurrentTotal.Text = data.AuditLogPrinterCount.ToString() + " " +
                                        LangObject.getString(LangID, "SDE_OF") + " " + data.AuditLogTotalPrinters.ToString();
            }

            // The percentage uses integer division and is 0 when the total is 0 or unknown. For
            // example, 7 of 20 printers gives 700 / 20 = 35.
            progressIndicator.PercentComplete = ((data.AuditLogTotalPrinters > 0 ? (data.AuditLogPrinterCount * 100) / data.AuditLogTotalPrinters : null) ?? 0);
        }

        /// <summary>
        /// Returns the length in whole minutes, since 600,000,000 ticks is one minute. A missing
        /// finish time becomes a date ten years back, which makes the elapsed time count up to now.
        /// For example, a start 90 minutes ago with no finish gives "90".
        /// </summary>
        private string getDuration(DateTime? start1, DateTime? finish1)
        {
            if (start1 == null) { return string.Empty; }

            DateTime start = start1.Value;
            DateTime finish = finish1 ?? DateTime.Now.AddYears(-10);

            DateTime now = DateTime.Now;

            Int64 duration;

            if (DateTime.Compare(finish, start) <= 0)
            {
                duration = Convert.ToInt64((now.Ticks - start.Ticks) / 600000000);
            }
            else
            {
                duration = Convert.ToInt64((finish.Ticks - start.Ticks) / 600000000);
            }

            return String.Format("{0} {1}", duration.ToString(), getString("SDE_MINUTES"));
        }

        public void btnStop_Click(Object sender, System.EventArgs e)
        {
            XDC.XDMObjectsDataContext dataContext = new XDC.XDMObjectsDataContext();
            // Sets the abort flag on the most recent download. If there are no rows, a new row is
            // inserted with only the flag set, so a later download can see the abort.
            XDC.AuditLogDownload log = dataContext.AuditLogDownloads.OrderByDescending(c => c.AuditLogDownloadID).FirstOrDefault();
            if (log == null)
            {
                log = new XDC.AuditLogDownload();
                log.AuditLogAbort = true;
                dataContext.AuditLogDownloads.InsertOnSubmit(log);
            }
            else
            {
                log.AuditLogAbort = true;
            }

            dataContext.SubmitChanges();
            CurrentTotal.Text = LangObject.getString(LangID, "SDE_ABORTED_BY_USER");
            redirect();
        }

        protected void btnCancel_Click(Object sender, System.EventArgs e)
        {
            redirect();
        }

        private void redirect()
        {
            Response.Redirect("displayGroup.aspx?groupID=" + GroupIDSession);
        }
        #endregion
	}
}
