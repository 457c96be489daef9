namespace Obrefen.CWW
{
    using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Xsl;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW;
    using Obrefen.CWW.CWWLib;
    
    public class reportsSettings : CWWBasePage
    {
        protected MasterPageReports MasterPageReports;
        protected HtmlInputHidden displayReport;
        protected ActionBox_Action actDisplayReport;
        protected ActionBox_Action actSendReport;
        protected ActionBox_Action actExportReport;
        protected CustomValidator sendValidator;
        protected CustomValidator sendSuccessValidator;
        protected CustomValidator validatorJobTypes;
        protected BoundBox ctrlSelectedJobType;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected CheckBox ckPrintType;
        protected StyledLabel Styledlabel1;
        protected CheckBox ckCopyType;
        protected StyledLabel Styledlabel2;
        protected CheckBox ckFaxType;
        protected StyledLabel Styledlabel3;
        protected CheckBox ckScanType;
        protected StyledLabel Styledlabel4;
        protected reportGeneralSettings ctrlGeneralSettings;
        protected Spacer ctrlGeneralSettingsSpacer;
        protected BoundBox bndBoxCtrlXdmConfiguration;
        protected BoundBox_Head bndBoxXdmConfigHead;
        protected BoundBox_Body Boundbox_body2;
        protected System.Web.UI.WebControls.Table tblXdmConfig;
        protected CheckBox chkDiscovery;
        protected StyledLabel lblDiscovery;
        protected CheckBox chkNetwork;
        protected StyledLabel lblNetwork;
        protected CheckBox chkXsm;
        protected StyledLabel lblXsm;
        protected CheckBox chkUserMgmt;
        protected StyledLabel lblUserMgmt;
        protected StyledLabel lblUserMgmt1;
        protected CheckBox chkJobAccntg;
        protected StyledLabel lblJobAccntg;
        protected StyledLabel lblJobAccntg1;
        protected CheckBox chkLicense;
        protected StyledLabel lblLicense;
        protected twoListBoxJS ctrlPrinterGroups;
        protected Spacer Spacer1;
        protected twoListBoxJS ctrlApps;
        protected Spacer Spacer2;
        protected auditCheckSettings ctrlAuditCheckCheckSettings;
        protected Spacer auditSpacer;
        protected BoundBox ctrlGroupBy;
        protected StyledLabel lblFirstField;
        protected DropDownList ddlGroupByFirst;
        protected CustomValidator valGroupByFirst;
        protected TableRow tblRowSpan;
        protected TableRow tblRowSecondGroupBy;
        protected DropDownList ddlGroupBySecond;
        protected CustomValidator valGroupBySecond;
        protected Spacer groupBySpacer;
        protected reportDataFields reportDataFields1;
        protected reportParameters reportParameters1;
        protected reportRecipients ctrlEmailRecipients;
        protected Spacer Spacer3;
        protected reportsEmailMessage ctrlEmailMessage;
        protected BoundBox ctrlReportFormat;
        protected DropDownList ddlFormat;
        protected Spacer ctrlReportFormatSpacer;
        protected ScheduleSettings ScheduleSettings;
        protected LanguageEnumerationControl LanguageEnumerationControl;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;
        protected System.Web.UI.WebControls.Table tblHistoricalDataNote;
        protected TableRow trHistoricalDataLink;
        protected StyledLabel lbl_historicalDatalink;
        protected TableRow trHistoricalDataAlertHist;
        protected System.Web.UI.WebControls.Table tblJobTrackingNote;
        public int reportID;
        char delimeter = '\t';
        bool bNewReport;
        report reportObj;
        ReportLogMsg reportTypeEnumName;    // connect report type from integer
        const string REPORT_FORMAT_ALL = "0";
        const string REPORT_FORMAT_HTML = "1";
        const string REPORT_FORMAT_CSV = "2";
        const string REPORT_FORMAT_XML = "3";
        const string NO_SUMMARY = "No Summary";

        public reportsSettings() { this.Page.Init += new System.EventHandler(Page_Init); }

        private void paintControls()
        {
            paintScheduler();
        }

        /// <summary>
        /// Work around until pre-existing scheduled jobs are overwritten
        /// to not have the hour property set at all.
        /// </summary>
        private void paintScheduler()
        {

            // This compares reportID rather than iType. It matches only when the page was opened
            // for one of these built-in license report types.
            if (reportObj.reportID == (int)ReportType.HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE || 
                reportObj.reportID == (int)ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED)
            {
                this.ScheduleSettings.ScheduleHourHide = true;
            }
        }
    
        /// <summary>
        /// Take the controls, get their values, put them into the
        /// respective variables to be used to save to DB or display.
        /// </summary>
        /// <returns></returns>
        private bool saveReportSettings()
        {
            bool bSuccess = true;

            if (Page.IsValid)
            {
                reportObj.reportName = ctrlGeneralSettings.Name;
                string strComment = ctrlGeneralSettings.Comment;
                // A comment that fails validation is ignored, and the previous comment is kept.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(strComment, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.WorkpieceName))
                    reportObj.comment = strComment;
                ReportType eReportType;

                if (ctrlPrinterGroups.Visible == true)
                {
                    string[] rightValues, rightTexts;
                    ctrlPrinterGroups.getRightItems(out rightValues, out rightTexts);
                    System.Text.StringBuilder groupList = new System.Text.StringBuilder();
                    foreach (string s in rightValues) { groupList.AppendFormat("{0},", s); }
                    // remove last delimiter
                    if (groupList.Length > 0) { groupList.Remove(groupList.Length - 1, 1); }
                    reportObj.groups = groupList.ToString();
                    if (reportObj.iType == (int)ReportType.auditCheck)
                    {
                        ((AuditCheckTaskReport)reportObj).TaskIDs = new List<string>(reportObj.groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll(g => int.Parse(g));
                    }
                    else if (reportObj.iType == (int)ReportType.PasswordReport)
                    {
                        ((PasswordAuditReport)reportObj).PolicyIDs = new List<string>(reportObj.groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll(g => int.Parse(g));
                    }
                }

                // in saveReportSettings(), building the coma separated app list before saving to the database
                if (ctrlApps.Visible == true)
                {
                    string[] rightValues, rightTexts;
                    ctrlApps.getRightItems(out rightValues, out rightTexts);
                    System.Text.StringBuilder appList = new System.Text.StringBuilder();
                    foreach (string s in rightValues) { appList.AppendFormat("{0},", s); }
                    // remove last delimiter
                    if (appList.Length > 0) { appList.Remove(appList.Length - 1, 1); }

                    reportObj.apps = appList.ToString();
                }

                // The old list is cleared and then the reference is swapped for the control's
                // list. OnSaveClick has already captured the old recipients as a string before
                // this.
                reportObj.recipients.Clear();
                reportObj.recipients = ctrlEmailRecipients.Recipients;
                
                // if ddlFormat.SelectedItem is null (which is default, use '1') else use ddlFormat.SelectedItem.Value
                if ((this.ddlFormat.SelectedItem == null) || (ddlFormat.SelectedItem.Value == "-1"))
                    reportObj.iFormat = int.Parse(REPORT_FORMAT_HTML);
                else
                    reportObj.iFormat = int.Parse(ddlFormat.SelectedItem.Value);

                if (ctrlGroupBy.Visible == true)
                {
                    // ensure that the report data fields column contains column mapping to selected groupby dropdown field
                    string groupByColumns = "";
                    // Index 0 is the No Summary item. A second column is taken only when a first
                    // one is chosen, so groupByColumns is "", "a" or "a,b".
                    if (ddlGroupByFirst.SelectedIndex > 0)	// 0 is No Summary
                    {
                        groupByColumns += ddlGroupByFirst.SelectedItem.Value;
                        if (ddlGroupBySecond.SelectedIndex > 0)
                            groupByColumns = groupByColumns + "," + ddlGroupBySecond.SelectedItem.Value;
                    }

                    reportObj.groupByColumns = groupByColumns;
                }

                if (reportDataFields1.Visible == true)
                {
                    // get report available fields in which user selected
                    reportObj.columns = reportDataFields1.getSelectedColumns();
                }

                // The iType value is used both as a ReportType and as a ReportLogMsg. The action
                // log relies on the two enums having matching numeric values.
                eReportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());
                // This parses into ReportType and then casts the result to ReportLogMsg, so the
                // log message is picked by numeric value.
                reportTypeEnumName = (ReportLogMsg)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());

                // Each default column list applies only when the user selected no fields. These
                // report types hide the field picker in Setup_Menu, so without a default the
                // report would have no columns.
                if (reportObj.columns == null || reportObj.columns.Length == 0)
                {
                    if (eReportType == ReportType.HARDWARE_SUMMARY_REPORT)
                    {
                        reportObj.columns = "u_Name,u_Account,u_totalPrintCount,u_totalCopyCount,u_totalFaxSendCount,u_totalFaxRecCount,u_totalScanCount";
                    }
                }

                if (reportObj.columns == null || reportObj.columns.Length == 0)
                {
                    if (eReportType == ReportType.JOB_ACCOUNTING_AUDIT_REPORT)
                    {
                        reportObj.columns = "u_Name,j_queueName,j_printServerName,u_totalPageCount";
                    }
                }

                if (reportObj.columns == null || reportObj.columns.Length == 0)
                {
                    if (eReportType == ReportType.ASSET_INVENTORY_REPORT)
                    {
                        reportObj.columns = "p_model,p_ipAddress,p_dnsName,p_macAddress,m_manufacturerName,p_location,p_serialNumber";
                    }
                }

                if (eReportType == ReportType.HISTORICAL_GROUP_JOB_TYPE_GROUP)
                {
                    System.Collections.ArrayList jobTypes = new System.Collections.ArrayList();
                    if (ckCopyType.Checked)
                        jobTypes.Add((byte)Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.COPY);
                    if (ckFaxType.Checked)
                    {
                        jobTypes.Add((byte)Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.FAX_SEND);
                        jobTypes.Add((byte)Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.FAX_RECV);
                    }
                    if (ckPrintType.Checked)
                        jobTypes.Add((byte)Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.PRINT);
                    if (ckScanType.Checked)
                        jobTypes.Add((byte)Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.SCAN);

                    reportObj.jobTypes = jobTypes;
                }

                if (eReportType == ReportType.xdmConfiguration)
                {
                    System.Collections.ArrayList XDMConfigReportTypes = new System.Collections.ArrayList();

                    if (chkDiscovery.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.Discovery);
                    if (chkNetwork.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.Network);
                    if (chkXsm.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.ObrefenStandardAccounting);
                    if (chkUserMgmt.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.UserManagement);
                    if (chkJobAccntg.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.JobAccounting);
                    if (chkLicense.Checked)
                        XDMConfigReportTypes.Add((byte)XDMConfigurationReportTypes.License);

                    reportObj.XDMConfigReportTypes = XDMConfigReportTypes;
                }

                IDataReader rdr = null;
                // This reads the stored row, but the values are not assigned. Only the reader's
                // Close in the finally block is required.
                rdr = new Obrefen.CWW.CWWLib.ReportDB(GS.Dsn).Get(reportID);
                try
                {
                    if (rdr.Read())
                    {
                        getDBDateTime(rdr, "r_startDate");
                        getDBDateTime(rdr, "r_endDate");
                    }
                }
                finally
                {
                    rdr.Close();
                }

                // The parameter and message controls take the report by ref and may replace the
                // object held in reportObj.
                reportParameters1.SaveReportParameters(ref reportObj);
                ctrlEmailMessage.Save(ref reportObj);
                if (eReportType == ReportType.auditCheck)
                    ((Obrefen.CWW.CWWLib.AuditCheckTaskReport)reportObj).Settings = ctrlAuditCheckCheckSettings.Settings;
                else if (eReportType == ReportType.PasswordReport)
                    ((Obrefen.CWW.CWWLib.PasswordAuditReport)reportObj).Settings = ctrlAuditCheckCheckSettings.Settings;

                // base language commit
                string strLanguage = this.LanguageEnumerationControl.SelectedLanguage;
                // A language that fails validation is ignored, and the report keeps its previous
                // culture.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(strLanguage, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.StringOnly))
                    reportObj.culture = strLanguage;
            }
            else
            {
                return false;
            }

            return bSuccess;
        }
        
        /// <summary>
        /// Save button event
        /// Will not save report when errors in display of information are found
        /// etc.
        /// If new report, insert new report then modify scheduler.
        /// else update report then modify scheduler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSaveClick(Object sender, EventArgs e)
        {
            string UIAccess;
            string name = "";
            string oldReport = "";
            MasterPageReports.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                if (!ValidateSelectedReportOptions())
                    return;
                // The old recipients are captured before saveReportSettings replaces the list.
                // This lets a recipient change be logged below.
                if ((reportObj != null) && (reportObj.recipients != null))
                    oldReport = string.Join(",", (string[])reportObj.recipients.ToArray(typeof(string)));
                if (this.saveReportSettings())
                {
                    // For schedules that run once, no recipients or SMTP settings are needed.
                    // Other schedules must pass both checks before anything is written.
                    if (!this.ValidateSendReportSettings(true))
                        return;

                    if (this.bNewReport)
                    {
                        reportObj.insert();
                        Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_NEW_NAMED_REPORT4", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress(), new string[0]);
                        name = reportObj.reportName;
                    }
                    else
                    {
                        reportObj.save();
                        name = CWWLib.Reports.getReportTypeTitle((ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString()), LangObject, this.LangID, false);

                        if (reportObj.defaultReport)
                        {
                            Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_STANDARD_TABULAR_REPORTS", this.reportTypeEnumName.ToString(), getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress(), new string[0]);
                        }
                        else
                        {
                            Obrefen.CWW.CWWLib.ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_1_NAMED_REPORT", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress(), new string[0]);
                        }
                    }

                    // The report ID is known only after insert, so the schedule and audit settings
                    // are linked to it before Apply runs.
                    this.ScheduleSettings.EventID = reportObj.reportID;
                    ctrlAuditCheckCheckSettings.ReportID = reportObj.reportID;
                    Apply();

                    if (ctrlEmailRecipients.Recipients != null)
                    {
                        string newReport = string.Join(",", (string[])ctrlEmailRecipients.Recipients.ToArray(typeof(string)));
                        // The comparison ignores case, so a change only in letter case is not
                        // logged.
                        if (newReport.ToLower() != oldReport.ToLower())
                        {
                            var subject = string.Format("{0} {1}", this.getString("SDE_REPORTS"), this.getString("SDE_UPDATED"));
                            var propertyChanges = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
                            propertyChanges.Add(CWWLib.Logging.LogEntryDetailChange.CreateForStringLiteralValues("SDE_EMAIL_RECIPIENTS",
                                                oldReport, newReport));
                            CWWLib.Logging.LogAnActivity.LogReportConfigurationChanges(
                                CWWLib.Entities.LogEntrySources.NamedReportUI, name, this.getRemoteUserID(), propertyChanges,
                                this.getRemoteUserAddress(), subject);
                        }
                    }

                    // IDs below 100 are built-in report types and go back to the user reports
                    // page. Higher IDs are named reports and go back to the list.
                    if (reportObj.reportID < 100)
                        UIAccess = "ReportUser/reports.aspx";
                    else
                        UIAccess = "reportsList.aspx";

                    // The session object is cleared so that a later new report does not pick up
                    // this one.
                    Session["ReportObject"] = SecurityCommon.SaveToSessionContainer(null);
                    Response.Redirect(UIAccess); //Access the reports.aspx file again to Display/Send a Report Server Report again
                }
            }
        }
        
        /// <summary>
        /// Cancel button event
        /// As a matter of fact, do nothing but return to users files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCancelClick(Object sender, EventArgs e)
        {
            string UIAccess;
            if (reportID < 100)
                UIAccess = "ReportUser/reports.aspx";
            else
                UIAccess = "reportsList.aspx";

            Session["ReportObject"] = SecurityCommon.SaveToSessionContainer(null);
            Response.Redirect(UIAccess);
        }
        
        /// <summary>
        /// Register client script to show the report display window when
        /// asked. Popup blocker suppressed the JS under OnDisplayClick.
        /// </summary>
        private void RegisterClientScript()
        {
            System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();
            if (!ClientScript.IsStartupScriptRegistered("Startup"))
            {
                sbTemp.Append("<script language=JavaScript>");
                sbTemp.Append("AddFunctionToDocumentOnLoad( page_load ); ");
                sbTemp.Append("function page_load() ");
                sbTemp.Append("{ ");
                // The script runs on page load rather than in the click handler, so the window
                // opens after the postback returns. The flag is reset first so that a later
                // postback does not open it again.
                sbTemp.AppendFormat(" if (document.forms[0].{0}.value == 'true')", displayReport.ClientID);
                sbTemp.Append(" {");
                sbTemp.AppendFormat(" document.forms[0].{0}.value = 'false';", displayReport.ClientID);
                sbTemp.Append(" window.open('ReportUser/reportDisplay.aspx?reportObject=true','_blank','',true);");
                sbTemp.Append("\t}");
                sbTemp.Append("}");
                sbTemp.Append("</script>");
                ClientScript.RegisterStartupScript(this.GetType(), "Startup",sbTemp.ToString());
            }
        }
        
        /// <summary>
        /// Event fire event by groupBy1DropDownChanged. (OnSelectedIndexChange)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void groupBy1DropDownChanged(Object sender, EventArgs e)
        {
            if (this.ddlGroupByFirst.SelectedIndex > 0)
            {
                string selGroupBy1 = this.ddlGroupByFirst.SelectedValue;
                string selGroupBy2 = this.ddlGroupBySecond.SelectedValue;
                // The second dropdown cannot keep the value just picked in the first. If it had
                // that value, it is reset to the item at index 0.
                if (selGroupBy1 == selGroupBy2)
                    selGroupBy2 = this.ddlGroupBySecond.Items[0].Value;
                this.ddlGroupBySecond.Items.Clear();
                
                foreach (ListItem li in this.ddlGroupByFirst.Items)
                {
                    this.ddlGroupBySecond.Items.Add(new ListItem(li.Text, li.Value));
                }
               
                // The first selection is removed from the second list. The earlier reset keeps the
                // SelectedValue assignment from pointing at a removed item.
                this.ddlGroupBySecond.Items.Remove(this.ddlGroupBySecond.Items.FindByValue(selGroupBy1));
                this.ddlGroupBySecond.Enabled = true;
                this.ddlGroupBySecond.SelectedValue = selGroupBy2;
            }
            else
            {
                this.ddlGroupBySecond.SelectedIndex = 0;
                this.ddlGroupBySecond.Enabled = false;
            }
        }

        private bool ValidateSelectedReportOptions()
        {
            if (reportObj.reportID == (int)ReportType.HISTORICAL_GROUP_JOB_TYPE_GROUP &&
                !ckPrintType.Checked &&
                !ckCopyType.Checked &&
                !ckFaxType.Checked &&
                !ckScanType.Checked)
            {
                validatorJobTypes.IsValid = false;
                validatorJobTypes.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_MIN1_OPTION"), IconType.Warning);
                return false;
            }

            return true;
        }

        private bool ValidateSendReportSettings(bool validateForScheduling)
        {
            // For a schedule that runs once, both the recipient check and the SMTP check are
            // skipped.
            if (validateForScheduling && this.ScheduleSettings.SchedulerEvent.IntervalType == Obrefen.Scheduler.IntervalEnum.ONCE)
                return true;

            if (reportObj.recipients.Count == 0)
            {
                string text = "";
                if (validateForScheduling)
                    text = this.LangObject.getString(this.LangID, "SDE_NO_RECIPIENTS_WERE2");
                else
                    text = this.LangObject.getString(this.LangID, "SDE_NO_RECIPIENTS_WERE");
                if ((this.ctrlEmailRecipients != null) && (this.ctrlEmailRecipients.CountValidator != null))
                {
                    this.ctrlEmailRecipients.CountValidator.ErrorMessage = genErrorText(text, IconType.Warning);
                    this.ctrlEmailRecipients.CountValidator.IsValid = false;
                }
                return false;
            }
            else if (Common.emptyIfNull(GS.gs_smtpServer).Length == 0 ||
                Common.emptyIfNull(GS.gs_smtpFromAddress).Length == 0 ||
                GS.gs_smtpMsgEncoding.Length <= 0 ||
                GS.gs_smtpPort < 0)
            {
                string text;
                if (validateForScheduling)
                {
                    text = getString("SDE_UNABLE_SCHEDULE_REPORT");
                    // The "%s" placeholder in the localized text is replaced by a link to the
                    // network settings page.
                    text = text.Replace("%s", string.Format("<a href=\"{0}\" rel=\"noopener noreferrer\">{1}</a>", this.Page.ResolveUrl("~/Administration/Network/toolSettings.aspx"), getString("SDE_NETWORK_CONNECTIVITY")));
                }
                else
                {
                    text = this.LangObject.getString(this.LangID, "SDE_UNABLE_EMAIL_REPORT");
                }

                if ((this.ctrlEmailRecipients != null) && (this.ctrlEmailRecipients.CountValidator != null))
                {
                    this.ctrlEmailRecipients.CountValidator.ErrorMessage = genErrorText(text, IconType.Warning);
                    this.ctrlEmailRecipients.CountValidator.IsValid = false;
                }
                return false;
            }
            return true;
        }

        protected void isValidGroupBy(Object source, ServerValidateEventArgs args)
        {
            if (this.Page.IsValid)
            {
                if (source.Equals(this.valGroupBySecond))
                {
                    if ((this.ddlGroupByFirst.SelectedIndex > 0) && (this.ddlGroupByFirst.SelectedItem.Value == this.ddlGroupBySecond.SelectedItem.Value))
                    {
                        this.valGroupBySecond.ErrorMessage = genErrorText(getString("SDE_CANNOT_SELECT_SAME"), IconType.Warning);
                        args.IsValid = false;
                    }
                }
                // The leading comma lets ",q_" match a q_ column at the start of the list as well
                // as later ones.
                string allColNames = this.reportDataFields1.getSelectedColumns();
                allColNames = "," + allColNames;
                ReportType eReportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());
                // taking care of groupBy control.
                if (allColNames.IndexOf(",q_") == -1)
                {
                    if (source.Equals(this.valGroupByFirst))
                    {
                        // if sg device/status group created, would have to be removed also
                        if ((ReportType.PRINT_SERVER_PRINT_QUEUE_REPORT != eReportType) && 
                                (this.ddlGroupByFirst.SelectedIndex > 0) && 
                                (this.ddlGroupByFirst.SelectedItem.Value.StartsWith("s_") ||
                                 this.ddlGroupByFirst.SelectedItem.Value.StartsWith("d_")))
                        {
                            this.valGroupByFirst.ErrorMessage = genErrorText(getString("SDE_MUST_INCLUDE_QUEUE"), IconType.Warning);
                            args.IsValid = false;
                        }
                    }
                    else if (source.Equals(this.valGroupBySecond))
                    {
                        if ((ReportType.PRINT_SERVER_PRINT_QUEUE_REPORT != eReportType) && 
                                (this.ddlGroupBySecond.SelectedIndex > 0))
                        {
                            if (this.ddlGroupBySecond.SelectedItem.Value.StartsWith("s_") || this.ddlGroupBySecond.SelectedItem.Value.StartsWith("d_"))
                            {
                                this.valGroupBySecond.ErrorMessage = genErrorText(getString("SDE_MUST_INCLUDE_QUEUE"), IconType.Warning);
                                args.IsValid = false;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Adjust left menu, report interface based on reportObject.iType.
        /// </summary>
        private void Setup_Menu()
        {
            MasterPageReports.SelectedLeftItem = reportsLeftMenu.GetReportLinkName((ReportType)reportObj.iType);
            ctrlApps.Visible = false;

            switch (reportObj.iType)
            {
                case (int)ReportType.ADMIN_AUDIT_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.ACCOUNT_AUDIT_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.CONFIGURATION_AUDIT_REPORT:
                    ctrlPrinterGroups.Visible = false;
                    ctrlGroupBy.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    auditSpacer.Visible = false;
                    Spacer1.Visible = false;
                    Spacer2.Visible = false;
                    groupBySpacer.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_METER_READING:
                    tblHistoricalDataNote.Visible = true;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_ALERT_HISTORY:
                    tblHistoricalDataNote.Visible = true;
                    tblJobTrackingNote.Visible = false;
                    trHistoricalDataLink.Visible = false;
                    trHistoricalDataAlertHist.Visible = true;
                    break;
                case (int)ReportType.HISTORICAL_DEVICE_STATE:
                    tblHistoricalDataNote.Visible = true;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_GROUP_JOB_TYPE_GROUP:
                    ctrlSelectedJobType.Hidden = false;
                    tblHistoricalDataNote.Visible = false;
                    ctrlPrinterGroups.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_COUNTER_ACCUMULATION:
                    tblHistoricalDataNote.Visible = false;
                    ctrlPrinterGroups.Visible = false;
                    ctrlGroupBy.Visible = false;
                    reportDataFields1.Visible = false;
                    auditSpacer.Visible = false;
                    Spacer1.Visible = false;
                    Spacer2.Visible = false;
                    groupBySpacer.Visible = false;
                    break;
                case (int)ReportType.HARDWARE_SUMMARY_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    ctrlPrinterGroups.Visible = false;
                    reportDataFields1.Visible = false;
                    tblRowSpan.Visible = false;
                    auditSpacer.Visible = false;
                    Spacer1.Visible = false;
                    ctrlGeneralSettingsSpacer.Visible = false;
                    tblRowSecondGroupBy.Visible = false;
                    ddlGroupByFirst.AutoPostBack = false;
                    // The change handler and the group-by validator are unhooked for the hardware
                    // summary report. Its dropdown has only two fixed items, and it has no second
                    // group-by.
                    ddlGroupByFirst.SelectedIndexChanged -= new System.EventHandler(groupBy1DropDownChanged);
                    groupBySpacer.Visible = false;
                    valGroupByFirst.ServerValidate -= new ServerValidateEventHandler(isValidGroupBy);
                    lblFirstField.Text = LangObject.getString(LangID, "SDE_FIELD");
                    break;
                case (int)ReportType.JOB_ACCOUNTING_AUDIT_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    ctrlGroupBy.Visible = false;
                    reportDataFields1.Visible = false;
                    break;
                case (int)ReportType.PASSWORD_CHANGE_AUDIT_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.PASSWORD_ACCESS_AUDIT_REPORT:
                    actDisplayReport.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_DOMAIN_LDAP_TRAP_HISTORY:
                    actDisplayReport.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_DIRECTORY_LDAP_TRAP_HISTORY:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.ASSET_INVENTORY_REPORT:
                    reportDataFields1.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    ctrlGroupBy.Visible = false;
                    break;
                case (int)ReportType.HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE:
                case (int)ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED:
                case (int)ReportType.HISTORICAL_SOFTWARE_LICENSE_SOURCE:
                case (int)ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED_DATA:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.xdmConfiguration:
                    reportDataFields1.Visible = false;
                    reportParameters1.Visible = false;
                    ctrlGroupBy.Visible = false;
                    ctrlAuditCheckCheckSettings.Visible = false;
                    ctrlPrinterGroups.Visible = false;
                    bndBoxCtrlXdmConfiguration.Hidden = false;
                    ctrlReportFormat.Visible = ctrlReportFormatSpacer.Visible = false;
                    ctrlReportFormatSpacer.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    ctrlReportFormat.Height = 0;
                    auditSpacer.Height = 0;
                    Spacer1.Height = 0;
                    ctrlReportFormatSpacer.Height = 0;

                    break;
                case (int)ReportType.PRINT_SERVER_PRINT_QUEUE_REPORT:
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    break;
                case (int)ReportType.ASSOCIATION_REPORT:
                    ctrlGroupBy.Visible = false;
                    tblHistoricalDataNote.Visible = false;
                    tblJobTrackingNote.Visible = false;
                    ctrlApps.Visible = true;
                    break;
                default:
                    tblHistoricalDataNote.Visible = true;
                    tblJobTrackingNote.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Set up page title, get the report mask from CWWLib and create
        /// new items for GroupBy combobox. Display of controls for 
        /// specific reports.
        /// </summary>
        private void Setup_Page()
        {
            string title = this.LangObject.getString(this.LangID, "SDE_CONFIGURE_REPORT") + ": ";
            if (bNewReport)
                title += getString("SDE_NEW_REPORT");
            else
                title += reportObj.reportName;
            MasterPageReports.Title = title;

            Type ReportTypeEnumName = typeof(ReportType);
            ReportType eReportType = (ReportType)Enum.Parse(ReportTypeEnumName, reportObj.iType.ToString());
            SortedList allItemsSorted = new Reports(GS,LangObject,LangID).Construct_AllItemsSortedList(eReportType);

            // Setup group by item
            if (eReportType == ReportType.HARDWARE_SUMMARY_REPORT)
            {
                this.ddlGroupByFirst.Items.Add(new ListItem(getString("SDE_NO_SUMMARY"), NO_SUMMARY));
                this.ddlGroupByFirst.Items.Add(new ListItem("Printer Location", "p_location"));
            }
            else if (eReportType == ReportType.auditCheck || eReportType == ReportType.PasswordReport)
            {
                // group by nothing
                this.ctrlGroupBy.Visible = this.groupBySpacer.Visible = false;
            }
            else
            {
                this.ddlGroupByFirst.Items.Add(new ListItem(getString("SDE_NO_SUMMARY"), NO_SUMMARY));
                this.ddlGroupBySecond.Items.Add(new ListItem(getString("SDE_NO_SUMMARY"), NO_SUMMARY));
                foreach (DictionaryEntry entry in allItemsSorted)
                {
                    // A value containing "Count" is left out of the summary choices.
                    if (entry.Value.ToString().IndexOf("Count") == -1)		// do not include *Count* column into the summary list
                    {
                        this.ddlGroupByFirst.Items.Add(new ListItem(entry.Key.ToString(), entry.Value.ToString()));
                        this.ddlGroupBySecond.Items.Add(new ListItem(entry.Key.ToString(), entry.Value.ToString()));
                    }
                }
                string groupByColumns = reportObj.groupByColumns;
                if ((groupByColumns != null) && (groupByColumns.Length > 0))
                {
                    string[] parseArray = groupByColumns.Split(new char[] { ',' });
                    if (parseArray.Length >= 1)
                    {
                        ListItem listSelected = this.ddlGroupByFirst.Items.FindByValue(parseArray[0]);
                        if (listSelected != null)
                            this.ddlGroupByFirst.SelectedIndex = this.ddlGroupByFirst.Items.IndexOf(listSelected);
                    }
                    if (parseArray.Length >= 2)
                    {
                        ListItem listSelected = this.ddlGroupBySecond.Items.FindByValue(parseArray[1]);
                        if (listSelected != null)
                            this.ddlGroupBySecond.SelectedIndex = this.ddlGroupBySecond.Items.IndexOf(listSelected);
                    }
                }
                else
                    this.ddlGroupBySecond.Enabled = false;
            }

            // Setup "Report Format" dropdown control
            if (eReportType == ReportType.HISTORICAL_COUNTER_ACCUMULATION || eReportType == ReportType.xdmConfiguration)
                ctrlReportFormat.Visible = ctrlReportFormatSpacer.Visible = false;
            else if (eReportType == ReportType.JOB_ACCOUNTING_AUDIT_REPORT)
            {
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_ALL"), REPORT_FORMAT_ALL));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_HTML"), REPORT_FORMAT_HTML));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_CSV"), REPORT_FORMAT_CSV));
                // The format value doubles as an index into the items added just above, so the
                // items must stay in the order 0 All, 1 HTML, 2 CSV, 3 XML. For this report there
                // is no XML item, so a stored 3 would be out of range.
                this.ddlFormat.SelectedIndex = reportObj.iFormat;
            }
            else if (eReportType == ReportType.auditCheck || eReportType == ReportType.PasswordReport)
            {
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_ALL"), REPORT_FORMAT_ALL));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_HTML"), REPORT_FORMAT_HTML));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_CSV"), REPORT_FORMAT_CSV));
                this.ddlFormat.SelectedIndex = reportObj.iFormat;
            }
            else
            {
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_ALL"), REPORT_FORMAT_ALL));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_HTML"), REPORT_FORMAT_HTML));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_CSV"), REPORT_FORMAT_CSV));
                this.ddlFormat.Items.Add(new ListItem(this.LangObject.getString(this.LangID, "SDE_XML"), REPORT_FORMAT_XML));
                this.ddlFormat.SelectedIndex = reportObj.iFormat;
            }
            reportDataFields1.reportID = reportID;
            reportDataFields1.allItemsSorted = allItemsSorted;

            // setup datafiled in order of select list.
            reportDataFields1.Visible = eReportType != ReportType.auditCheck && eReportType != ReportType.PasswordReport;

            if (eReportType == ReportType.HISTORICAL_METER_READING ||
                    eReportType == ReportType.HISTORICAL_ALERT_HISTORY ||
                    eReportType == ReportType.HISTORICAL_DEVICE_STATE ||
                    eReportType == ReportType.HISTORICAL_GROUP_JOB_TYPE_GROUP ||
                    eReportType == ReportType.HISTORICAL_COUNTER_ACCUMULATION ||
                    eReportType == ReportType.HARDWARE_SUMMARY_REPORT ||
                    eReportType == ReportType.JOB_ACCOUNTING_AUDIT_REPORT ||
                    eReportType == ReportType.ASSET_INVENTORY_REPORT ||
                    eReportType == ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED ||
                    eReportType == ReportType.auditCheck ||
                    eReportType == ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED_DATA ||
                    eReportType == ReportType.PasswordReport)
            {
                reportParameters1.Visible = true;
            }
            else
            {
                reportParameters1.Visible = false;
            }

            // report type for device
            if (eReportType == ReportType.HISTORICAL_METER_READING ||
                    eReportType == ReportType.HISTORICAL_ALERT_HISTORY ||
                    eReportType == ReportType.ACCOUNT_AUDIT_REPORT ||
                    eReportType == ReportType.JOB_ACCOUNTING_AUDIT_REPORT ||
                    eReportType == ReportType.HISTORICAL_DEVICE_STATE ||
                    eReportType == ReportType.ASSET_INVENTORY_REPORT ||
                    eReportType == ReportType.HISTORICAL_SOFTWARE_LICENSE_SOURCE ||
                    eReportType == ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED_DATA ||
                    eReportType == ReportType.HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE ||
                    eReportType == ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED ||
                    eReportType == ReportType.PRINT_SERVER_PRINT_QUEUE_REPORT ||
                    eReportType == ReportType.ASSOCIATION_REPORT ||
                    eReportType == ReportType.ADMIN_AUDIT_REPORT)
            {
                Setup_GroupsControl(reportObj.groups);
            }
            else if (eReportType == ReportType.PASSWORD_CHANGE_AUDIT_REPORT ||
                    eReportType == ReportType.PASSWORD_ACCESS_AUDIT_REPORT ||
                     eReportType == ReportType.HISTORICAL_DOMAIN_LDAP_TRAP_HISTORY)
            {
                Setup_DomainsControl(reportObj.groups);
            }
            else if (eReportType == ReportType.HISTORICAL_DIRECTORY_LDAP_TRAP_HISTORY)
            {
                Setup_DirectoriesControl(reportObj.groups);
            }
            else if (eReportType == ReportType.HISTORICAL_GROUP_JOB_TYPE_GROUP)
            {
                Setup_JobTypesControl(reportObj.jobTypes);
            }
            else if (eReportType == ReportType.auditCheck)
            {
                Setup_AuditCheckControl(reportObj.groups);
            }
            else if (eReportType == ReportType.xdmConfiguration)
            {
                Setup_XdmConfigurationControl(reportObj.XDMConfigReportTypes);
            }
            else if (eReportType == ReportType.PasswordReport)
            {
                Setup_PasswordAuditControl(reportObj.groups);
            }

            ctrlAuditCheckCheckSettings.Visible = eReportType == ReportType.auditCheck || eReportType == ReportType.PasswordReport;
            if (eReportType == ReportType.auditCheck || eReportType == ReportType.PasswordReport)
                ctrlAuditCheckCheckSettings.ReportID = reportID;

            // Setup Apps Control
            if (reportObj.iType == (int)ReportType.ASSOCIATION_REPORT)
                Setup_AppsControl();

            ctrlEmailRecipients.Recipients = reportObj.recipients;
            this.LanguageEnumerationControl.SelectedLanguage = reportObj.culture;
            if (Common.CheckCurrentRoleIsReportuser(this.LangObject, this.LangID))
            {
                btnSave.Enabled = false;
            }
            
        }

        private void Setup_AuditCheckControl(string savedTasks)
        {
            this.ctrlPrinterGroups.Rows = 7;

            this.ctrlPrinterGroups.haveRestore = "true";
            this.ctrlPrinterGroups.haveSequence = "false";

            this.ctrlPrinterGroups.displayLabel = this.getString("SDE_WHAT_REPORT_ON");
            this.ctrlPrinterGroups.leftLabel = this.getString("SDE_AVAILABLE_CONFIGURATION_POLICIES");
            this.ctrlPrinterGroups.rightLabel = this.getString("SDE_INCLUDED_CONFIGURATION_POLICIES");
            this.ctrlPrinterGroups.Notes = new List<string>() { "SDE_AUDIT_CHECK_AUDIT", "SDE_ALL_CONFIGURATION_POLICIES" };
            

            ArrayList groupNames = new ArrayList();
            ArrayList groupIds = new ArrayList();
            ConfigSetTasks configTask = new ConfigSetTasks(this.GS);
            foreach (var task in configTask.GetAll())
            {
                // if default policy and name has space, like "Default [name]"
                if (task.cst_DefaultType == (int)Obrefen.CWW.CWWLib.ConfigurationSet.Task.CSTaskType.Default && task.cst_name.Contains(" "))
                {
                    // A default policy name such as "Default X" localizes only its first word as a
                    // string key and keeps the rest as it is.
                    string firstString = task.cst_name.Substring(0, task.cst_name.IndexOf(' '));
                    string endString = task.cst_name.Substring(task.cst_name.IndexOf(' ') + 1);
                    task.cst_name = getString(firstString) + " " + endString;
                }
                else
                    task.cst_name = task.cst_DefaultType == (int)Obrefen.CWW.CWWLib.ConfigurationSet.Task.CSTaskType.Default ? getString(task.cst_name) : task.cst_name;

                groupNames.Add(task.cst_name);
                groupIds.Add(task.cst_id);
            }

            // RemoveEmptyEntries lets an empty saved string produce no IDs. Any non-numeric entry
            // makes Convert.ToInt32 throw.
            string[] savedTaskIDs = savedTasks.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            System.Text.StringBuilder sbR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbT = new System.Text.StringBuilder();
            int index = -1;
            for (int i = 0; i < savedTaskIDs.Length; i++)
            {
                // A matched ID is moved from the available lists to the included lists. Because it
                // is removed, the later loop over groupNames shows each policy on only one side.
                index = groupIds.IndexOf(Convert.ToInt32(savedTaskIDs[i]));
                if (index >= 0)
                {
                    sbR.AppendFormat("{0}{1}", groupIds[index].ToString(), delimeter);
                    sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[index].ToString()), delimeter);
                    groupNames.RemoveAt(index); groupIds.RemoveAt(index);
                }

            }

            // index holds only the result of the last lookup. If the last saved ID was not found,
            // the trailing tab is left in place even when earlier IDs matched. If no IDs are saved
            // at all, nothing is removed, which prevents Remove being called on an empty builder.
            if (-1 != index)
            {
                sbR.Remove(sbR.Length - 1, 1);
                sbT.Remove(sbT.Length - 1, 1);
            }

            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int i = 0; i < groupNames.Count; i++)
            {
                sbNR.AppendFormat("{0}{1}", groupIds[i].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[i].ToString()), delimeter);
            }

            if (groupNames.Count > 0)
            {
                sbNR.Remove(sbNR.Length - 1, 1);
                sbNT.Remove(sbNT.Length - 1, 1);
            }

            this.ctrlPrinterGroups.rightItemsValue = sbR.ToString();
            this.ctrlPrinterGroups.rightItemsText = sbT.ToString();
            this.ctrlPrinterGroups.leftItemsValue = sbNR.ToString();
            this.ctrlPrinterGroups.leftItemsText = sbNT.ToString();
            this.ctrlPrinterGroups.construct_listBoxes();
        }

        private void Setup_XdmConfigurationControl(System.Collections.ArrayList jobTypes)
        {
            foreach (object o in jobTypes)
            {
                Obrefen.CWW.CWWLib.XDMConfigurationReportTypes reportType = (Obrefen.CWW.CWWLib.XDMConfigurationReportTypes)((byte)o);
                switch (reportType)
                {
                    case XDMConfigurationReportTypes.Discovery:
                        chkDiscovery.Checked = true;
                        break;

                    case XDMConfigurationReportTypes.Network:
                        chkNetwork.Checked = true;
                        break;

                    case XDMConfigurationReportTypes.ObrefenStandardAccounting:
                        chkXsm.Checked = true;
                        break;

                    case XDMConfigurationReportTypes.UserManagement:
                        chkUserMgmt.Checked = true;
                        break;

                    case XDMConfigurationReportTypes.JobAccounting:
                        chkJobAccntg.Checked = true;
                        break;

                    case XDMConfigurationReportTypes.License:
                        chkLicense.Checked = true;
                        break;

                    default:
                        break;
                }
            }
        }

        private void Setup_JobTypesControl(System.Collections.ArrayList jobTypes)
        {
            foreach (object o in jobTypes)
            {
                Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes type = (Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes)((byte)o);
                switch (type)
                {
                    case Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.PRINT:
                        ckPrintType.Checked = true;
                        break;

                    case Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.FAX_RECV:
                    case Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.FAX_SEND:
                        ckFaxType.Checked = true;
                        break;

                    case Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.COPY:
                        ckCopyType.Checked = true;
                        break;

                    case Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes.SCAN:
                        ckScanType.Checked = true;
                        break;

                    default:
                        break;
                }
            }
        }

        private void Setup_DirectoriesControl(string strSavedDirectories)
        {
            this.ctrlPrinterGroups.Rows = 7;

            this.ctrlPrinterGroups.haveRestore = "true";
            this.ctrlPrinterGroups.haveSequence = "false";

            this.ctrlPrinterGroups.displayLabel = this.getString("SDE_WHAT_REPORT_ON");
            this.ctrlPrinterGroups.leftLabel = this.getString("SDE_AVAILABLE_DIRECTORIES");
            this.ctrlPrinterGroups.rightLabel = this.getString("SDE_INCLUDED_DIRECTORIES");
            this.ctrlPrinterGroups.defaultItemsValue = Convert.ToString(-1);
            this.ctrlPrinterGroups.defaultItemsText = this.getString("SDE_ALL1");

            ArrayList groupNames = new ArrayList();
            ArrayList groupIds = new ArrayList();
            // The "All" pseudo-entry with ID -1 is at position 0, and rows read from the database
            // are inserted after it in reader order.
            groupNames.Insert(0, getString("SDE_ALL1"));
            groupIds.Insert(0, -1);
            DomainsDB db = new DomainsDB(GS.Dsn);

            int i = 1;
            IDataReader dbr = null;
            dbr = db.getAllDirectories();
            try
            {
                while ((dbr != null) && (dbr.Read()))
                {
                    groupNames.Insert(i, getDBString(dbr, "do_WindowsName"));
                    groupIds.Insert(i, getDBInt32(dbr, "do_DomainsID"));
                    i++;
                }
            }
            finally
            {
                if (dbr != null)
                    dbr.Close();
            }

            // Get selected items
            string[] savedDirectories = strSavedDirectories.Split(new char[] { ',' });
            System.Text.StringBuilder sbR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbT = new System.Text.StringBuilder();
            int index = -1;
            for (int j = 0; j < savedDirectories.Length; j++)
            {
                index = groupIds.IndexOf(Convert.ToInt32(savedDirectories[j]));
                if (index >= 0)
                {
                    sbR.AppendFormat("{0}{1}", groupIds[index].ToString(), delimeter);
                    sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[index].ToString()), delimeter);
                    groupNames.RemoveAt(index); groupIds.RemoveAt(index);
                }
            }

            // The same rule applies here: this relies on the last saved ID being found.
            if (-1 != index)
            {
                sbR.Remove(sbR.Length - 1, 1);
                sbT.Remove(sbT.Length - 1, 1);
            }

            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int k = 0; k < groupNames.Count; k++)
            {
                sbNR.AppendFormat("{0}{1}", groupIds[k].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[k].ToString()), delimeter);
            }

            if (groupNames.Count > 0)
            {
                sbNR.Remove(sbNR.Length - 1, 1);
                sbNT.Remove(sbNT.Length - 1, 1);
            }

            this.ctrlPrinterGroups.rightItemsValue = sbR.ToString();
            this.ctrlPrinterGroups.rightItemsText = sbT.ToString();
            this.ctrlPrinterGroups.leftItemsValue = sbNR.ToString();
            this.ctrlPrinterGroups.leftItemsText = sbNT.ToString();
            this.ctrlPrinterGroups.construct_listBoxes();
        }

        private void Setup_DomainsControl(string strSavedDomains)
        {
            this.ctrlPrinterGroups.Rows = 7;

            this.ctrlPrinterGroups.haveRestore = "true";
            this.ctrlPrinterGroups.haveSequence = "false";

            this.ctrlPrinterGroups.displayLabel = this.getString("SDE_WHAT_REPORT_ON");
            this.ctrlPrinterGroups.leftLabel = this.getString("SDE_AVAILABLE_DOMAINS1");
            this.ctrlPrinterGroups.rightLabel = this.getString("SDE_INCLUDED_DOMAINS");
            this.ctrlPrinterGroups.defaultItemsValue = Convert.ToString(-1);
            this.ctrlPrinterGroups.defaultItemsText = this.getString("SDE_ALL1");
            
            ArrayList groupNames = new ArrayList();
            ArrayList groupIds = new ArrayList();
            groupNames.Insert(0, getString("SDE_ALL1"));
            groupIds.Insert(0, -1);
            DomainsDB db = new DomainsDB(GS.Dsn);

            int i = 1;
            IDataReader dbr = null;
            dbr = db.getAllManagedDomains();
            try
            {
                while ((dbr != null) && (dbr.Read()))
                {
                    groupNames.Insert(i, getDBString(dbr, "do_WindowsName"));
                    groupIds.Insert(i, getDBInt32(dbr, "do_DomainsID"));
                    i++;
                }
            }
            finally
            {
                if (dbr != null)
                    dbr.Close();
            }

            // Get selected items
            string[] savedDomains = strSavedDomains.Split(new char[] { ',' });
            System.Text.StringBuilder sbR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbT = new System.Text.StringBuilder();
            int index = -1;
            for (int j = 0; j < savedDomains.Length; j++)
            {
                index = groupIds.IndexOf(Convert.ToInt32(savedDomains[j]));
                if (index >= 0)
                {
                    sbR.AppendFormat("{0}{1}", groupIds[index].ToString(), delimeter);
                    sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[index].ToString()), delimeter);
                    groupNames.RemoveAt(index); groupIds.RemoveAt(index);
                }
            }

            if (-1 != index)
            {
                sbR.Remove(sbR.Length - 1, 1);
                sbT.Remove(sbT.Length - 1, 1);
            }

            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int k = 0; k < groupNames.Count; k++)
            {
                sbNR.AppendFormat("{0}{1}", groupIds[k].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[k].ToString()), delimeter);
            }

            if (groupNames.Count > 0)
            {
                sbNR.Remove(sbNR.Length - 1, 1);
                sbNT.Remove(sbNT.Length - 1, 1);
            }

            this.ctrlPrinterGroups.rightItemsValue = sbR.ToString();
            this.ctrlPrinterGroups.rightItemsText = sbT.ToString();
            this.ctrlPrinterGroups.leftItemsValue = sbNR.ToString();
            this.ctrlPrinterGroups.leftItemsText = sbNT.ToString();
            this.ctrlPrinterGroups.construct_listBoxes();
        }

        private void Setup_GroupsControl(string strSavedGroups)
        {
            // Fill in the two select list of groups
            this.ctrlPrinterGroups.Rows = 7;

            this.ctrlPrinterGroups.haveRestore = "true";
            this.ctrlPrinterGroups.haveSequence = "false";

            if (reportObj.iType == (int)ReportType.ASSOCIATION_REPORT)
                this.ctrlPrinterGroups.displayLabel = this.getString("SDE_DEVICES_REPORT_ON");
            else
                this.ctrlPrinterGroups.displayLabel = this.getString("SDE_WHAT_REPORT_ON");
            this.ctrlPrinterGroups.leftLabel = this.getString("SDE_AVAILABLE_GROUPS");
            this.ctrlPrinterGroups.rightLabel = this.getString("SDE_INCLUDED_GROUPS");
            if (reportObj.iType == (int)ReportType.ASSOCIATION_REPORT)
            {
                // The default item is what the two-list control falls back to, and it must be one
                // of the IDs listed below. Association reports default to ID 23, which is also the
                // ID added further down for the Pro edition. Other reports default to ID 3, the
                // "All" group.
                this.ctrlPrinterGroups.defaultItemsValue = Convert.ToString(23);
                this.ctrlPrinterGroups.defaultItemsText = this.getString("SDE_OBREFEN_DEVICES");
            }
            else
            {
                this.ctrlPrinterGroups.defaultItemsValue = Convert.ToString(3);
                this.ctrlPrinterGroups.defaultItemsText = this.getString("SDE_ALL1");
            }

            ArrayList groupNames = new ArrayList();
            ArrayList groupIds = new ArrayList();
            int nbGroups = 0;
            GetOrderedGroupHierarchy(ref groupNames, ref groupIds, ref nbGroups, false, GS.gs_maxGroupLevels);

            // The fixed system groups go in front of the hierarchy groups, with IDs 1, 2, 3, 4 and
            // 18. The saved "groups" string refers to them by these IDs.
            groupNames.Insert(0, getString("SDE_ERROR"));
            groupIds.Insert(0, 1);
            groupNames.Insert(1, getString("SDE_UNCONFIGURED"));
            groupIds.Insert(1, 2);
            groupNames.Insert(2, getString("SDE_ALL1"));
            groupIds.Insert(2, 3);
            groupNames.Insert(3, getString("SDE_NEWLY_DISCOVERED"));
            groupIds.Insert(3, 4);
            groupNames.Insert(4, getString("SDE_TRELLIX_EMBEDDED_CONTROL"));
            groupIds.Insert(4, 18);

            int counter = 5;

            if (this.CWWPro)
            {
                groupNames.Insert(5, getGroupName(7, true));
                groupIds.Insert(5, 7);
                groupNames.Insert(6, getGroupName(8, true));
                groupIds.Insert(6, 8);
                groupNames.Insert(7, getGroupName(9, true));
                groupIds.Insert(7, 9);
                groupNames.Insert(8, getGroupName(10, true));
                groupIds.Insert(8, 10);
                groupNames.Insert(9, getGroupName(11, true));
                groupIds.Insert(9, 11);
                // This inserts at index 9 a second time, so group 13 is placed ahead of group 11,
                // which moves to index 10. The order the user sees comes from these Insert calls,
                // not from the group IDs.
                groupNames.Insert(9, getGroupName(13, true));
                groupIds.Insert(9, 13);
                groupNames.Insert(10, getGroupName(15, true));
                groupIds.Insert(10, 15);
                groupNames.Insert(11, getGroupName(16, true));
                groupIds.Insert(11, 16);
                groupNames.Insert(12, getGroupName(6, true));
                groupIds.Insert(12, 6);
                counter = 13;
            }

            // only add if we are tracking meter data
            if (GS.gs_automaticMeteringMode != (int)Obrefen.CWW.CWWLib.enumAMRMode.Disabled)
            {
                // counter is 5 on the non-Pro path and 13 on the Pro path, so the meter-read group
                // always follows the fixed entries.
                groupNames.Insert(counter, getString("SDE_AUTOMATIC_METER_READ"));
                groupIds.Insert(counter, 12);
            }

            // add on Obrefen only device group
            if (this.CWWPro)
            {
                // Index 14 is correct only when the Pro block has filled slots 5 to 12 and the
                // automatic meter group took slot 13. With metering disabled the list has 13 fixed
                // entries ahead of the hierarchy groups, so this entry lands after the first
                // hierarchy group.
                groupNames.Insert(14, getString("SDE_OBREFEN_DEVICES"));
                groupIds.Insert(14, 23);
            }

            // Get selected printer groups
            string curR = "";
            string curT = "";
            if (!String.IsNullOrEmpty(strSavedGroups))
            {
                string[] savedGroups = strSavedGroups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                System.Text.StringBuilder sbR = new System.Text.StringBuilder();
                System.Text.StringBuilder sbT = new System.Text.StringBuilder();
                int index = -1;
                for (int i = 0; i < savedGroups.Length; i++)
                {
                    index = groupIds.IndexOf(Convert.ToInt32(savedGroups[i]));
                    if (index >= 0)
                    {
                        sbR.AppendFormat("{0}{1}", groupIds[index].ToString(), delimeter);
                        sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[index].ToString()), delimeter);
                        groupNames.RemoveAt(index); groupIds.RemoveAt(index);
                    }

                }
                curR = sbR.ToString();
                curT = sbT.ToString();

                // Trailing tabs are trimmed instead of removing one character, so an empty
                // selection or a list where no saved ID matched leaves an empty string rather than
                // throwing.
                curR = curR.TrimEnd(delimeter);
                curT = curT.TrimEnd(delimeter);
            }

            // Remaining groups
            string remR = "";
            string remT = "";
            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int i = 0; i < groupNames.Count; i++)
            {
                sbNR.AppendFormat("{0}{1}", groupIds[i].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[i].ToString()), delimeter);
            }

            remR = sbNR.ToString();
            remT = sbNT.ToString();

            remR = remR.TrimEnd(delimeter);
            remT = remT.TrimEnd(delimeter);

            this.ctrlPrinterGroups.rightItemsValue = curR;
            this.ctrlPrinterGroups.rightItemsText = curT;
            this.ctrlPrinterGroups.leftItemsValue = remR;
            this.ctrlPrinterGroups.leftItemsText = remT;
            this.ctrlPrinterGroups.construct_listBoxes();
        }

        /// <summary>
        /// Fill in the two select list of apps
        /// </summary>
        private void Setup_AppsControl()
        {
            this.ctrlApps.Rows = 7;

            this.ctrlApps.haveRestore = "true";
            this.ctrlApps.haveSequence = "false";

            this.ctrlApps.displayLabel = this.getString("SDE_APPS_REPORT_ON");
            this.ctrlApps.leftLabel = this.getString("SDE_AVAILABLE_APPS");
            this.ctrlApps.rightLabel = this.getString("SDE_INCLUDED_APPS");

            ArrayList appNames = new ArrayList();
            ArrayList appIds = new ArrayList();

            appNames.Clear();
            appIds.Clear();

            List<string> appConstants = new List<string>();
            appConstants = getAppName();
            
            if (appConstants.Count > 0)
            {
                for (int i = 0; i < appConstants.Count; i++)
                {
                    appNames.Insert(i, appConstants[i].ToString());
                    appIds.Insert(i, appConstants[i].ToString());
                }
            }

            string curR = "";
            string curT = "";

            string savedApps = string.Empty;
            savedApps = reportObj.apps;
            if (!String.IsNullOrEmpty(savedApps))
            {
                string[] tstApp = savedApps.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                System.Text.StringBuilder sbR = new System.Text.StringBuilder();
                System.Text.StringBuilder sbT = new System.Text.StringBuilder();
                int index = -1;
                for (int i = 0; i < tstApp.Length; i++)
                {
                    // App IDs are the app names themselves, so the lookup is by string and no
                    // integer parsing is done.
                    index = appIds.IndexOf(tstApp[i]);
                    if (index >= 0)
                    {
                        sbR.AppendFormat("{0}{1}", appIds[index].ToString(), delimeter);
                        sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(appNames[index].ToString()), delimeter);
                        appNames.RemoveAt(index); appIds.RemoveAt(index);
                    }

                }
                curR = sbR.ToString();
                curT = sbT.ToString();

                curR = curR.TrimEnd(delimeter);
                curT = curT.TrimEnd(delimeter);
            }

            // Remaining groups
            string remR = "";
            string remT = "";
            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int i = 0; i < appNames.Count; i++)
            {
                sbNR.AppendFormat("{0}{1}", appIds[i].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(appNames[i].ToString()), delimeter);
            }

            remR = sbNR.ToString();
            remT = sbNT.ToString();

            remR = remR.TrimEnd(delimeter);
            remT = remT.TrimEnd(delimeter);

            this.ctrlApps.rightItemsValue = curR;
            this.ctrlApps.rightItemsText = curT;
            this.ctrlApps.leftItemsValue = remR;
            this.ctrlApps.leftItemsText = remT;
            this.ctrlApps.construct_listBoxes();
        }

        private void Setup_PasswordAuditControl(string savedPolicies)
        {
            ctrlPrinterGroups.Rows = 7;

            ctrlPrinterGroups.haveRestore = "true";
            ctrlPrinterGroups.haveSequence = "false";

            ctrlPrinterGroups.displayLabel = getString("SDE_WHAT_REPORT_ON");
            ctrlPrinterGroups.leftLabel = getString("SDE_AVAILABLE_PASSWORD_POLICIES");
            ctrlPrinterGroups.rightLabel = getString("SDE_INCLUDE_PASSWORD_POLICY");
            
            ArrayList groupNames = new ArrayList();
            ArrayList groupIds = new ArrayList();

            Obrefen.CWW.CWWLib.PasswordPolicy.PasswordPolicyDataAccess configTask = new CWWLib.PasswordPolicy.PasswordPolicyDataAccess();

            foreach (var pwPolicy in configTask.GetAllPolicies())
            {
                // if default policy and name has space, like "Default [name]"
                if (pwPolicy.pwPolicyDefaultType == CWWLib.PasswordPolicy.PasswordEnums.DefaultPolicyType.Default && pwPolicy.pwPolicyName.Contains(" "))
                {
                    string firstString = pwPolicy.pwPolicyName.Substring(0, pwPolicy.pwPolicyName.IndexOf(' '));
                    string endString = pwPolicy.pwPolicyName.Substring(pwPolicy.pwPolicyName.IndexOf(' ') + 1);
                    pwPolicy.pwPolicyName = getString(firstString) + " " + endString;
                }
                else
                    pwPolicy.pwPolicyName = pwPolicy.pwPolicyDefaultType == CWWLib.PasswordPolicy.PasswordEnums.DefaultPolicyType.Default ? getString(pwPolicy.pwPolicyName) : pwPolicy.pwPolicyName;

                groupNames.Add(pwPolicy.pwPolicyName);
                groupIds.Add(pwPolicy.pwPolicyID);
            }

            string[] savedPolicyIDs = savedPolicies.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            System.Text.StringBuilder sbR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbT = new System.Text.StringBuilder();
            int index = -1;
            for (int i = 0; i < savedPolicyIDs.Length; i++)
            {
                index = groupIds.IndexOf(Convert.ToInt32(savedPolicyIDs[i]));
                if (index >= 0)
                {
                    sbR.AppendFormat("{0}{1}", groupIds[index].ToString(), delimeter);
                    sbT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[index].ToString()), delimeter);
                    groupNames.RemoveAt(index); groupIds.RemoveAt(index);
                }

            }

            // The same last-lookup rule applies as in Setup_AuditCheckControl.
            if (-1 != index)
            {
                sbR.Remove(sbR.Length - 1, 1);
                sbT.Remove(sbT.Length - 1, 1);
            }

            System.Text.StringBuilder sbNR = new System.Text.StringBuilder();
            System.Text.StringBuilder sbNT = new System.Text.StringBuilder();
            for (int i = 0; i < groupNames.Count; i++)
            {
                sbNR.AppendFormat("{0}{1}", groupIds[i].ToString(), delimeter);
                sbNT.AppendFormat("{0}{1}", MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(groupNames[i].ToString()), delimeter);
            }

            if (groupNames.Count > 0)
            {
                sbNR.Remove(sbNR.Length - 1, 1);
                sbNT.Remove(sbNT.Length - 1, 1);
            }

            ctrlPrinterGroups.rightItemsValue = sbR.ToString();
            ctrlPrinterGroups.rightItemsText = sbT.ToString();
            ctrlPrinterGroups.leftItemsValue = sbNR.ToString();
            ctrlPrinterGroups.leftItemsText = sbNT.ToString();
            ctrlPrinterGroups.construct_listBoxes();
        }

        private bool validParameter()
        {
            if (Request.QueryString["reportID"] == null)
            {
                return false;
            }
            int result;
            // If the value fails validation, reportID keeps its previous value, which starts at 0.
            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out result, Request.QueryString["reportID"]))
                reportID = result;

            // Without the Pro edition, a type at or above HISTORICAL_COUNTER_ACCUMULATION and
            // below 100 is rejected unless it is one of the listed exceptions. IDs of 100 or more
            // are named reports and always pass this check.
            if (!this.CWWPro &&
                (reportID != (int)ReportType.HARDWARE_SUMMARY_REPORT) &&
                (reportID != (int)ReportType.auditCheck) &&
                (reportID != (int)ReportType.HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE) &&
                (reportID != (int)ReportType.HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED) &&
                (reportID >= (int)ReportType.HISTORICAL_COUNTER_ACCUMULATION) &&
                (reportID != (int)ReportType.PRINT_SERVER_PRINT_QUEUE_REPORT) &&
                (reportID < 100))
                return false;

            ReportDB biDB = new ReportDB(GS.Dsn);
            if (null != Request.QueryString["newReport"])
            {
                if (Request.QueryString["newReport"] == "true")
                    bNewReport = true;
            }
            else
            {
                // Only an existing report may be opened without newReport. With newReport present
                // but not "true", the report is neither new nor checked for existence.
                if (!biDB.Exists(reportID))
                    return false;
            }
            return true;
        }
        
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A limit of 180 seconds applies here because sending and exporting build the whole
            // report during the request.
            Server.ScriptTimeout = 180;		// overriding global setting. 3 minutes.
            char[] delimiter = new char[] { this.delimeter };
            ctrlPrinterGroups.delimiter = delimiter;
            this.ctrlApps.delimiter = delimiter;
            if (validParameter())
            {
                if (bNewReport)
                {
                    // The session container is tried first. If it yields null, the raw session
                    // value is cast directly. Either way reportObj may still be null, and that
                    // case sends the user back to the list.
                    reportObj = (null == SecurityCommon.GetFromSessionContainer<report>(Session["ReportObject"])) ?
                        (report)Session["ReportObject"] : SecurityCommon.GetFromSessionContainer<report>(Session["ReportObject"]);

                    if (null == reportObj)
                    {
                        Response.Redirect("reportsList.aspx");
                    }
                }
                else
                {
                    // An existing report is rebuilt from its ID on every request, including
                    // postbacks. Any changes the user made are taken from the controls in
                    // saveReportSettings, not from this object.
                    reportObj = ReportFactory.Create(reportID, this.mCommunicationSystem);
                }

                //Common initialization
                ctrlGeneralSettings.reportObj = reportObj;
                reportDataFields1.reportObj = reportObj;
                reportParameters1.reportObj = reportObj;
                ctrlEmailMessage.reportObj = reportObj;
                ctrlGeneralSettings.reportID = reportID;
                reportParameters1.reportID = reportID;
                reportDataFields1.reportID = reportID;

                //client JS for returned report file to display in new window
                RegisterClientScript();

                //Only show the General and Named report Name text box for the Named Reports
                if (reportID > Reports.ReportTypesCount)
                    ctrlGeneralSettings.Visible = ctrlGeneralSettingsSpacer.Visible = true;

                // The dropdowns and list boxes are filled only on the first load. On postback they
                // rely on view state, which would be lost if this ran again and repopulated them.
                if (!this.Page.IsPostBack)
                    Setup_Page();

                // Setup_Menu runs on every request because its visibility changes and event
                // unhooking are not kept between requests.
                Setup_Menu();
            }
            else
            {
                Response.Redirect("ReportUser/reports.aspx");
            }

            this.Page.DataBind();
            paintControls();

            var historicalDataPageUrl = "~/Administration/Network/statData.aspx";
            lbl_historicalDatalink.Text = string.Format(this.LangObject.getString(this.LangID,"SDE_DATA_WILL_NOT1")
                                         ,"<a href=" + this.Page.ResolveUrl(historicalDataPageUrl) + " rel=\"noopener noreferrer\">","</a>");
        }

        /// <summary>
        /// Display button event
        /// Checks for validation errors in saving (...)
        /// Don't save when errors in report display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDisplayClick(Object sender, System.EventArgs e)
        {
            this.Page.Validate();
            if (this.Page.IsValid)
            {
                if (!ValidateSelectedReportOptions())
                    return;

                if (saveReportSettings())
                {
                    // The report is handed to the popup through the session, and the hidden flag
                    // makes the startup script open it after this postback.
                    Session["ReportObject"] = SecurityCommon.SaveToSessionContainer(reportObj);
                    displayReport.Value = "true";
                }
            }
        }

        /// <summary>
        /// Send button event
        /// Save reports then process emailing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnSendClick(Object sender, EventArgs e)
        {
            this.Page.Validate();
            if (this.Page.IsValid)
            {
                if (!ValidateSelectedReportOptions())
                    return;

                if (this.saveReportSettings())
                {
                    if (!ValidateSendReportSettings(false))
                        return;

                    Reports reports = new Reports(GS, LangObject, LangID);
                    // Exported files are written under the application's data folder.
                    string reportFolder = this.Request.MapPath(@"~/data");
                    string webAddress = (this.Request.IsSecureConnection ? "https://" : "http://") + CWWLib.Base.LocalServerDNSName;
                    string port = this.Request.ServerVariables["SERVER_PORT"];
                    // The port is added only when it is not the default one of the request's
                    // scheme (80 for http, 443 for https).
                    if (port != (this.Request.IsSecureConnection ? "443" : "80"))
                        webAddress += ":" + port;
                    webAddress += this.Request.ApplicationPath;


                    switch (reports.sendReport(this.reportObj, reportFolder, webAddress, true, true, this.mCommunicationSystem))
                    {
                        case ReportError.NONE:
                            sendSuccessValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_REPORT_WILL_BE"), IconType.Information); ;
                            sendSuccessValidator.IsValid = false;
                            break;
                        case ReportError.FILE_GEN_FAIL:
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL1"), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                        case ReportError.EMAIL_RECIPIENTS_NOT_SET:
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL9"), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                        case ReportError.SMTP_FAIL:
                            sendValidator.ErrorMessage = genErrorText(getString("SDE_ERROR_SMTP_SERVER").Replace("{0}", this.GS.gs_smtpServer.ToString()).Replace("{1}", this.reportObj.ReportSize.ToString("G4")), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                        default:
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL"), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Export button event
        /// Save reports then process exporting siliently.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnExportClick(Object sender, EventArgs e)
        {
            string errorMsg = "";
            this.Page.Validate();
            if (this.Page.IsValid)
            {
                if (!ValidateSelectedReportOptions())
                    return;

                if (this.saveReportSettings())
                {
                    Reports reports = new Reports(GS, LangObject, LangID);
                    string reportFolder = this.Request.MapPath(@"~/data");
                    string webAddress = (this.Request.IsSecureConnection ? "https://" : "http://") + CWWLib.Base.LocalServerDNSName;
                    string port = this.Request.ServerVariables["SERVER_PORT"];
                    if (port != (this.Request.IsSecureConnection ? "443" : "80"))
                        webAddress += ":" + port;
                    webAddress += this.Request.ServerVariables["PATH_INFO"];
                    webAddress = webAddress.Substring(0, webAddress.LastIndexOf("/"));

                    ReportInfor reportInfor = reports.exportReport(this.reportObj, reportFolder, webAddress, true, true, out errorMsg, this.mCommunicationSystem);
                    ReportError result = reportInfor.Error;
                    // The exported file names are placed in the session for the export page.
                    this.SaveToSession("fileNames", reportInfor.fileNames);
                    switch (result)
                    {
                        case ReportError.NONE: 
                            sendSuccessValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_REPORT_WILL_BE"), IconType.Warning); ;
                            sendSuccessValidator.IsValid = false; 
                            break;
                        case ReportError.FILE_GEN_FAIL:
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL1"), IconType.Warning);
                            sendValidator.IsValid = false; 
                            break;
                        case ReportError.EMAIL_RECIPIENTS_NOT_SET:
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL9"), IconType.Warning);
                            sendValidator.IsValid = false; 
                            break;
                        case ReportError.SMTP_FAIL: 
                            sendValidator.ErrorMessage = genErrorText(getString("SDE_ERROR_SMTP_SERVER").Replace("{0}", this.GS.gs_smtpServer.ToString()).Replace("{1}", this.reportObj.ReportSize.ToString("G4")), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                        default: 
                            sendValidator.ErrorMessage = genErrorText(this.LangObject.getString(this.LangID, "SDE_UNABLE_SEND_EMAIL"), IconType.Warning);
                            sendValidator.IsValid = false;
                            break;
                    }

                    // The redirect ends the request, so the validator messages set above are never
                    // displayed.
                    Response.Redirect("~/AccessControl/reports/reportExport.aspx?reportName=" + errorMsg);             
                }
            }
        }
        protected void Page_Init(object sender, EventArgs e) { InitializeComponent(); }
        #region Component Designer generated code
        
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
