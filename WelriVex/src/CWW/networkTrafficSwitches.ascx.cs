using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW
{
    using DotNetServiced = MimeZo.Services.API.Client.DotNetServiced;
    /// <summary>
    /// Settings control that stores which kinds of network traffic are allowed as one bit mask in
    /// GS.gs_trafficSwitches, and disables the matching scheduler events when a bit is cleared.
    /// </summary>
    public class networkTrafficSwitches : Obrefen.CWW.CWWBaseControl
    {
        /// <summary>
        /// Scheduler event names tied to the Status bit (1). They are switched by name, so each
        /// entry must match the scheduler's event name exactly.
        /// </summary>
        private string[] m_statusEventNames = new string[] {"Status", "-GroupStatus", "-ComputerStatus", "-DirectoryStatus",
        "AMRBillSvrPoll"};
        /// <summary>
        /// Scheduler event names tied to the History bit (4).
        /// </summary>
        private string[] m_historyEventNames = new string[] {"History", "-GroupStatistics", "-ComputerStatistics", 
        "-DirectoryStatistics"};
        /// <summary>
        /// Scheduler event names tied to the AM bit (16).
        /// </summary>
        private string[] m_amEventNames = new string[] {"PushAM", "15PushAM", "16PushAM", "AMRemoteCommands", "AMReportStatus"};
        /// <summary>
        /// Scheduler event names tied to the printer extended data bit (512).
        /// </summary>
        private string[] m_printerExtendedDataEventNames = new string[] { "PrinterExtendedData", "PrinterExtendedData-" };
        /// <summary>
        /// These events are disabled only when every switch is off (mask of zero). A single set bit
        /// keeps them enabled.
        /// </summary>
        private string[] m_databaseEventNames = new string[] { "Import", "DeleteHistory" };
        /// <summary>
        /// Scheduler event names tied to the extended security data bit (1024).
        /// </summary>
        private string[] m_printerExtendedSecurityDataEventNames = new string[] { "PrinterExtendedSecurityData" };

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxNetworkTrafficSwitches;
        protected CheckBox checkAll;
        protected CheckBox checkStatus;
        protected CheckBox checkConfig;
        protected CheckBox checkHistory;
        protected CheckBox checkDiscovery;
        protected TableRow rowXAM;
        protected CheckBox checkAM;
        protected CheckBox checkAlerts;
        protected CheckBox checkCompliance;
        protected TableRow rowJobTrackingAlerts;
        protected CheckBox checkAgentAlerts;
        protected TableRow rowLocSync;
        protected CheckBox checkLSync;
        protected TableRow trPrinterExtendedData;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected CheckBox checkPrinterExtendedData;
        protected TableRow trExtendedSecurityData;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected CheckBox checkExtendedSecurityData;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Boundbox_foot_noteADR;
        /// <summary>
        /// Set while events are being disabled. Read afterwards by RestartServices, so
        /// SetSchedulesOnOff must run first.
        /// </summary>
        private bool m_restartScheduler;
        private bool m_restartDiscovery;

        #region public

        #endregion //public

        #region private

        /// <summary>
        /// Runs at the beginning of the application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the Pro feature the panel is hidden and the checkboxes are never loaded.
            // OnApply then saves the full mask 0x0fff, so every kind of traffic is on.
            if (!CWWPro)
            {
                boxNetworkTrafficSwitches.Visible = false;
                trPrinterExtendedData.Visible = false;
                return;
            }
            else if (!GS.ADR)
            {
                Boundbox_foot_noteADR.Visible = false;
            }

            // Checkboxes are filled from the stored mask only on the first load, so a postback
            // keeps what the user changed.
            if (!Page.IsPostBack)
            {
                int val = GS.gs_trafficSwitches;

                // "All" is shown only when all twelve low bits are set. For example, 0x07ff (bits
                // 0 to 10) leaves it unchecked even though every box below is checked.
                if ((val & 0x0fff) == 0x0fff)
                    checkAll.Checked = true;
                if ((val & 1) > 0)
                    checkStatus.Checked = true;
                if ((val & 2) > 0)
                    checkConfig.Checked = true;
                if ((val & 4) > 0)
                    checkHistory.Checked = true;
                if ((val & 8) > 0)
                    checkDiscovery.Checked = true;
                if ((val & 16) > 0)
                    checkAM.Checked = true;
                if ((val & 32) > 0)
                    checkAlerts.Checked = true;
                if ((val & 64) > 0)
                    checkCompliance.Checked = true;
                if ((val & 128) > 0)
                    checkLSync.Checked = true;
                if ((val & 256) > 0)
                    checkAgentAlerts.Checked = true;
                if ((val & 512) > 0)
                    checkPrinterExtendedData.Checked = true;
                if ((val & 1024) > 0)
                    checkExtendedSecurityData.Checked = true;

            }

        }

        /// <summary>
        /// Runs when Save button is pressed
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            // Bit values are 1, 2, 4 ... 1024, one per checkbox. They are added, and because each
            // is added at most once, the sum equals a bitwise OR. Status plus History gives 1 + 4
            // = 5.
            int enabled = 0;
            // "All" or a non-Pro install stores 0x0fff. That includes bit 2048, which no checkbox
            // sets.
            if (checkAll.Checked || !CWWPro)
                enabled = 0x0fff;
            else
            {
                if (checkStatus.Checked)
                    enabled += 1;

                if (checkConfig.Checked)
                    enabled += 2;

                if (checkHistory.Checked)
                    enabled += 4;

                if (checkDiscovery.Checked)
                    enabled += 8;

                if (checkAM.Checked)
                    enabled += 16;

                if (checkAlerts.Checked)
                    enabled += 32;

                if (checkCompliance.Checked)
                    enabled += 64;

                if (checkLSync.Checked)
                    enabled += 128;

                if (checkAgentAlerts.Checked)
                    enabled += 256;

                if (checkPrinterExtendedData.Checked)
                    enabled += 512;

                if (checkExtendedSecurityData.Checked)
                    enabled += 1024;
            }


            // The mask must be stored before SetSchedulesOnOff, which reads it back from GS rather
            // than from the checkboxes.
            GS.gs_trafficSwitches = enabled;
            // Deciding which services need a restart happens here. The restarts follow, so this
            // order must be kept.
            SetSchedulesOnOff();
            RestartServices();
            CWWLib.Common.RecycleScheduler(GS);

            return true;
        }

        /// <summary>
        /// Restarts only the services that SetSchedulesOnOff flagged, on the local machine.
        /// </summary>
        private void RestartServices()
        {
            if (m_restartScheduler)
            {         
                // Restart Scheduler so that it stops running scheduled events that we don't need.
                DotNetServiced.CWWServicesClient.connect("127.0.0.1", "BradaViaService");
                // Stops the scheduler service with a wait of 10. The cached scheduler is then
                // cleared and fetched again, so later calls use a fresh instance.
                DotNetServiced.CWWServicesClient.stop(10);
                CWWLib.Common.setScheduler(null);
                CWWLib.Common.getScheduler(GS);
            }

            if (m_restartDiscovery)
            {
                // Restart Discovery to prevent it from taking up too much memory.
                DotNetServiced.CWWServicesClient.connect("127.0.0.1", CWW.Discovery.CConst.DISCOVERY_SERVICE_NAME);
                // Discovery is started again only if the stop reported success.
                if (DotNetServiced.CWWServicesClient.stop(30))
                    DotNetServiced.CWWServicesClient.start(20, true);
            }
        }

        /// <summary>
        /// Maps each traffic bit to its scheduler events. A cleared bit disables the events and a
        /// set bit enables them again. Config, Alerts, Compliance and Agent Alerts have no events
        /// here.
        /// </summary>
        private void SetSchedulesOnOff()
        {
            // If no scheduler is available, nothing is switched and no restart is flagged.
            Scheduler.BradaVia scheduler = CWWLib.Common.getScheduler(this.Page, GS, LangObject, LangID);
            if (scheduler != null)
            {
                int trafficSwitches = GS.gs_trafficSwitches;

                EnableDisableEvents(scheduler, m_statusEventNames, (trafficSwitches & 1) == 0);
                EnableDisableEvents(scheduler, m_historyEventNames, (trafficSwitches & 4) == 0);
                // Discovery is tied to bit 8.
                EnableDisableEvent(scheduler, "-Discovery", (trafficSwitches & 8) == 0);   
                var disc = CWWLib.Common.getDiscovery();
                bool isDiscRunning = disc.IsDiscRunning();
                // If discovery traffic switch is off and discovery is currently running, then restart discovery.
                if ((trafficSwitches & 8) == 0 & isDiscRunning)
                    m_restartDiscovery = true;
                EnableDisableEvents(scheduler, m_amEventNames, (trafficSwitches & 16) == 0);
                EnableDisableEvent(scheduler, "LSync", (trafficSwitches & 128) == 0);
                EnableDisableEvents(scheduler, m_printerExtendedDataEventNames, (trafficSwitches & 512) == 0);
                // Uses the whole mask: these events stay on while any switch is on.
                EnableDisableEvents(scheduler, m_databaseEventNames, trafficSwitches == 0);
                EnableDisableEvents(scheduler, m_printerExtendedSecurityDataEventNames, (trafficSwitches & 1024) == 0);
            }
        }

        private void EnableDisableEvents(Scheduler.BradaVia scheduler, string[] eventNames, bool disable)
        {
            foreach (string eventName in eventNames)
                EnableDisableEvent(scheduler, eventName, disable);
        }

        /// <summary>
        /// Applies the flag and flags a scheduler restart when an event that is being disabled is
        /// currently running. Enabling an event never triggers a restart.
        /// </summary>
        private void EnableDisableEvent(Scheduler.BradaVia scheduler, string eventName, bool disable)
        {
            scheduler.SetEventDisabled(eventName, disable);
            // If we are disabling an event that is running then we need to restart the Scheduler service.
            if (disable && scheduler.IsEventRunning(eventName))
                m_restartScheduler = true;
        }
        #endregion //private

        #region Web Form Designer generated code
        /// <summary>
        /// Raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
