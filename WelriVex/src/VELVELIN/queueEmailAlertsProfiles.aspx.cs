using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Summary description for queueEmailAlertsProfiles.
    /// </summary>
    public class queueEmailAlertsProfiles : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table disabledAletsWarning;
        protected System.Web.UI.WebControls.Label lbl_DisabledWarning;
        protected Spacer Spacer1;
        protected BoundBox Boundbox1;
        protected BoundBox_Head boxHead;
        protected StyledButton btnNewProfile;
        protected BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table prefTable2121;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.TableRow noProfileRow;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.WebControls.Label lblNoProfile;
        protected System.Web.UI.WebControls.TableRow profileRow;
        protected System.Web.UI.WebControls.Repeater profileRepeater;
        protected BoundBox_Foot Boundbox_foot1;
        protected BoundBox_Foot_Note footEmailAlertNote;

        public int intProfileID;

        /// <summary>
        /// Creates a new email profile
        /// </summary>
        protected void btnNew_Click(object sender, System.EventArgs e)
        {
            // The return page name is URL-encoded so it travels as a single query value inside
            // this URL.
            Response.Redirect("queueEmailAlerts.aspx?ServerID=" + ServerID + "&redir=" + Server.UrlEncode("queueEmailAlertsProfiles.aspx"));
        }

        /// <summary>
        /// Redirect to delete email alert profile confirmation page
        /// </summary>
        protected void btnDeleteProfile_Click(object sender, CommandEventArgs e)
        {
            // ResolveUrl makes both paths rooted, so the delete page under Printers can send the
            // user back to this folder. The profile ID comes from the repeater button's
            // CommandArgument.
            Response.Redirect(this.Page.ResolveUrl("~/Devices/Printers/deleteEmailAlertsProfile.aspx?ServerID=") + ServerID
                + "&profileID=" + e.CommandArgument.ToString()
                + "&redir=" + Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/queueEmailAlertsProfiles.aspx")));
        }

        /// <summary>
        /// Edit Profile - redirect to edit email alert page
        /// </summary>
        protected void btnEditProfile_Click(object sender, CommandEventArgs e)
        {
            // This is the same editor that btnNew_Click opens; the extra profileID is what makes
            // it edit an existing profile instead of creating one.
            Response.Redirect("queueEmailAlerts.aspx?ServerID=" + ServerID + "&profileID=" + e.CommandArgument.ToString() + "&redir=" + Server.UrlEncode("queueEmailAlertsProfiles.aspx"));
        }

        /// <summary>
        /// Back to server info screen
        /// </summary>
        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("displayServer.aspx?ServerID=" + ServerID);
        }

        //create a table for the profiles
        private DataTable createProfileTable()
        {
            // Builds an empty table of nine string columns for the profile repeater. The column
            // names must match the names the markup binds to.
            DataTable profileTable;
            DataColumn newColumn;

            //configure DataTable
            profileTable = new DataTable("profileTable");
            // Each loop index maps to one column name. To add a column, raise the bound and add a
            // case; otherwise the new column only gets a default name.
            for (int ctr = 0; ctr < 9; ctr++)
            {
                newColumn = new DataColumn();
                //all columns are strings
                newColumn.DataType = System.Type.GetType("System.String");
                switch (ctr)
                {
                    case 0: newColumn.ColumnName = "snp_profileID";
                        break;
                    case 1: newColumn.ColumnName = "snp_displayName";
                        break;
                    case 2: newColumn.ColumnName = "snp_disableProfile";
                        break;
                    case 3: newColumn.ColumnName = "snp_statusMask";
                        break;
                    case 4: newColumn.ColumnName = "snp_emailAddresses";
                        break;
                    case 5: newColumn.ColumnName = "separateImage";
                        break;
                    case 6: newColumn.ColumnName = "alertThreshold";
                        break;
                    case 7: newColumn.ColumnName = "snp_emailEnabled";
                        break;
                    case 8: newColumn.ColumnName = "snp_helpDeskEnabled";
                        break;
                } //switch
                // snp_profileID becomes the primary key after this loop, so a duplicate profile ID
                // makes Rows.Add throw.
                profileTable.Columns.Add(newColumn);
            } //for
            //make snp_profileID the primary key
            profileTable.PrimaryKey = new DataColumn[] { profileTable.Columns["snp_profileID"] };
            return profileTable;
        }

        //get the email profiles for the print queue and fill a datatable.
        private void getEmailProfiles(int intServerID)
        {
            // Fills the profile repeater for one server, or shows the "no profiles" row when the
            // reader is empty.
            string tempEmailAddresses;
            string tempStatusCodes;
            DataTable newEmailTable;
            DataRow newRow;

            ServerNotifyProfilesDB emailProfile = new ServerNotifyProfilesDB(GS.Dsn);
            using (IDataReader dbrEmailTable = emailProfile.getAllServerNotifyProfilesByServerID(intServerID))
            {
                // This first Read picks between profileRow and noProfileRow. Inside the loop, each
                // pass reads one row ahead.
                bool hasRow = dbrEmailTable.Read();

                //test if rows exist for this table - bind a repeater to this table
                if (hasRow)
                {
                    profileRow.Visible = true;
                    noProfileRow.Visible = false;

                    //create a new table to hold the profile settings
                    newEmailTable = createProfileTable();

                    //loop through the rows while adding them to the new table.
                    while (hasRow)
                    {
                        newRow = newEmailTable.NewRow();
                        // Convert.ToInt32 throws if snp_profileID is DBNull. This field is
                        // overwritten on every row, so it ends up holding the last profile's ID.
                        intProfileID = Convert.ToInt32(dbrEmailTable["snp_profileID"]);

                        //Create the email address list.
                        tempEmailAddresses = createEmailRow(dbrEmailTable["snp_emailAddresses"].ToString());

                        //Create the alert list.
                        tempStatusCodes = createAlertsRow(Convert.ToInt64(dbrEmailTable["snp_statusMask"]));

                        //Create the disabled yes/no string
                        string tempDisable = "";
                        // A disabled profile shows the "No" string and an active one shows "Yes",
                        // so the column reads as "is active".
                        if (Convert.ToBoolean(dbrEmailTable["snp_disableProfile"]))
                        {
                            tempDisable = LangObject.getString(LangID, "SDE_NO");
                        }
                        else
                        {
                            tempDisable = LangObject.getString(LangID, "SDE_YES");
                        }

                        newRow["snp_profileID"] = dbrEmailTable["snp_profileID"].ToString();
                        // The display name is HTML-encoded here because the repeater writes these
                        // values out as they are.
                        newRow["snp_displayName"] = Server.HtmlEncode(dbrEmailTable["snp_displayName"].ToString());
                        newRow["snp_disableProfile"] = tempDisable;
                        newRow["snp_statusMask"] = tempStatusCodes;
                        newRow["snp_emailAddresses"] = tempEmailAddresses;
                        newRow["snp_emailEnabled"] = Common.getStringForBool(LangObject, LangID, getDBBit(dbrEmailTable, "snp_emailEnabled"));
                        newRow["snp_helpDeskEnabled"] = Common.getStringForBool(LangObject, LangID, getDBBit(dbrEmailTable, "snp_helpDeskEnabled"));

                        // Threshold value
                        newRow["alertThreshold"] = AlertThresholdBinder(getDBInt32(dbrEmailTable, "snp_thresholdValue"), getDBInt32(dbrEmailTable, "snp_thresholdUnits"));

                        //since there is no foreach option for IDataReader - put a null value in the separtate column to tell the code
                        //when to draw a horizontal rule.  Must advance to the next record to see if we are at the end of the recordset
                        newRow["separateImage"] = "b";
                        // Reading ahead both sets hasRow for the next pass and shows whether this
                        // row is the last. Every row is marked "b" except the final one, which is
                        // marked "t". For example, three profiles give b, b, t.
                        if (!(hasRow = dbrEmailTable.Read()))
                        {
                            newRow["separateImage"] = "t";
                        }
                        // The row is added only after the look-ahead, so its separator marker is
                        // already final.
                        newEmailTable.Rows.Add(newRow);
                    } //while

                    //bind the repeater
                    profileRepeater.DataSource = newEmailTable;
                    profileRepeater.DataBind();
                }
                else
                {
                    profileRow.Visible = false;
                    noProfileRow.Visible = true;
                    lblNoProfile.Text = LangObject.getString(LangID, "SDE_NO_EMAIL_ALERTS");
                }
            }
        }

        /// <summary>
        /// Creates the string of email addresses
        /// </summary>
        /// <param name="emailAddresses"></param>
        /// <returns></returns>
        private string createEmailRow(string emailAddresses)
        {
            string tempString = null;
            // Empty entries and surrounding spaces are kept. For example, "a@x,b@y" gives
            // "a@x\n<br>b@y\n<br>", and an empty input gives "\n<br>".
            string[] emailSplit = emailAddresses.Split(",".ToCharArray());
            for (int i = 0; i < emailSplit.Length; i++)
                tempString += Server.HtmlEncode(emailSplit[i].ToString()) + "\n" + "<br>";

            return tempString;
        }

        /// <summary>
        /// Create the alert string
        /// </summary>
        /// <param name="intStatusMask"></param>
        /// <returns></returns>
        private string createAlertsRow(long intStatusMask)
        {
            //get list of errors and warnings
            ArrayList alertList = new ArrayList();
            // The new ArrayList is replaced by the list this call returns.
            alertList = errorCode.getQueueEmailAlertList(intStatusMask, LangObject, LangID);

            //create the alert string to return
            string tempString = null;
            // If there are no alerts, tempString stays null and the cell renders empty.
            for (int i = 0; i < alertList.Count; i++)
                tempString += alertList[i].ToString() + "\n" + "<br>";

            return tempString;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Everything runs only on the first request; on postback the controls keep their state
            // from view state.
            if (!IsPostBack)
            {
                string strTitle = LangObject.getString(LangID, "SDE_QUEUE_EMAIL_ALERTS") + ": ";
                string networkTrafficDefaultsURL = "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>";
                string networkConnectivityURL = "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>";
                // The %1 and %2 placeholders become links to the traffic defaults and connectivity
                // pages.
                footEmailAlertNote.Text        = getString("SDE_STATUS_EMAIL_ALERTS1").Replace("%1", networkTrafficDefaultsURL).Replace("%2", networkConnectivityURL);

                // Without a ServerID in the query, the profiles for server 0 are loaded and the
                // title ends with ": ".
                if (Request.QueryString["ServerID"] != null)
                {
                    strTitle += Server.HtmlEncode(ServerName);
                    getEmailProfiles(Convert.ToInt32(ServerID));
                }
                else
                {
                    getEmailProfiles(0);
                }
                MasterPage.Title = strTitle;

                // Check it email alerts are enabled.
                 disabledAletsWarning.Visible = false;
                 if (!GS.gs_emailAlertsEnabled)
                 {
                     // "+=" lets this warning and the SMTP warning both appear when both
                     // conditions hold.
                     lbl_DisabledWarning.Text += genErrorText(getString("SDE_ALL_EMAIL_ALERTS")
                                                             .Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"));
                     disabledAletsWarning.Visible = true;
                 }

                 // Check that the SMTP server is configured.
                 if (GS.gs_smtpServer == null || GS.gs_smtpServer.Length == 0 || GS.gs_smtpFromAddress == null || GS.gs_smtpFromAddress.Length == 0)
                 {
                     // SMTP counts as unconfigured when either the server or the from address is
                     // null or empty.
                     lbl_DisabledWarning.Text += genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1")
                                                             .Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"));
                    disabledAletsWarning.Visible = true;
                 }

                 // DataBind runs after the warnings are set, so bound expressions see their final
                 // text.
                 Page.DataBind();
            } // if (!IsPostBack)
        }

        // Format of the display.
        protected string AlertThresholdBinder(int intThresholdValue, int intThresholdUnits)
        {
            string strUnits = "";
            // The stored units are cast to TimeSpanUnits. If the cast gives no unit name, SDE_NONE
            // is shown and the value is left out.
            strUnits = Obrefen.CWW.CWWLib.Common.TimeSpanUnitsToString(LangObject, LangID, (TimeSpanUnits) intThresholdUnits);
            if (strUnits == null || strUnits.Length <= 0)
            {
                strUnits = getString("SDE_NONE");
            }
            else
            {
                // The stored threshold is in minutes. It is converted into the chosen unit and
                // placed before the unit name.
                strUnits = Obrefen.CWW.CWWLib.Common.TimeSpanUnitsFromMinutes(intThresholdValue, (Obrefen.CWW.CWWLib.TimeSpanUnits)intThresholdUnits) + " " + strUnits;
            }
            return strUnits;
        }

        /*********************************
                NON-USER CODE BLOW!!
        **********************************/
        override protected void OnInit(EventArgs e)
        {
            // InitializeComponent runs before base.OnInit, so anything wired up there is in place
            // before the Init handlers fire.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }// InitializeComponent
    }
}
