/*
 * Edits a report's name and comment and checks the name on the server. Page_Load fills the boxes
 * from reportObj on the first request and locks them for built-in reports, whose reportID is at
 * most Reports.ReportTypesCount. isValidReportName requires a non-empty name for other reports. It
 * also rejects file-name characters, names already used by another report, and the localized names
 * of the built-in reports. Name and Comment hand the entered values to the caller.
 */
using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class reportGeneralSettings : CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ctrlGroupBy;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table table14;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel TransLabel1;
        protected System.Web.UI.WebControls.TextBox reportName;
        protected System.Web.UI.WebControls.CustomValidator reportNameValid;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel3;
        protected System.Web.UI.WebControls.TextBox reportcomment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel reportTypeLabel;
		/// <summary>
		/// Compared with Reports.ReportTypesCount to separate built-in reports (at or below) from
		/// user reports, and with fixed IDs so each built-in report keeps its own name.
		/// </summary>
		public int reportID;
        public report reportObj = null;

        public reportGeneralSettings()
        {
            Init += new EventHandler(Page_Init);
        }

        #region Properties

        public string Name
        {
            // The name is returned through Escape, while Comment returns the raw text.
            get { return MimeZo.SecurityProvider.SecurityCommon.Escape(reportName.Text); }
        }


        public string Comment
        {
            get { return reportcomment.Text; }
        }
        #endregion

        /// <summary>
        /// Server validator for the report name. On failure it sets args.IsValid to false and puts
        /// the error text on reportNameValid; on success it leaves both untouched. It checks
        /// nothing when the page has already failed validation, or when the first posted form field
        /// equals the email recipients Add button's name.
        /// </summary>
        protected void isValidReportName(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            // INC9114373 - assume valid if there was no user input in this particular control 
            // SPV_LCDM-441: Verify that page was valid before attempting to validate report name
            if (Page.IsValid && Request.Form[0] != "MasterPageReports$m$mFr$ctrlEmailRecipients$btnAdd")
            {
                // A user report whose name is blank or only whitespace fails at once.
                if (reportID > Reports.ReportTypesCount && reportName.Text.Trim().Length == 0)
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST1"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                // Built-in reports skip every later check; their name box is also disabled in
                // Page_Load.
                if (reportID <= Reports.ReportTypesCount)
                {
                    return;
                }

                // Check for illegal characters in report name
                char[] illegalChars = "\\/:*?\"<>|".ToCharArray();
                // Split returns more than one part only when an illegal character is present; for
                // example, "Q1/Q2" gives two parts. This check does not return, so a later failure
                // can replace its message.
                if (reportName.Text.Split(illegalChars).Length > 1)
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_CANNOT"), IconType.Error);
                    args.IsValid = false;
                }

                // A result of -1 means no report has this name. A match on the same ID is the
                // report being edited and is allowed.
                int existingReportID = new ReportDB(GS.Dsn).getReportIDByName(reportName.Text);
                if (existingReportID != -1 && existingReportID != reportID)
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                }


                // Each built-in ID owns its localized default name, and any other report using
                // that name fails; for example, report 5 named like the asset report (ID 1) is
                // rejected. The comparison is exact and case-sensitive.
                if (reportID != 1
                    && reportName.Text == getString("SDE_PRINTER_ASSET_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 2
                    && reportName.Text == getString("SDE_PRINTER_STATUS_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 3
                    && reportName.Text == getString("SDE_USAGE_COUNTER_HISTORY1"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 4
                    && reportName.Text == getString("SDE_ALERT_HISTORY_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 5
                    && reportName.Text == getString("SDE_STATUS_HISTORY_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 6
                    && reportName.Text == getString("SDE_JOB_TRACKING_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 7
                    && reportName.Text == getString("SDE_ENTERPRISE_SUMMARY_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 8
                    && reportName.Text == getString("SDE_USER_SUMMARY_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 9
                    && reportName.Text == getString("SDE_VOLUME_BREAKDOWN_REPORT2"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 10
                    && reportName.Text == getString("SDE_COMPUTER_ASSET_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 11
                    && reportName.Text == getString("SDE_UNMANAGED_DIRECTLY_CONNECTED"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 12
                    && reportName.Text == getString("SDE_UNMANAGED_NETWORK_PRINTERS1"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 13
                    && reportName.Text == getString("SDE_ACTIVE_DIRECTORY_DEAD"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }

                if (reportID != 14
                    && reportName.Text == getString("SDE_CHANGE_HISTORY_REPORT"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                    return;
                }
                // ID 24 follows the same rule; as the last check, it needs no return.
                if (reportID != 24
                    && reportName.Text == getString("SDE_WORKPLACE_APP_DISTRIBUTION"))
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.Error);
                    args.IsValid = false;
                }
            }
        }
        
        /// <summary>
        /// Only the first request copies the report's values into the boxes, so user edits survive
        /// postbacks. The type label is set on every request.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack && this.reportObj != null)
            {
                reportName.Text = reportObj.reportName;
                reportcomment.Text = reportObj.comment;

                // Built-in reports keep their name and comment read-only, which matches the early
                // return in isValidReportName.
                if (reportObj.reportID <= Reports.ReportTypesCount)
                {
                    reportName.Enabled = false;
                    reportcomment.Enabled = false;

                }
            }

            if (this.reportObj != null)
			{
				// Casts iType to ReportType and shows its localized description.
				reportTypeLabel.Text = Reports.getReportTypeString((ReportType)reportObj.iType, this.LangObject, this.LangID);
			}
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Attached to Init in the constructor.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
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
