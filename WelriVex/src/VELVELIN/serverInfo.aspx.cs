using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.Security.AntiXss;
using Obrefen.DotNetLib.Print;
using Obrefen.DotNetLib.Net;
using MimeZo.FeatureLicensing;
using MimeZo.Domain;
using System.Linq;
using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Shows details about a single print server. (Queue)
    /// </summary>
    public class serverInfo : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table errorTable;
        protected StyledLabel label_server_comm;
        protected BoundBox_Head boxHead;
        protected StyledHyperLink hyperlinkOwnerURL;
        protected StyledHyperLink label_email;
        protected StyledLabel label_location;
        protected StyledLabel label_phone;
        protected StyledLabel label_comment;
        protected StyledLabel label_status_selection;
        protected StyledLabel label_status_schedule;
        protected System.Web.UI.WebControls.TableRow tr_statistics_divider;
        protected System.Web.UI.WebControls.TableRow tr_statistics_retrieval;
        protected System.Web.UI.WebControls.TableRow tr_statistics_selection_and_schedule;
        protected StyledLabel lblStatisticsSelection;
        protected StyledLabel lblStatisticsSchedule;
        protected StyledLabel serverNameLabel;
        protected StyledLabel serverIPLabel;
        protected StyledLabel serverDNSNameLabel;
        protected StyledLabel serverOSTypeLabel;
        protected CWW.uc_agentProperties AgentPropertiesCtrl;
        protected StyledLabel label_driver_signing_velvelin;
        protected StyledLabel label_driver_signing_server;
        protected StyledLabel label_effective_publishing_allowed;
        protected StyledLabel label_auto_publishing_allowed;

        /// <summary>
        /// Constructor; also handles OnInit event.
        /// </summary>
        public serverInfo()
        {
            // Init is hooked in the constructor, because this class does not override OnInit.
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
        /// Go to device's summary page
        /// </summary>
        protected void btnServerDetails_OnClick(System.Object sender, System.EventArgs e)
        {
            string url;

            // ServerID is passed as both ComputerID and serverID, so the summary page shows this
            // server's own computer record. returnURL brings the user back here.
            url = this.Page.ResolveUrl("~/Devices/Computers/ComputerInfo.aspx?ComputerID=") + ServerID + "&serverID=" + ServerID + "&returnURL=";
            url += Server.UrlEncode(this.Page.ResolveUrl("~/Devices/Queues/serverInfo.aspx?serverID=" + ServerID));
            Response.Redirect(url);
        }

        /// <summary>
        /// Take user to config server info page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConfigServer_Click(System.Object sender, System.EventArgs e)
        {
            string url;

            url = "serverInfoConfig.aspx?serverID=" + ServerID;
            Response.Redirect(url);
        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            string url;
            url = "displayServer.aspx?serverID=" + ServerID;
            Response.Redirect(url);
        }

        private void Setup_Page()
        {
            this.MasterPage.Title = LangObject.getString(LangID, "SDE_MANAGED_PRINT_SERVER2") + ": " + Server.HtmlEncode(ServerName);

            // Get the rest of the information from the database.
            int intServerID = int.Parse(ServerID);
            ComputersDB cmdb = new ComputersDB(GS.Dsn);
            using (IDataReader dbrComputer = cmdb.getComputerByID(intServerID))
            {
                // Response.Redirect ends the response, so the code below runs only when a record
                // was read. The fallback is the first server in name order.
                if (dbrComputer == null)
                {
                    Response.Redirect("displayServer.aspx?serverID=" + cmdb.getFirstServerIDByOrderedServerName().ToString());
                }
                if (!dbrComputer.Read())
                {
                    Response.Redirect("displayServer.aspx?serverID=" + cmdb.getFirstServerIDByOrderedServerName().ToString());
                }

                string strAddress = getDBString(dbrComputer, "c_IPAddress");
                ICMPPing ping = new ICMPPing();
                // The ping waits up to 5000 ms, so an unreachable server delays the page by about
                // five seconds. Only the reachability warning depends on the result.
                if (ping.Send(strAddress, 5000))
                {
                    label_server_comm.Visible = false;
                }
                else
                {
                    label_server_comm.Visible = true;
                    string errorText = string.Format(
                                            "{0} {1}{2}",
                                            getString("SDE_SERVER_PRESENTLY_NOT"),
                                            getString("SDE_ERROR_TYPE1"),
                                            getString(ping.StatusEnum));
                    // The message reads as "<not reachable> <error type><ping status>".
                    label_server_comm.Text = "<br>" + genErrorText(errorText, IconType.Error);
                }

                // Setup the owner link
                string ownerName = getDBString(dbrComputer, "c_OwnerName");
                string ownerURL = getDBString(dbrComputer, "c_OwnerURL");
                string ownerEmail = getDBString(dbrComputer, "c_OwnerEmail");
                string ownerLocation = getDBString(dbrComputer, "c_OwnerLocation");
                string ownerPhone = getDBString(dbrComputer, "c_OwnerPhone");
                string ownerComment = getDBString(dbrComputer, "c_OwnerComment");

                //set the location, phone, comments
                label_location.Text = Server.HtmlEncode(ownerLocation);
                label_phone.Text = Server.HtmlEncode(ownerPhone);
                label_comment.Text = Server.HtmlEncode(ownerComment);

                // The owner name is the link text; the link target is set separately below.
                hyperlinkOwnerURL.Text = Server.HtmlEncode(ownerName);

                // validate URL
                string strUrl = validateURL(ownerURL);

                // Strip off http: if it exists in the URL
                // If http: exists in the URL, this will add in another http: to the URL string vs.
                // just http://
                if (!string.IsNullOrEmpty(strUrl) && strUrl.Contains("http"))
                    strUrl = strUrl.Split(':')[1];

                hyperlinkOwnerURL.NavigateUrl = strUrl;

                // The e-mail link is filled only for a non-empty address; otherwise label_email
                // keeps whatever the markup sets.
                if (ownerEmail.Length != 0)
                {
                    // Remove mailto: if it exitst in the email
                    ownerEmail = ownerEmail.Replace("mailto:", "");

                    // Add in mailto: to user's email so that a mail client can open up based on this value.
                    string strUserEmail = "mailto:" + ownerEmail;

                    label_email.Text = Server.HtmlEncode(ownerEmail);
                    // Stripping any existing mailto: first means the link always carries exactly
                    // one prefix.
                    label_email.NavigateUrl = strUserEmail;
                }
                // name, addres, OS, etc
                serverNameLabel.Text = Server.HtmlEncode(ServerName);
                serverIPLabel.Text = Server.HtmlEncode(getDBStringEmpty(dbrComputer, "c_IPAddress"));
                serverDNSNameLabel.Text = Server.HtmlEncode(getDBStringEmpty(dbrComputer, "c_DNSName"));
                int intOSType = getDBInt32(dbrComputer, "c_OSTypeEXStringID");
                Computers computersHelper = new Computers(GS);
                computersHelper.GS = GS;

                // 0 means an unknown OS; any other value is used as a string-table ID.
                if (intOSType == 0)
                    serverOSTypeLabel.Text = LangObject.getString(LangID, "SDE_UNKNOWN");
                else
                    serverOSTypeLabel.Text = LangObject.getString(LangID, intOSType);

                // Server driver policies (VELVELIN Policy & Server)
                PrintErrorType printErrorType = PrintErrorType.NO_ERROR_RETURN;

                // VELVELIN
                DriverSigningPolicyType iVELVELINDriverSigningPolicy = computersHelper.getCWWServerDriverSigningPolicy(out printErrorType);
                // printErrorType is overwritten by each policy call, so each label pairs a policy
                // with the error from its own call.
                label_driver_signing_velvelin.Text = computersHelper.getServerDriverSigningPolicyString(LangID,
                                                                                        iVELVELINDriverSigningPolicy,
                                                                                        printErrorType);
                // Server Policy (if any)
                string strServerAddress = getDBStringEmpty(dbrComputer, "c_IPAddress");
                // The server's own policy is queried at its IP address, so it depends on that
                // address being reachable.
                DriverSigningPolicyType iServerDriverSigningPolicy = computersHelper.getServerDriverSigningPolicy(strServerAddress, out printErrorType);
                label_driver_signing_server.Text = computersHelper.getServerDriverSigningPolicyString(LangID, iServerDriverSigningPolicy, printErrorType);

                // Printer driver publishing
                label_effective_publishing_allowed.Text = computersHelper.getServerPublishPrinterEffectivePolicyString(LangID,
                                                                                                                        computersHelper.getServerPublishPrinterEffectivePolicy(strServerAddress));
                label_auto_publishing_allowed.Text = computersHelper.getServerPublishPrinterEffectivePolicyString(LangID,
                                                                                                                        computersHelper.getServerAutoPublishPrinterOnInstallEffectivePolicy(strServerAddress));
                computersHelper = null;

                enumUserSelection intStatusSelection = (enumUserSelection)getDBInt32(dbrComputer, "c_PollingSelection");
                int intStatusSettings = getDBInt32(dbrComputer, "c_PollingSettings");
                // These two columns are read with GetInt32, which throws on DBNull, unlike the
                // getDBInt32 reads around them.
                enumUserSelection intStatisticsSelection = (enumUserSelection)dbrComputer.GetInt32(dbrComputer.GetOrdinal("c_HistorySelection"));
                int intStatisticsSettings = dbrComputer.GetInt32(dbrComputer.GetOrdinal("c_HistorySettings"));
                int intIntegrationSched = getDBInt32(dbrComputer, "c_assetMgrExportSched");
                int intIntegrationEvent = getDBInt32(dbrComputer, "c_assetMgrExportEvent");

                // System default shows the global status schedule, regularly shows this server's
                // own event, and never or an unknown value leaves the schedule blank.
                switch (intStatusSelection)
                {
                    case enumUserSelection.USE_SYSTEM_DEFAULT:
                        label_status_selection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        label_status_schedule.Text = DisplaySchedule(true, "Status", GS.gs_pollingSettings);
                        break;
                    case enumUserSelection.NEVER:
                        label_status_selection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        label_status_schedule.Text = "";
                        break;
                    case enumUserSelection.REGULARLY:
                        label_status_selection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        label_status_schedule.Text = DisplaySchedule(true, intServerID + "-ComputerStatus", intStatusSettings);
                        break;
                    default:
                        label_status_selection.Text = "";
                        label_status_schedule.Text = "";
                        break;
                }

                int intParentStatisticsSched = GS.gs_historySettings;
                switch (intStatisticsSelection)
                {
                    case enumUserSelection.USE_SYSTEM_DEFAULT:

                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        lblStatisticsSchedule.Text = DisplaySchedule(false, "History", intParentStatisticsSched);
                        break;
                    case enumUserSelection.NEVER:
                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        lblStatisticsSchedule.Text = "";
                        break;
                    case enumUserSelection.REGULARLY:
                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        // The event name "<serverID>-ComputerStatistics" must match the name
                        // serverInfoConfig loads and saves.
                        lblStatisticsSchedule.Text = DisplaySchedule(false, intServerID + "-ComputerStatistics", intStatisticsSettings);
                        break;
                    default:
                        lblStatisticsSelection.Text = "";
                        lblStatisticsSchedule.Text = "";
                        break;
                }
            }

            // Server agent properties panel
            if (CWWPro)
            {
                // This runs after the reader has been disposed and needs only the server ID.
                AgentPropertiesCtrl.InitializeControl(intServerID);
            }
            else
            {
                AgentPropertiesCtrl.HideControl(true);
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_Page();
            }
            // DataBind runs on every request, including postbacks.
            this.Page.DataBind();
        }

        /*********************************
                NON-USER CODE BLOW!!
        **********************************/
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        } //InitializeComponents
    }
}
