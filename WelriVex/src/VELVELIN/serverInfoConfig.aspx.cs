using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;
using System.Web.Security.AntiXss;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Configure the server info.
    /// </summary>
    public class serverInfoConfig : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table serverInfoConfigTable21;
        protected CWW.uc_config_identity uc_config_identity1;
        protected CWW.uc_config_status uc_config_status1;
        protected CWW.uc_config_statistics uc_config_statistics1;
        protected ButtonContainer Buttoncontainer1;
        protected StyledButton Styledbutton1;
        protected StyledButton Styledbutton2;

        /// <summary>
        /// Constructor; also handles OnInit event.
        /// </summary>
        public serverInfoConfig()
        {
            // Init is hooked in the constructor, because this class does not override OnInit.
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("serverInfo.aspx?serverID=" + ServerID);
        }

        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            bool bIdentityIsValid = uc_config_identity1.isValid();
            bool bStatusIsValid = true; // There is no user input anymore minus the schedule.
            bool bStatisticsIsValid = uc_config_statistics1.isValid();
            // Any failed check returns without saving, so the user stays on the page with the
            // validator messages.
            if (!Page.IsValid || !bIdentityIsValid || !bStatusIsValid || !bStatisticsIsValid)
            {
                return;
            }

            this.Apply();

            // Bit 1 means collect page-count history and bit 2 means collect alert history; both
            // selected give 3. Setup_Page decodes these same bits.
            int intStatisticsSettings = 0;

            if (uc_config_statistics1.collectPageCountHistory)
            {
                intStatisticsSettings = intStatisticsSettings | 1;
            }
            if (uc_config_statistics1.collectAlertHistory)
            {
                intStatisticsSettings = intStatisticsSettings | 2;
            }

            int intServerID = int.Parse(ServerID);
            BradaVia Scheduler = getScheduler();

            // The schedule is saved before the database row. If a later update throws, the
            // schedule change has already been made.
            Common.SaveSchedule(this.GS, intServerID.ToString(),  Scheduler, EventType.ComputerStatistics, uc_config_statistics1.scheduleType,
                    uc_config_statistics1.pollInterval, uc_config_statistics1.pollIntervalType, uc_config_statistics1.nextScheduledDateTime);
                    
            // Get computer id.
            ComputersDB compdb = new ComputersDB(GS.Dsn);
            // The owner fields are stored exactly as entered in the identity control.
            string strOwnerName = uc_config_identity1.owner;
            string strOwnerURL = uc_config_identity1.url;
            string strOwnerEmail = uc_config_identity1.email;
            string strOwnerPhone = uc_config_identity1.phone;
            string strOwnerLocation = uc_config_identity1.location;
            string strOwnerComments = uc_config_identity1.comment;

            // Set owner information.
            compdb.updateOwner(intServerID, strOwnerName, strOwnerEmail, strOwnerLocation, strOwnerPhone, strOwnerComments, strOwnerURL);

            // Set polling & statistics information
            compdb.updatePollingInfo(intServerID, (int)uc_config_statistics1.scheduleType, Convert.ToInt32(intStatisticsSettings));

            // Set Asset Manager Export Information
            compdb.updateAssetMgrExportInfo(intServerID, (int)Obrefen.CWW.CWWLib.enumUserSelection.NEVER, (int)Obrefen.CWW.CWWLib.enumUserSelection.NEVER);
            //log the action
            ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_MANAGED_PRINT_SERVER4", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            // Redirect.
            Response.Redirect("serverInfo.aspx?serverID=" + ServerID);
        }

        private void Setup_Page()
        {
            BradaVia Scheduler = null;
            Scheduler = getScheduler();

            // The statistics schedule below needs the scheduler, so without one the user goes to
            // the home page.
            if (Scheduler == null)
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));

            this.MasterPage.Title = LangObject.getString(LangID, "SDE_CONFIGURE_MANAGED_PRINT") + ": " + Server.HtmlEncode(ServerName);

            // Setup the settings for the print queue.
            int intServerID = int.Parse(ServerID);
            ComputersDB cmdb = new ComputersDB(GS.Dsn);
            enumUserSelection intStatisticsSelection;
            int intStatisticsSettings;
            using (IDataReader dbrComputer = cmdb.getComputerByID(intServerID))
            {
                if (dbrComputer == null)
                    Response.Redirect("displayServer.aspx?serverID=" + cmdb.getFirstServerIDByOrderedServerName().ToString());
                // The reader is closed before Response.Redirect ends the response.
                if (!dbrComputer.Read())
                {
                    dbrComputer.Close();

                    Response.Redirect("displayServer.aspx?serverID=" + cmdb.getFirstServerIDByOrderedServerName().ToString());
                }

                intStatisticsSelection = (enumUserSelection)getDBInt32(dbrComputer, "c_HistorySelection");
                intStatisticsSettings = getDBInt32(dbrComputer, "c_HistorySettings");

                // Identity
                uc_config_identity1.validationMode = 2;

                // Loading the current owner values lets the identity control show and resave them
                // unchanged.
                uc_config_identity1.owner = getDBString(dbrComputer, "c_OwnerName");
                uc_config_identity1.url = getDBString(dbrComputer, "c_OwnerURL");
                uc_config_identity1.email = getDBString(dbrComputer, "c_OwnerEmail");
                uc_config_identity1.phone = getDBString(dbrComputer, "c_OwnerPhone");
                uc_config_identity1.location = getDBString(dbrComputer, "c_OwnerLocation");
                uc_config_identity1.comment = getDBString(dbrComputer, "c_OwnerComment");
                int intIntegrationSched = getDBInt32(dbrComputer, "c_assetMgrExportSched");
                int intIntegrationEvent = getDBInt32(dbrComputer, "c_assetMgrExportEvent");
            }

            // Status
            string strStatusScheduledEventName = "";
            long polling = 0;
            IntervalEnum pollingtype = default(IntervalEnum);
            DateTime schedule = DateTime.Now;
            uc_config_statistics1.showUseParent = false;
            uc_config_statistics1.showUseSystemDefault = true;
            // The default is weekly, with the next run at the start of the next hour. For example,
            // 14:37 gives 15:00 today.
            uc_config_statistics1.pollInterval = 1;
            uc_config_statistics1.pollIntervalType = IntervalEnum.Weekly;
            uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);
            
            
            uc_config_statistics1.scheduleType = intStatisticsSelection;
            uc_config_statistics1.FootNoteNumber = 2;

            uc_config_status1.pollInterval = 1;
            uc_config_status1.pollIntervalType = IntervalEnum.Weekly;
            uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);

            //id's in xrxSchedule: "-ComputerStatistics" for the device
            if (enumUserSelection.REGULARLY == intStatisticsSelection)
            {
                // The event name must match the one serverInfo displays for a regular statistics
                // schedule.
                strStatusScheduledEventName = intServerID + "-ComputerStatistics";       
            
                // See if device is scheduled.
                if (Scheduler.EventExists(strStatusScheduledEventName))
                {
                    // The defaults above are replaced only when the event already exists in the
                    // scheduler.
                    Scheduler.GetScheduleForEvent(strStatusScheduledEventName, ref pollingtype, ref polling, ref schedule);
                    uc_config_statistics1.pollInterval = Convert.ToInt32(polling);
                    uc_config_statistics1.pollIntervalType = pollingtype;
                    uc_config_statistics1.nextScheduledDateTime = schedule;
                }

                // The history bits are decoded only for a regular schedule; otherwise the
                // checkboxes keep the control's defaults.
                uc_config_statistics1.collectPageCountHistory = ((intStatisticsSettings & 1) > 0);
                uc_config_statistics1.collectAlertHistory = ((intStatisticsSettings & 2) > 0);
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // An empty or missing ServerID sends the user to the first server in name order.
                if ((ServerID != null) && (ServerID.Length > 0))
                {
                    Setup_Page();
                    this.Page.DataBind();
                }
                else    // Else send back to computer list screen.
                {
                    ComputersDB computersDB = new ComputersDB(GS.Dsn);
                    Response.Redirect("displayServer.aspx?serverID=" + computersDB.getFirstServerIDByOrderedServerName().ToString());
                }
            }

            // EventID is set on every request, so the status control still has it on postback.
            uc_config_status1.EventID = ServerID;

            // On the first load DataBind runs twice, once inside the branch above and once here.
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
