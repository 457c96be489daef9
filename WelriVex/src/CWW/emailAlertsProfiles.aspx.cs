using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays Device and Printer Control and Management
    ///	<para>Uses the line item profileRepeater(from <code>Obrefen.CWW.CWWLib.NotifyProfilesDB</code>) to list all notification profiles found for the printer.  </para>
    /// </summary>
    public partial class emailAlertsProfiles : CWWBasePage
    {
        /// <summary>
        /// Group 15 holds the discovery device (remote) alert profiles. It is compared as a string
        /// against GroupID throughout this page.
        /// </summary>
        private const int DiscoveryDeviceAlertsGroupID = 15;

        public int intProfileID;

        protected void btnNew_Click(System.Object sender, System.EventArgs e)
        {
            Response.Redirect("groupEmailAlerts.aspx?groupID=" + GroupID + "&redir=" + Server.UrlEncode("emailAlertsProfiles.aspx"));
        }
        protected void btnDeleteProfile_Click(System.Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            Response.Redirect("deleteEmailAlertsProfile.aspx?groupID=" + GroupID + "&profileID=" + e.CommandArgument.ToString() + "&redir=" + Server.UrlEncode("emailAlertsProfiles.aspx"));
        }
        protected void btnEditProfile_Click(System.Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            Response.Redirect("groupEmailAlerts.aspx?groupID=" + GroupID + "&profileID=" + e.CommandArgument.ToString() + "&redir=" + Server.UrlEncode("emailAlertsProfiles.aspx"));
        }
        /// <summary>
        /// Navigates back to the Edit Printer page in the context of the group tree.
        /// </summary>
        protected void btnBack_Click(System.Object sender, System.EventArgs e)
        {
            Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
        }
        /// <summary>
        /// Returns null for any operator other than And or Or.
        /// </summary>
        private string GetOperatorStringValue(AlertFilterBusiness.AlertFilterOperator oper)
        {
            string operString = null; ;

            switch (oper)
            {
                case AlertFilterBusiness.AlertFilterOperator.And:
                    operString = getString("SDE_AND");
                    break;
                case AlertFilterBusiness.AlertFilterOperator.Or:
                    operString = getString("SDE_OR");
                    break;
            }

            return operString;
        }

        /// <summary>
        /// Appending to a null string gives "(text)". Operators other than And and Or return null.
        /// </summary>
        private string GetOperatorDisplayString(AlertFilterBusiness.AlertFilterOperator oper)
        {
            string operString = null; ;

            switch (oper)
            {
                case AlertFilterBusiness.AlertFilterOperator.And:
                    operString += "(";
                    operString += getString("SDE_BOTH_DEVICE_STATUS");
                    operString += ")";
                    break;
                case AlertFilterBusiness.AlertFilterOperator.Or:
                    operString += "(";
                    operString += getString("SDE_EITHER_DEVICE_STATUS");
                    operString += ")";
                    break;
            }

            return operString;
        }
        /// <summary>
        /// Hides table rows in each repeater item depending on which of the subject, text and
        /// custom-text labels are empty. More than one of the blocks below can apply to the same
        /// item.
        /// </summary>
        protected void setRepeaterItems(Object sender, RepeaterItemEventArgs args)//to control row visibility on .Net
        {
            StyledLabel lblSubject = (StyledLabel)args.Item.FindControl("StyledLabel2");
            StyledLabel lblText = (StyledLabel)args.Item.FindControl("StyledLabel17");
            StyledLabel lblCustomText = (StyledLabel)args.Item.FindControl("StyledLabel16");
            TableRow AlertFilterOperatorRow = (TableRow)args.Item.FindControl("AlertFilterOperator");
            TableRow ProfileIDRow = (TableRow)args.Item.FindControl("trID");
            TableRow EmailFormatRow = (TableRow)args.Item.FindControl("TableRow9");
            TableRow SubjectRow = (TableRow)args.Item.FindControl("TableRow7");

            if (lblSubject.Text == "" && lblText.Text == "")
            {//hide header and both rows
                if (lblCustomText.Text != "")
                {
                    ProfileIDRow.Visible = false;
                    EmailFormatRow.Visible = false;
                    AlertFilterOperatorRow.Visible = false;
                }
                else
                {
                    ProfileIDRow.Visible = false;
                    EmailFormatRow.Visible = false;
                    AlertFilterOperatorRow.Visible = false;
                    SubjectRow.Visible = false;
                }
            }
            if (lblSubject.Text != "" && lblText.Text == "")
            {// hide text row 
                EmailFormatRow.Visible = false;
                AlertFilterOperatorRow.Visible = false;
                SubjectRow.Visible = false;
            }

            if (lblSubject.Text == "" && lblText.Text != "")
            {// hide subject
                EmailFormatRow.Visible = false;
                AlertFilterOperatorRow.Visible = false;
                ProfileIDRow.Visible = false;
            }
        }
        /// <summary>
        /// Seventeen columns, all strings except gnp_HiddenGroupID, which is Int32. Because
        /// gnp_profileID is the primary key, adding a second row with the same profile ID throws.
        /// </summary>
        private System.Data.DataTable createProfileTable()
        {
            System.Data.DataTable profileTable = new System.Data.DataTable("profileTable");
            int loop1;
            for (loop1 = 0; loop1 < 17; loop1++)
            {
                //create column
                System.Data.DataColumn myDataColumn = new System.Data.DataColumn();
                myDataColumn.DataType = Type.GetType("System.String");

                switch (loop1)
                {
                    case 0:
                        myDataColumn.ColumnName = "gnp_profileID";
                        break;
                    case 1:
                        myDataColumn.ColumnName = "gnp_displayName";
                        break;
                    case 2:
                        myDataColumn.ColumnName = "gnp_disableProfile";
                        break;
                    case 3:
                        myDataColumn.ColumnName = "gnp_statusMask";
                        break;
                    case 4:
                        myDataColumn.ColumnName = "gnp_emailAddresses";
                        break;
                    case 5:
                        myDataColumn.ColumnName = "separateImage";
                        break;
                    case 6:
                        myDataColumn.ColumnName = "alertThreshold";
                        break;
                    case 7:
                        myDataColumn.ColumnName = "alertThresholdTrailing";
                        break;
                    case 8:
                        myDataColumn.ColumnName = "gnp_emailEnabled";
                        break;
                    case 9:
                        myDataColumn.ColumnName = "gnp_helpDeskEnabled";
                        break;
                    case 10:
                        myDataColumn.ColumnName = "gnp_HiddenGroupID";
                        myDataColumn.DataType = Type.GetType("System.Int32");
                        break;
                    case 11:
                        myDataColumn.ColumnName = "gnp_alertFilterGuid";
                        myDataColumn.DataType = Type.GetType("System.String");
                        break;
                    case 12:
                        myDataColumn.ColumnName = "gnp_alertFilterOperator";
                        break;
                    case 13:
                        myDataColumn.ColumnName = "AlertFilterOperatorString";
                        break;
                    case 14:
                        myDataColumn.ColumnName = "gnp_suppliesStatusMask";
                        break;
                    case 15:
                        myDataColumn.ColumnName = "gnp_deviceAlert";
                        break;
                    case 16:
                        myDataColumn.ColumnName = "gnp_detailedDeviceAlert";
                        break;
                }
                profileTable.Columns.Add(myDataColumn);
            }

            profileTable.PrimaryKey = new System.Data.DataColumn[] { profileTable.Columns["gnp_profileID"] };


            return profileTable;
        }
        private void getEmailProfiles(int intGroupID)
        {// need to set visible tables for XAC .NET code
            using (IDataReader dr = new NotifyProfilesDB(GS.Dsn).getAllNotifyProfilesByGroupID(intGroupID))
            {
                GroupDB dbGrp = new GroupDB(GS.Dsn);
                // The first Read decides whether the repeater or the "no alerts" message is shown.
                bool drGood = dr.Read();
                if (drGood)
                {
                    profileRepeater.Visible = true;
                    noProfileRow.Visible = false;

                    System.Data.DataTable profileTable = createProfileTable();

                    while (drGood == true)
                    {
                        DataRow profRow = profileTable.NewRow();

                        // Overwritten for every row, so after the loop it holds the last profile's
                        // ID.
                        intProfileID = Convert.ToInt32(dr["gnp_profileID"]);

                        string strEmailAddresses = createEmailRow(dr["gnp_emailAddresses"].ToString());
                        string strAlerts = createAlertsRow(Convert.ToInt64(dr["gnp_statusMask"]), Convert.ToInt64(dr["gnp_suppliesStatusMask"]));
                        string strDisableProfile = "";

                        // The column shows whether the profile is active: a disabled profile
                        // displays "No".
                        if (Convert.ToBoolean(dr["gnp_disableProfile"]) == true)
                        {
                            strDisableProfile = LangObject.getString(LangID, "SDE_NO");
                        }
                        else
                        {
                            strDisableProfile = LangObject.getString(LangID, "SDE_YES");
                        }

                        profRow["gnp_profileID"] = dr["gnp_profileID"].ToString();
                        profRow["gnp_HiddenGroupID"] = (Int32)dr["gnp_HiddenGroupID"];

                        Object oper = dr["gnp_alertFilterOperator"];
                        Object guid = dr["gnp_alertFilterGuid"];
                        if (DBNull.Value == guid)
                            profRow["gnp_alertFilterGuid"] = "";
                        else
                            profRow["gnp_alertFilterGuid"] = (string)guid;

                        // The operator is shown only when it is set, the profile has device
                        // alerts, and the filter table for its GUID has rows. A DBNull GUID turns
                        // into an empty string through ToString.
                        if (DBNull.Value != oper && strAlerts != null && GetAlertFilterDataSourceObject(guid.ToString()) != null)
                        {
                            profRow["gnp_alertFilterOperator"] =          GetOperatorStringValue((AlertFilterBusiness.AlertFilterOperator)oper);
                            profRow["AlertFilterOperatorString"] = GetOperatorDisplayString((AlertFilterBusiness.AlertFilterOperator)oper);
                        }
                        else
                        {
                            profRow["gnp_alertFilterOperator"] = "";
                        }

                        if (strAlerts != null)
                            profRow["gnp_deviceAlert"] = LangObject.getString(LangID, "SDE_DEVICE_ALERTS");
                        else
                            profRow["gnp_deviceAlert"] = "";

                        // The filter table is built a second time here, once per row.
                        if (null != GetAlertFilterDataSourceObject(guid.ToString()))
                            profRow["gnp_detailedDeviceAlert"] = LangObject.getString(LangID, "SDE_DETAILED_DEVICE_ALERTS");
                        else
                            profRow["gnp_detailedDeviceAlert"] = "";

                        // The display name is HTML-encoded before it is bound to the repeater.
                        profRow["gnp_displayName"] = Server.HtmlEncode(dr["gnp_displayName"].ToString());

                        profRow["gnp_disableProfile"] = strDisableProfile;
                        profRow["gnp_statusMask"] = strAlerts;
                        profRow["gnp_emailAddresses"] = strEmailAddresses;
                        profRow["gnp_emailEnabled"] = Common.getStringForBool((LanguageDictionary)LangObject, LangID, getDBBit(dr, "gnp_emailEnabled"));
                        profRow["gnp_helpDeskEnabled"] = Common.getStringForBool((LanguageDictionary)LangObject, LangID, getDBBit(dr, "gnp_helpDeskEnabled"));
                        profRow["alertThreshold"] = AlertThresholdBinder(getDBInt32(dr, "gnp_thresholdValue"), getDBInt32(dr, "gnp_thresholdUnits"));
                        profRow["alertThresholdTrailing"] = AlertThresholdBinder(getDBInt32(dr, "gnp_trailingEdgeThresholdValue"), getDBInt32(dr, "gnp_trailingEdgeThresholdUnits"));
                        // Every row gets "b" except the last, which gets "t". The Read in the
                        // condition also advances the loop, so it must stay the last step before
                        // the row is added.
                        profRow["separateImage"] = "b";
                        if (!(drGood = dr.Read()))
                        {
                            profRow["separateImage"] = "t";
                        }
                        profileTable.Rows.Add(profRow);

                    } // end while true

                    profileRepeater.DataSource = profileTable;
                    profileRepeater.DataBind();
                }
                else
                {
                    profileRepeater.Visible = false;
                    noProfileRow.Visible = true;
                    lblNoProfile.Text = LangObject.getString(LangID, "SDE_NO_EMAIL_ALERTS");
                }
            }

        }

        /// <summary>
        /// Each comma-separated address is followed by a newline and &lt;br&gt;. For example,
        /// "a@x,b@y" gives "a@x\n&lt;br&gt;b@y\n&lt;br&gt;". An empty input still yields
        /// "\n&lt;br&gt;", because Split returns one empty element.
        /// </summary>
        private string createEmailRow(string emailAddresses)
        {
            string strEmailBuilder = null;

            // email addresses are a comma separated list

            string[] strAddressArray = emailAddresses.Split(',');
            for (int loop1 = 0; loop1 < strAddressArray.Length; loop1++)
            {
                strEmailBuilder += Server.HtmlEncode(strAddressArray[loop1].ToString()) + "\n<br>";
            }

            return strEmailBuilder;

        }
        /// <summary>
        /// Standard and extended alerts are joined in that order. Returns null when neither mask
        /// gives any alerts, and callers treat null as "no device alerts".
        /// </summary>
        private string createAlertsRow(long intStatusMask, long extStatusMask)
        {
            ArrayList alertArray = errorCode.getDeviceEmailAlertList(intStatusMask, (LanguageDictionary)LangObject, LangID, GS);
            alertArray.AddRange(errorCode.getDeviceEmailExtendedAlertList(extStatusMask, (LanguageDictionary)LangObject, LangID, GS));

            string strEmailBuilder = null;
            for (int loop1 = 0; loop1 < alertArray.Count; loop1++)
            {
                strEmailBuilder += alertArray[loop1].ToString() + "\n<br>";
            }
            return strEmailBuilder;
        }
        /// <summary>
        /// False only for the discovery alerts group.
        /// </summary>
        protected bool ReturnManagedGroup()
        {
            if (GroupID == DiscoveryDeviceAlertsGroupID.ToString())
                return false; // is a discovery printer notification profile
            return true;
        }

        /// <summary>
        /// Called with the profile's alert filter GUID. Returns null rather than an empty table
        /// when no filter rows exist.
        /// </summary>
        protected DataTable GetAlertFilterDataSourceObject(string profileID)
        {
            DataTable alertFilterTable = new DataTable("AlertFilterTmpTable");

            AlertFilterBusiness alertFilterBusiness = new AlertFilterBusiness(GS, (LanguageDictionary)LangObject, LangID);

            alertFilterBusiness.CreateAlertFilterTmp(profileID, ref alertFilterTable);

            if (alertFilterTable.Rows.Count > 0)
            {
                alertFilterBusiness.TransmogrifyToDisplayVals(ref alertFilterTable);
                return alertFilterTable;
            }
            else
            {
                return null;
            }
        }

        protected DataTable GetDateviceFilterDataSourceObject(int groupID)
        {
            DataTable groupFilterTable = new DataTable("groupFilterTmpTable");

            groupFilterUtil deviceFilterBusiness = new groupFilterUtil(GS, (LanguageDictionary)LangObject, LangID);
            deviceFilterBusiness.GS = GS;
            string imgPath = Page.ResolveUrl("~/images/");
            deviceFilterBusiness.CreateGroupFilterTmp(groupID, ref groupFilterTable);

            if (groupFilterTable.Rows.Count > 0)
            {
                deviceFilterBusiness.TransmogrifyToDisplayVals(ref groupFilterTable, false, imgPath);
            }

            return groupFilterTable;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string strTitle = "";
                // The mail warnings and traffic notes apply only to managed groups. The discovery
                // group gets its own text after DataBind.
                if (GroupID != DiscoveryDeviceAlertsGroupID.ToString())
                {
                    strTitle = LangObject.getString(LangID, "SDE_PRINTER_EMAIL_ALERTS") + ": ";

                    string trafficDefaultsUrl = "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>";
                    string networkConnectivityUrl = "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>";
                    noteEmailAlert.Text = getString("SDE_STATUS_EMAIL_ALERTS1").Replace("%1", trafficDefaultsUrl).Replace("%2", networkConnectivityUrl);

                    disabledAlertsWarning.Visible = false;
                    // Both warnings append to the same label, so when alerts are disabled and SMTP
                    // is incomplete, the two messages are shown together.
                    if (false == GS.gs_emailAlertsEnabled)
                    {
                        lbl_DisabledWarning.Text += genErrorText(getString("SDE_ALL_EMAIL_ALERTS").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>"), IconType.WARNING);
                        disabledAlertsWarning.Visible = true;
                    } // end if
                    // Alerts cannot be sent without both an SMTP server and a from-address, so
                    // either one being null or empty raises the warning.
                    if (GS.gs_smtpServer == null ||
                        GS.gs_smtpServer.Length == 0 ||
                        GS.gs_smtpFromAddress == null ||
                        GS.gs_smtpFromAddress.Length == 0)
                    {
                        lbl_DisabledWarning.Text += genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.WARNING);
                        disabledAlertsWarning.Visible = true;
                    } // end if

                }

                // Without a groupID in the query string, the profiles of group 0 are loaded and
                // the title reads as a new group.
                if (Request.QueryString["groupID"] != null)
                {
                    strTitle += Server.HtmlEncode(CompleteGroupName);
                    getEmailProfiles(Convert.ToInt32(GroupID));
                }
                else
                {
                    strTitle += LangObject.getString(LangID, "SDE_CREATE_NEW_GROUP");
                    getEmailProfiles(0); // new group
                }

                // populate the data binder
                Page.DataBind();
                // This runs after DataBind so these texts are not overwritten by binding, and the
                // discovery title replaces the one built above.
                if (GroupID == DiscoveryDeviceAlertsGroupID.ToString()) // is a discovery printer notification profile
                {
                    btnNewProfile.Visible = false;
                    RemoteDeviceID.Text = LangObject.getString(LangID, "SDE_DEVICE_REMOTE_ALERT");
                    lblNoProfile.Text = LangObject.getString(LangID, "SDE_NO_ALERT_PROFILE");
                    strTitle = LangObject.getString(LangID, "SDE_DEVICE_REMOTE_ALERTS") + ": ";
                    strTitle += Server.HtmlEncode(CompleteGroupName);
                    noteEmailAlert.Text = LangObject.getString(LangID, "SDE_DEVICE_REMOTE_ALERTS1");
                }

                MasterPage.Title = strTitle;
            } // end if we haven't posted back
        } // end page_load

        /// <summary>
        /// Shows "None" when the units give no text or the value is -1. Otherwise the stored
        /// minutes are converted into the given units and followed by the unit name.
        /// </summary>
        protected string AlertThresholdBinder(int intThresholdValue, int intThresholdUnits)
        {
            string thresholdText = "";
            thresholdText = Common.TimeSpanUnitsToString((LanguageDictionary)LangObject, LangID, (TimeSpanUnits)intThresholdUnits);
            if (thresholdText == null || thresholdText.Length <= 0 || intThresholdValue == -1)
            {
                thresholdText = getString("SDE_NONE");
            }//if
            else
            {
                thresholdText = Common.TimeSpanUnitsFromMinutes(intThresholdValue, (TimeSpanUnits)intThresholdUnits) + " " + thresholdText;
            }//else
            return thresholdText;
        } // end AlertThresholdBinder

        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

    }
}
