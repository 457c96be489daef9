using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security;

using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays a set of directory profiles.
    /// </summary>
    public class directoryEmailAlertsProfiles : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table disabledAlertsWarning;
        protected StyledLabel lbl_DisabledWarning;
        protected BoundBox_Head boxHead;
        protected StyledButton btnNewProfile;
        protected TableRow noProfileRow;
        protected StyledLabel lblNoProfile;
        protected TableRow profileRow;
        protected Repeater profileRepeater;
        protected BoundBox_Foot_Note footEmailAlertNote;

        public int intProfileID;

        ///
        /// Create a new directory profile
        /// 
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // The list page is passed as redir so the editor returns here once saved or cancelled;
            // it is URL-encoded so it stays one query value.
            Response.Redirect("directoryEmailAlerts.aspx?directoryID=" + DirectoryID +
                              "&redir=" + Server.UrlEncode("directoryEmailAlertsProfiles.aspx"));
        }

        ///
        /// Deletes a profile, with confirmation
        /// 
        protected void btnDeleteProfile_Click(object sender, CommandEventArgs e)
        {
            // Both targets are resolved from the application root because the delete page lives in
            // another folder; CommandArgument carries the profile ID bound in the repeater.
            Response.Redirect(
                Page.ResolveUrl("~/Devices/Printers/deleteEmailAlertsProfile.aspx?directoryID=") +
                DirectoryID +
                "&profileID=" + e.CommandArgument.ToString() +
                "&redir=" + Server.UrlEncode(Page.ResolveUrl("~/Devices/Queues/directoryEmailAlertsProfiles.aspx"))
                );
        }
        ///
        /// Edit a profile
        /// 
        protected void btnEditProfile_Click(object sender, CommandEventArgs e)
        {
            Response.Redirect("directoryEmailAlerts.aspx?directoryID=" + DirectoryID +
                              "&profileID=" + e.CommandArgument.ToString() +
                              "&redir=" + Server.UrlEncode("directoryEmailAlertsProfiles.aspx"));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("displayDirectory.aspx?directoryID=" + DirectoryID);
        }

        /// <summary>
        /// Every column is a string because each cell holds text already formatted and encoded for
        /// display, not the raw database value.
        /// </summary>
        private DataTable createProfileTable()
        {
            DataTable profileTable = new DataTable("profileTable");

            for (int i = 0; i < 9; i++)
            {
                DataColumn tempColumn = new DataColumn();

                tempColumn.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0:
                        tempColumn.ColumnName = "dnp_profileID";
                        break;
                    case 1:
                        tempColumn.ColumnName = "dnp_displayName";
                        break;
                    case 2:
                        tempColumn.ColumnName = "dnp_disableProfile";
                        break;
                    case 3:
                        tempColumn.ColumnName = "dnp_statusMask";
                        break;
                    case 4:
                        tempColumn.ColumnName = "dnp_emailAddresses";
                        break;
                    case 5:
                        tempColumn.ColumnName = "separateImage";
                        break;
                    case 6:
                        tempColumn.ColumnName = "alertThreshold";
                        break;
                    case 7:
                        tempColumn.ColumnName = "dnp_emailEnabled";
                        break;
                    case 8:
                        tempColumn.ColumnName = "dnp_helpDeskEnabled";
                        break;
                }

                profileTable.Columns.Add(tempColumn);
            }

            //setup the primary key
            profileTable.PrimaryKey = new DataColumn[] { profileTable.Columns["dnp_profileID"] };
            return profileTable;
        }

        ///
        /// Get all of the email profiles for this directory
        /// 
        private void getEmailProfiles(int intDirectoryID)
        {
            using (IDataReader dr = (new DirectoryNotifyProfilesDB(GS.Dsn).getAllDirectoryNotifyProfilesByDirectoryID(intDirectoryID)))
            {
                // The first Read decides which row is visible; the loop then reuses its result so
                // no record is skipped.
                bool boolRead = dr.Read();

                if (boolRead)
                {
                    profileRow.Visible = true;
                    noProfileRow.Visible = false;
                    //create table and rows in code behind
                    DataTable dataTableProfiles = createProfileTable();

                    while (boolRead)
                    {
                        // This local hides the profileRow field; only the DataRow is filled here,
                        // the TableRow is left alone.
                        DataRow profileRow = dataTableProfiles.NewRow();
                        string strEmails = null;
                        string strAlerts = null;
                        string strDisabled = null;

                        //parse and convert variables
                        intProfileID = Convert.ToInt32(dr["dnp_profileID"]);
                        strEmails = createEmailRow(dr["dnp_emailAddresses"].ToString());
                        strAlerts = createAlertsRow(Convert.ToInt64(dr["dnp_statusMask"]));
                        // The column is labelled as enabled, so a set disable flag reads as "No"
                        // and a clear one as "Yes".
                        if (Convert.ToBoolean(dr["dnp_disableProfile"]))
                        {
                            strDisabled = LangObject.getString(LangID, "SDE_NO");
                        }
                        else
                        {
                            strDisabled = LangObject.getString(LangID, "SDE_YES");
                        }

                        profileRow["dnp_profileID"] = dr["dnp_profileID"].ToString();
                        // The display name is HTML-encoded here because the repeater writes cell
                        // text as markup.
                        profileRow["dnp_displayName"] = Server.HtmlEncode(dr["dnp_displayName"].ToString());
                        profileRow["dnp_disableProfile"] = strDisabled;
                        profileRow["dnp_statusMask"] = strAlerts;
                        profileRow["dnp_emailAddresses"] = strEmails;
                        profileRow["dnp_emailEnabled"] = Common.getStringForBool(LangObject, LangID, getDBBit(dr, "dnp_emailEnabled"));
                        profileRow["dnp_helpDeskEnabled"] = Common.getStringForBool(LangObject, LangID, getDBBit(dr, "dnp_helpDeskEnabled"));
                        profileRow["alertThreshold"] = AlertThresholdBinder(getDBInt32(dr, "dnp_thresholdValue"), getDBInt32(dr, "dnp_thresholdUnits"));

                        // Every row is marked "b"; only the last one is changed to "t" below,
                        // which lets the template style the final row differently.
                        profileRow["separateImage"] = "b";  //put b in here for our bottom row

                        // Reading ahead is what tells the code this is the last row before it is
                        // added.
                        boolRead = dr.Read();
                        if (!boolRead)
                        {
                            profileRow["separateImage"] = "t";
                        }

                        dataTableProfiles.Rows.Add(profileRow);
                    }
                    profileRepeater.DataSource = dataTableProfiles;
                    profileRepeater.DataBind();
                }
                else //no profiles
                {
                    profileRow.Visible = false;
                    noProfileRow.Visible = true;
                    lblNoProfile.Text = LangObject.getString(LangID, "SDE_NO_EMAIL_ALERTS");
                }
            }
        }
        /// <summary>
        /// Turns the comma-separated address list into one encoded address per line. An empty input
        /// still gives one empty line, and spaces after the commas are kept.
        /// </summary>
        private string createEmailRow(string emailAddresses)
        {
            string email = null;

            string[] split;
            split = emailAddresses.Split(',');

            for (int i = 0; i < split.Length; i++)
            {
                email += Server.HtmlEncode(split[i].ToString()) + "\n<br>";
            }

            return email;
        }

    /// <summary>
    /// Builds the list of alert names for a status mask, one per line.
    /// </summary>
    /// <param name="intStatusMask">statusMask to be parsed</param>

        private string createAlertsRow(long intStatusMask)
        {
            // The empty ArrayList is replaced straight away by the list returned on the next line.
            ArrayList alerts = new ArrayList();
            alerts = errorCode.getQueueEmailAlertList(intStatusMask, LangObject, LangID);

            // Stays null when the mask yields no alerts, so that cell renders empty.
            string email = null;

            for (int i = 0; i < alerts.Count; i++)
            {
                email += alerts[i].ToString() + "\n<br>";
            }

            return email;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                //add language
                string directoryTitle = LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_EMAIL") + ": ";
                string jumpToNetworkTraffic = "<a rel=\"noopener noreferrer\" " +
                        "href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" +
                        getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>";
                string jumpToSmtpSettings = "<a rel=\"noopener noreferrer\" " +
                        "href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" +
                        getString("SDE_NETWORK_CONNECTIVITY") + "</a>";
                // %1 and %2 in the translated note become links to the traffic defaults and the
                // SMTP settings pages.
                this.footEmailAlertNote.Text = getString("SDE_STATUS_EMAIL_ALERTS1").Replace("%1", jumpToNetworkTraffic)
                                                                                    .Replace("%2",jumpToSmtpSettings);

                //check to see if it has a directoryID
                if (Request.QueryString["directoryID"] != null)
                {
                    directoryTitle += Server.HtmlEncode(DirectoryName);
                    //Now we need to fill the grid with all the data.
                    getEmailProfiles(Convert.ToInt32(DirectoryID));
                }
                else
                {
                    getEmailProfiles(0);
                }

                MasterPage.Title = directoryTitle;
                disabledAlertsWarning.Visible = false;

                if (!GS.gs_emailAlertsEnabled)
                {
                    //multiple warnings so we have to do +=
                    lbl_DisabledWarning.Text += genErrorText(getString("SDE_ALL_EMAIL_ALERTS").Replace("%s",
                        "<a rel=\"noopener noreferrer\" " +
                        "href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" +
                        getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"), IconType.Information);
                    disabledAlertsWarning.Visible = true;
                }

                // Alerts need both an SMTP server and a from address; a null or empty value in
                // either one shows the warning.
                if (GS.gs_smtpServer == null || GS.gs_smtpServer.Length == 0 ||
                    GS.gs_smtpFromAddress == null || GS.gs_smtpFromAddress.Length == 0)
                {
                    //multiple warnings so we have to do +=
                    lbl_DisabledWarning.Text += genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s",
                        "<a rel=\"noopener noreferrer\" " +
                        "href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" +
                        getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.Information);
                    disabledAlertsWarning.Visible = true;
                }

                Page.DataBind();
            }
        }

        /// <summary>
        /// Returns the "None" text when the units value has no display name; otherwise converts the
        /// stored minutes into the chosen units, for example "2 hours".
        /// </summary>
        protected string AlertThresholdBinder(int intThresholdValue, int intThresholdUnits)
        {
            string thresholdValue = "";
            thresholdValue = Common.TimeSpanUnitsToString(LangObject, LangID, (TimeSpanUnits)intThresholdUnits);
            if (thresholdValue == null || thresholdValue.Length <= 0)
            {
                thresholdValue = getString("SDE_NONE");
            }
            else
            {
                thresholdValue = Common.TimeSpanUnitsFromMinutes(intThresholdValue, (TimeSpanUnits)intThresholdUnits).ToString() + " " + thresholdValue;
            }

            return thresholdValue;
        }
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //

            InitializeComponent();
            // Controls are set up before base.OnInit so they exist when the base page initialises.
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
