using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW {
    public class reportSendEmail : CWWBasePage {

        protected MasterPageReports MasterPageReports;
        protected Label selectedReports;
        protected BoundBox_Head boxHead;
        protected RadioButton defaultRecipientsRadio;
        protected StyledLabel defaultRecipientsLabel;
        protected CustomValidator defaultRecipientsValidator;
        protected RadioButton dummyRecipientsRadio;
        protected StyledLabel dummyRecipientsLabel;
        protected reportRecipients reportRecipients1;
        protected CustomValidator sendValidator;

        /// <summary>
        /// Where the page returns after a send or cancel; Page_Load replaces it on every request.
        /// </summary>
        private string  callingPage = "~/AccessControl/reports/reportsList.aspx";

        // added to keep track of selected reports
        private String[] selectedReportsArr;
        private Reports m_objReports;

        #region Event Handlers

        protected void btnSend_Click( object sender, EventArgs e ) {

            // Read again from the label so a postback uses the list shown on the page; each entry
            // has the form "id|type".
            string[] selectedReportsArr = selectedReports.Text.Split( new Char[] { ',' } );

            //redirected back if there are no selected report.
            if (selectedReportsArr.Length == 0)
            {
                // Response.Redirect ends the request here, so the code below runs only when there
                // are reports.
                backCaller();
            }

            // Mail settings are checked once before any report goes out; if they are missing,
            // nothing is sent and the user stays on the page.
            if( Common.emptyIfNull( GS.gs_smtpServer ).Length == 0 ||
                Common.emptyIfNull( GS.gs_smtpFromAddress ).Length == 0 ||
                GS.gs_smtpMsgEncoding.Length <= 0 ||
                GS.gs_smtpPort < 0 ) {
                sendValidator.ErrorMessage  = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_EMAIL_REPORT" ), IconType.Critical );
                sendValidator.IsValid       = false;
            }
            else
            {
                if( Page.IsValid ) {
                    for( int i = 0; i < selectedReportsArr.Length; i++ ) {
                        string[] temp = selectedReportsArr[i].Split( new Char[] { '|' } );
                        // Type 1 is tabular and type 2 is graphical; other types are skipped
                        // without a message.
                        if( int.Parse( temp[1] ) == 1 ) {
                            SendTabularReport( int.Parse(temp[0].ToString()) );
                        }
                        else if( int.Parse( temp[1] ) == 2 ) {
                            SendGraphReport( int.Parse( temp[0].ToString() ) );
                        }
                    }
                }
            }
            // Any send or recipient error turns a validator invalid, which keeps the user on the
            // page to see it.
            if( Page.IsValid ) {
                backCaller();
            }
        }

        private void SendTabularReport( int reportId ) {
            if( m_objReports == null )
            {
                m_objReports = new Reports( GS, LangObject );
            }
            // Physical data folder and the base URL are handed to the tabular sender.
            string reportFolder = Request.MapPath("~/data");

            string hostUrl = (Request.IsSecureConnection ? "https://" : "http://") + Obrefen.CWW.CWWLib.Base.LocalServerDNSName;
            string port = Request.ServerVariables["SERVER_PORT"];
            if (port != (Request.IsSecureConnection ? "443" : "80"))
            { // 80 (HTTP) and 443 (HTTPS) are the default port numbers, no need to include in URI
                hostUrl = hostUrl + ":" + port;
            }

            hostUrl = hostUrl + Request.ApplicationPath;

            // get the report
            report objReport = ReportFactory.Create( reportId, mCommunicationSystem );
            // The custom list replaces the report's stored default recipients for this send only.
            if (dummyRecipientsRadio.Checked)
            {
                objReport.recipients = reportRecipients1.Recipients;
            }

            // ensure it is valid
            if (objReport.recipients.Count == 0)
            {
                if (dummyRecipientsRadio.Checked)
                {
                    // The recipients control may be missing, and then no message is shown, but the
                    // report is still not sent.
                    if (reportRecipients1?.CountValidator != null)
                    {
                        reportRecipients1.CountValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Critical);
                        reportRecipients1.CountValidator.IsValid = false;
                    }
                }
                else
                {
                    defaultRecipientsValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Critical);
                    defaultRecipientsValidator.IsValid = false;
                }
            }
            else
            {
                // send the report
                ReportError l_ErrorCode = m_objReports.sendReport( objReport, reportFolder, hostUrl, true, true, mCommunicationSystem );
                // check for errors that might have occurred and display those to the user
                if( l_ErrorCode != ReportError.None )    // if no error there is nothing to handle...natural culling...
                {
                    if( l_ErrorCode == ReportError.NotImplemented )
                    {
                        sendValidator.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_SEND_EMAIL1" ), IconType.Critical );
                        sendValidator.IsValid = false;
                    }
                    else if( l_ErrorCode == ReportError.MessageTooLarge )
                    {
                        // The message gets the server name as {0} and the report size in up to
                        // four significant digits as {1}.
                        sendValidator.ErrorMessage = genErrorText( getString( "SDE_ERROR_SMTP_SERVER" ).Replace( "{0}", GS.gs_smtpServer.ToString() ).Replace( "{1}", objReport.ReportSize.ToString( "G4" ) ), IconType.Critical );
                        sendValidator.IsValid = false;
                    }
                    else
                    {
                        sendValidator.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_SEND_EMAIL" ), IconType.Critical );
                        sendValidator.IsValid = false;
                    }
                }
                else
                {
                    // The send is logged only while no earlier report in the batch has failed.
                    if( Page.IsValid )
                    {
                        ActionLog.addActionLog( GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_REPORT_SENT", getRemoteUserID(), DateTime.Now, getRemoteUserAddress() );
                    }
                }
            }
        }

        private void SendGraphReport( int reportID ) {
            ReportGraph graphReport = new ReportGraph();

            ReportGraph.PopulateFromDB( reportID, ReportCategoryType.Named, graphReport );
            // Graph sends keep unique; the graph report type name is taken by casting the id to
            // the enum.
            graphReport.KeepUnique = true;
            graphReport.ReportTypeText = ((GraphReportType)reportID).ToString();

            if (dummyRecipientsRadio.Checked)
            {
                graphReport.Recipients = reportRecipients1.Recipients;
            }


            // ensure it is valid
            if( graphReport.Recipients.Count == 0 ) {
                if (dummyRecipientsRadio.Checked)
                {
                    if (reportRecipients1?.CountValidator != null)
                    {
                        reportRecipients1.CountValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Critical);
                        reportRecipients1.CountValidator.IsValid = false;
                    }
                }
                else
                {
                    defaultRecipientsValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Critical);
                    defaultRecipientsValidator.IsValid = false;
                }
            }
            else {

                // Checked again here because this method does not depend on the caller having
                // checked.
                if( Common.emptyIfNull( GS.gs_smtpServer ).Length == 0 ||
                    Common.emptyIfNull( GS.gs_smtpFromAddress ).Length == 0 ||
                    GS.gs_smtpMsgEncoding.Length <= 0                       ||
                    GS.gs_smtpPort < 0 ) {
                        sendValidator.ErrorMessage  = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_EMAIL_REPORT" ), IconType.Critical );
                        sendValidator.IsValid       = false;
                        return;
                }

                // send the report
                SendGraph sendGraph = new SendGraph( graphReport, GS );
                ReportError l_ErrorCode = sendGraph.Send();
                // check for errors that might have occurred and display those to the user
                if( l_ErrorCode != ReportError.None ) {   // if no error there is nothing to handle...natural culling...
                    if( l_ErrorCode == ReportError.NotImplemented ) {
                        sendValidator.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_SEND_EMAIL1" ), IconType.Critical );
                    }
                    else {
                        sendValidator.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_UNABLE_SEND_EMAIL" ), IconType.Critical );
                    }
                    sendValidator.IsValid = false;
                }
            }
        }

        protected void btnCancel_Click( object sender, EventArgs e ) {
            backCaller();
        }

        private void backCaller() {
            Response.Redirect( callingPage );
        }

        /// <summary>
        /// The query value is escaped before it is put in the label, and everything later reads it
        /// from there.
        /// </summary>
        private void getSelectedReports() {
            if( Request.QueryString[ "selectedReports" ] != null ) {
                selectedReports.Text = MimeZo.SecurityProvider.SecurityCommon.Escape( Request.QueryString[ "selectedReports" ].ToString() );
            }
        }

        #endregion

        #region Logic

        private void Setup_Page() {
            StringBuilder sbSelectedReports = new StringBuilder();

            // Builds the heading from report names; tabular and graphical reports are loaded from
            // different sources.
            foreach( string selectedReport in selectedReportsArr ) {

                // each selectedReport is in the format RptID|RptType
                string[] temp = selectedReport.Split( new Char[] { '|' } );
                int reportID = int.Parse( temp[0].ToString() );

                // Any type other than 1 is loaded as a graph report here.
                if( int.Parse( temp[1].ToString() ) == 1 ) {
                    report aReport = ReportFactory.Create( reportID, mCommunicationSystem );
                    sbSelectedReports.AppendFormat("{0},", aReport.reportName);
                }
                else {
                    ReportGraph gReport = new ReportGraph();
                    ReportGraph.PopulateFromDB(reportID, ReportCategoryType.Named, gReport );
                    sbSelectedReports.AppendFormat("{0},", gReport.ReportName);
                }
            }

            if (sbSelectedReports.Length > 0)
            {
                // Removes the trailing comma, giving "A,B" instead of "A,B,".
                sbSelectedReports.Remove(sbSelectedReports.Length - 1, 1);  //remove last ","
            }

            boxHead.Text = LangObject.getString( LangID, "SDE_SEND_SELECTED_REPORTS" ) + sbSelectedReports.ToString();
                
        }

        /// <summary>
        /// Picks the left menu item from the first selected report only.
        /// </summary>
        private void SetUpMenuLeftItem( string firstSelected ) {
            string[] temp = firstSelected.Split( new Char[] { '|' } );

            if( int.Parse( temp[1].ToString() ) == 1 ) {
                SelectMenuTabularReports( int.Parse( temp[0].ToString() ) );
            }
            else {
                // Parsing by number accepts ids that have no member of their own, and those fall
                // to the default case.
                SelectMenuGraphicalReports((GraphReportType)Enum.Parse(typeof(GraphReportType), temp[0].ToString()));
            }
        }

        private void SelectMenuGraphicalReports(GraphReportType reportId) {
            switch (reportId) {

                case GraphReportType.ColorFunction:
                    MasterPageReports.SelectedLeftItem = "color_function_link";
                    break;

                case GraphReportType.ColorUsage:
                    MasterPageReports.SelectedLeftItem = "color_usage_link";
                    break;

                case GraphReportType.FunctionUsage:
                    MasterPageReports.SelectedLeftItem = "function_usage_link";
                    break;

                case GraphReportType.ImageSent:
                    MasterPageReports.SelectedLeftItem = "image_sent_link";
                    break;

                case GraphReportType.LargeImpressionUsage:
                    MasterPageReports.SelectedLeftItem = "large_impression_link";
                    break;

                case GraphReportType.TwoSideUsage:
                    MasterPageReports.SelectedLeftItem = "two_sided_usage_link";
                    break;

                case GraphReportType.DeviceCountError:
                    MasterPageReports.SelectedLeftItem = "manufacturer_faults_count_link";
                    break;

                case GraphReportType.DeviceCountManufacturer:
                    MasterPageReports.SelectedLeftItem = "manufacturer_count_link";
                    break;

                case GraphReportType.DeviceCountModel:
                    MasterPageReports.SelectedLeftItem = "model_count_link";
                    break;

                case GraphReportType.DeviceCountPrinterStatus:
                    MasterPageReports.SelectedLeftItem = "printer_status_count_link";
                    break;

                case GraphReportType.DeviceCountPrinterType:
                    MasterPageReports.SelectedLeftItem = "printer_type_count_link";
                    break;

                case GraphReportType.DeviceCountSummaryCondition:
                    MasterPageReports.SelectedLeftItem = "summary_condition_count_link";
                    break;
                // Unknown graph ids highlight the named reports item and send the user back to the
                // reports list.
                default:
                    MasterPageReports.SelectedLeftItem = "named";
                    callingPage = "~/AccessControl/reports/reportsList.aspx";
                    break;
            }
        }

        private void SelectMenuTabularReports( int reportId ) {

            string selectedID = "plugin";

            // select the chosed reports node in the menu on the left...
            switch( reportId ) {
                case 0:
                    selectedID = "plugin";
                    break;

                case 1:
                    selectedID = "asset";
                    break;

                case 2:
                    selectedID = "status";
                    break;

                case 3:
                    selectedID = "pagecount_history";
                    break;

                case 4:
                    selectedID = "alert";
                    break;

                case 5:
                    selectedID = "status_history";
                    break;

                case 6:
                    selectedID = "job_accounting";
                    break;

                case 7:
                    selectedID = "enterprise_summary";
                    break;

                case 8:
                    selectedID = "user_summary";
                    break;

                case 9:
                    selectedID = "volume_breakdown";
                    break;

                case 10:
                    selectedID = "computer_asset";
                    break;

                case 11:
                    selectedID = "direct_printing";
                    break;

                case 12:
                    selectedID = "network_printing";
                    break;

                case 13:
                    selectedID = "ad_dead_entries";
                    break;

                case 14:
                    selectedID = "change_history_report";
                    break;

                case 15:
                    selectedID = "sec_aud_report";
                    break;

                case 16:
                    selectedID = "firm_upgrade_report";
                    break;

                case 17:
                    selectedID = "aud_check_report";
                    break;

                case 18:
                    selectedID = "app_config_audit_report";
                    break;

                case 19:
                    selectedID = "fleet_security_report";
                    break;

                case 20:
                    selectedID = "mcafee_report";
                    break;
                // There is no case for 23, so id 23 goes to the default.
                case 21: //TonerOrdering_MDF
                    selectedID = "Supply_Report";
                    break;
                case 22: //Password Management Report
                    selectedID = "PasswordReport";
                    break;
                case 24:
                    selectedID = "EIPAppDistributionReport";
                    break;
                // Unmatched ids highlight the named reports item; the return page set here is
                // overwritten on the next request.
                default:
                    selectedID = "named";
                    callingPage = "~/AccessControl/reports/reportsList.aspx";
                    break;
            }

            MasterPageReports.SelectedLeftItem = selectedID;
        }

        #endregion

        #region Page Events

        protected void Page_Load( Object sender, EventArgs e ){

            // print reports jobs might take a little longer depending on the number or type of reports
            Server.ScriptTimeout = 180;

            getSelectedReports();

            // Without a selection there is nothing to show, so the user is sent back at once.
            if( selectedReports.Text.Length == 0 ) {
                this.backCaller();
                return;
            }

            // get selectedReports into array
            selectedReportsArr = selectedReports.Text.Split( new Char[] { ',' } );

            // there must be at least one selected report so get the firstSelected value
            string firstSelected = selectedReportsArr[0].ToString();

            // check if firstSelected is Tabular or Graphical
            // if it is <= 100 it is Tabular
            if( int.Parse( firstSelected.Split( new Char[] { '|' } )[0].ToString() ) <= 100 ) {
                callingPage = "reports.aspx";
            }
            else {
                // else it must be Graphical
                callingPage = "~/AccessControl/reports/reportsList.aspx";
            }

            this.SetUpMenuLeftItem( firstSelected );

            // setup page once
            if( ! Page.IsPostBack ) {
                // The heading is built only on the first load and kept through view state after
                // that.
                Setup_Page();
            }

            this.Page.DataBind();

        }
        #endregion

        #region Web Form Designer generated code

        protected override void OnInit( EventArgs e ) {
            InitializeComponent();
            base.OnInit( e );
        }

        private void InitializeComponent() {}

        #endregion
    }
}
