/*
 * Shows a confirmation page for deleting one e-mail alert profile, which may belong to a printer
 * group, a server queue or a directory. The scope comes from whichever query-string key is
 * present, checked in the order groupID, ServerID, directoryID. On the first request, Page_Load
 * checks for profileID and then either sets the title or sends the user back. Confirm_Click
 * deletes the profile from the matching store and logs the action, while Cancel_Click only
 * returns. Both buttons end in returnCaller, which rebuilds the return URL from a filtered redir
 * value and the same scope key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.CWWLib.Logging;

namespace Obrefen.CWW
{
    public class deleteEmailAlertsProfile : CWWBasePage {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledButton btnConfirm;
        protected StyledButton btnCancel;
        public static int intProfileID;

        static deleteEmailAlertsProfile() {
        }

        /// <summary>
        /// Hooks Page_Init to the Init event so that InitializeComponent runs before the page
        /// loads.
        /// </summary>
        public deleteEmailAlertsProfile() {
            Page.Init += new System.EventHandler(Page_Init);
        }

        protected void Confirm_Click(object sender, System.EventArgs e)
        {
            // A non-numeric profileID makes Convert.ToInt32 throw, so nothing is deleted or
            // logged.
            int intProfileID = System.Convert.ToInt32(Request.QueryString["profileID"].ToString());

            if (Request.QueryString["groupID"] != null)
            {
                string details;
                PrinterStatusAlertProfileService psap = new PrinterStatusAlertProfileService(LangID);
                // The profile is read before it is deleted so that its name can still go into the
                // activity log.
                PrinterStatusAlertProfile profile = psap.GetByAlertProfileID(intProfileID);
                GroupDB gdb = new GroupDB(Dsn);
                details = getString("SDE_PRINTER_EMAIL_ALERT") + " " + getString("SDE_UPDATED");
                LogAnActivity.LogPrinterGroupStatusAlertDelete(gdb.getGroupNameByID(int.Parse(GroupID)), profile.Name, LogEntrySources.WebTool, getRemoteUserID(), getRemoteUserAddress(), details);

                // For groups, the log entry is written before the delete; the server and directory
                // branches delete first and log afterwards.
                new NotifyProfilesDB(GS.Dsn).deleteNotifyProfile(intProfileID);
            }
            else if (Request.QueryString["ServerID"] != null)
            {
                new ServerNotifyProfilesDB(GS.Dsn).deleteServerNotifyProfile(intProfileID);

                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_DELETE_SELECTED_ALERT", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }
            else if (Request.QueryString["directoryID"] != null)
            {
                new DirectoryNotifyProfilesDB(GS.Dsn).deleteDirectoryNotifyProfile(intProfileID);

                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_DELETE_SELECTED_ALERT", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }

            // Runs even when no scope key matched, in which case nothing was deleted.
            returnCaller();
        }

        protected void Cancel_Click(object sender, System.EventArgs e)
        {
            returnCaller();
        }

        /// <summary>
        /// Checks only that profileID is present, not that it is numeric.
        /// </summary>
        private bool validParameters()
        {
            if (Request.QueryString["profileID"] == null)
                return false;

            return true;
        }

        private void returnCaller()
        {
            string strURL = Request.QueryString["redir"];

            if (strURL != null && !IsLocalUrl(strURL))
                strURL = "~/";

            // If redir is absent, strURL is null, and C# concatenation gives just the suffix:
            // groupID=5 produces "?groupID=5", which is relative to the current page.
            if (Request.QueryString["groupID"] != null)
                strURL += "?groupID=" + Request.QueryString["groupID"];
            else if (Request.QueryString["ServerID"] != null)
                strURL += "?ServerID=" + Request.QueryString["ServerID"];
            else if (Request.QueryString["directoryID"] != null)
                strURL += "?directoryID=" + Request.QueryString["directoryID"];

            Response.Redirect(strURL);
        }

        /// <summary>
        /// Accepts only relative targets: it rejects empty strings, a leading space, any control
        /// character, backslashes, a leading "//" and a colon in the first path segment.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]))
                return false;

            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }

            // Cuts off the query and fragment so that a colon there is ignored; "list.aspx?t=a:b"
            // passes.
            int end = url.IndexOfAny(new char[] { '?', '#' });
            string path = end < 0 ? url : url.Substring(0, end);

            if (path.IndexOf('\\') >= 0 || path.StartsWith("//"))
                return false;

            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            // Only the part before the first slash is checked for a scheme, so "javascript:x"
            // fails but "dir/a:b" passes.
            return first.IndexOf(':') < 0;
        }

        private void Setup_Page()
        {
            // The title is a localized prefix plus the display name from the first row; if no row
            // comes back, only the prefix is shown.
            int intProfileID = System.Convert.ToInt32(Request.QueryString["profileID"].ToString());

            string strTitle = "";
            if (Request.QueryString["groupID"] != null)
            {
                strTitle = LangObject.getString(LangID,"SDE_DELETE_PRINTER_EMAIL") + ": ";
                using (IDataReader reader = new NotifyProfilesDB(GS.Dsn).getGroupNotifyProfilesByProfileID(intProfileID))
                {
                    if (reader.Read())
                        strTitle += reader["gnp_displayName"];
                }
            }
            else if (Request.QueryString["ServerID"] != null)
            {
                strTitle = LangObject.getString(LangID,"SDE_DELETE_QUEUE_EMAIL") + ": ";

                using (IDataReader reader = new ServerNotifyProfilesDB(GS.Dsn).getServerNotifyProfilesByProfileID(intProfileID))
                {
                    if (reader.Read())
                        strTitle += reader["snp_displayName"];
                }
            }
            else if (Request.QueryString["directoryID"] != null)
            {
                strTitle = LangObject.getString(LangID,"SDE_DELETE_ACTIVE_DIRECTORY") + ": ";

                IDataReader reader = new DirectoryNotifyProfilesDB(GS.Dsn).getDirectoryNotifyProfilesByProfileID(intProfileID);
                if (reader.Read())
                    strTitle += reader["dnp_displayName"];
                // This branch closes the reader itself instead of using a using block.
                reader.Close();
            }

            MasterPage.Title = strTitle;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs only on the first request, so button postbacks skip validation and title setup
            // and go straight to their click handlers.
            if (!IsPostBack)
            {
                if (validParameters())
                {
                    Setup_Page();
                    // Binds after Setup_Page so the page picks up the title that was just set.
                    Page.DataBind();
                }
                else
                {
                    returnCaller();
                }
            }
        }

        #region Web Form Designer generated code
        
        /// <summary>
        /// Called through the Init hook added in the constructor.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

        }

        #endregion
    }
}
