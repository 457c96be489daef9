using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class SoftwareUpdates : CWWBasePage
    {
        private Obrefen.CWW.CWWLib.AutoUpgrade.Registration registration = new Obrefen.CWW.CWWLib.AutoUpgrade.Registration();

        [DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);


        protected void Page_Load(object sender, EventArgs e) {
            // Setup runs only on the first GET. If it ran on postback, it would reset
            // ckEnableAutoUpgrade.Checked before btnSave_Click or btnApply_Click read the admin's
            // choice.
            if (!Page.IsPostBack) {
                SetupPage();
            }
        }

        private void SetupPage()
        {
            // This check runs before any control is filled, so a rejected URL stops the page with
            // nothing rendered.
            if (!SecurityCommon.ValidateRequestData(Request.Url.ToString(), SecurityCommon.ObjectDataType.Type))
            {
                throw new Exception("Invalid Request URL");
            }

            // CWWPro does not have device support updates
            if (CWWPro)
                this.CwwWebUpdates.Visible = false;

            this.MasterPage.Title = getString("SDE_PRODNAME_UPDATES").Replace("%PRODUCTNAME%", Common.getProductName(GS));
            this.CwwWebUpdates_Head.Text = getString("SDE_PRODNAME_UPDATES").Replace("%PRODUCTNAME%", Common.getProductName(GS));

            // dates for cww device support updates
            DateTime? LastCheckDate, LastUpgradeDate;
            SchedDeviceSupportUpdates.GetUpgradeDates(out LastCheckDate, out LastUpgradeDate);
            // Dates are escaped before going into label text. A null date shows the localized
            // "never" string instead.
            lastCheckLabel.Text = (!LastCheckDate.HasValue) ? getString("SDE_NEVER") : LastCheckDate.Value.ToString().Escape();
            lastUpgradeLabel.Text = (!LastUpgradeDate.HasValue) ? getString("SDE_NEVER") : LastUpgradeDate.Value.ToString().Escape();

            // Only CWWPro has application updates
            if (!CWWPro)
            {
                this.AutoUpgradeBoundBox.Visible = false;
                this.ApplicationUpdatesBoundBox.Visible = false;
                this.Buttoncontainer3.Visible = false;
            }


            // AutoUpgrade
            if (!GS.gs_AutoUpgradeFeatureEnabled)
            {
                // When the feature is off, the boxes stay visible in CWWPro but are disabled. The
                // checkbox is forced off whatever gs_AutoUpgradeRegistration holds.
                this.AutoUpgradeBoundBox.Enabled = false;
                this.ApplicationUpdatesBoundBox.Enabled = false;
                this.ckEnableAutoUpgrade.Checked = false;
            }
            else
            {
                this.ckEnableAutoUpgrade.Checked = GS.gs_AutoUpgradeRegistration;
            }

            DateTime AutoUpgradeLastCheckDate;
            // A missing or unparseable setting becomes DateTime.MaxValue. That is the same "never"
            // sentinel the next lines compare against, and it matches how
            // gs_AutoUpgradeLastUpgrade is tested.
            if (!DateTime.TryParse(CWWLib.GlobalSettings.getInstance().getValue("gs_AutoUpgradeLastCheck", true), out AutoUpgradeLastCheckDate))
                AutoUpgradeLastCheckDate = DateTime.MaxValue;

            this.lblAutoUpgradeLastCheck.Text = AutoUpgradeLastCheckDate == DateTime.MaxValue ? getString("SDE_NEVER") : AutoUpgradeLastCheckDate.ToString().Escape();
            this.lblAutoUpgradeLastUpgrade.Text = GS.gs_AutoUpgradeLastUpgrade == DateTime.MaxValue ? getString("SDE_NEVER") : GS.gs_AutoUpgradeLastUpgrade.ToString().Escape();

            // The script is built on the server because it embeds control ClientIDs and localized
            // strings. It must be registered before the startup script below, which calls one of
            // its functions.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "SoftwareUpdates_ClientJavascript", GetClientJavascript_GetStatus(), true);

            // Is the Device Support Updater already running?
            if (IsDeviceSupportUpdateRunning().IsUpgradeRunning)
            {
                // This handles a reload while an update is already running. It reuses the success
                // handler to show the in-progress panel and restart the 5-second polling, so the
                // admin never sees the check button.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "SoftwareUpdates_DisplayInProgress", "StartDeviceSupportUpdate_Success(true)", true);
            }
        }

        /// <summary>
        /// Page methods must be public static WebMethods to be reachable through the client
        /// PageMethods proxy. They have no access to page instance state.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static bool IsInternetConnectionAvailable()
        {
            int flags;
            // This tests the web server's connection, not the browser's. The returned flags are
            // discarded and only the boolean is used.
            return InternetGetConnectedState(out flags, 0);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The order matters here. The new choice is stored and the registered flag cleared
            // before RegisterManual runs, so registration is redone against the updated setting.
            GS.gs_AutoUpgradeRegistration = this.ckEnableAutoUpgrade.Checked;
            GS.gs_AutoUpgradeIsRegistered = false;
            registration.RegisterManual();

            // Save leaves for the admin tools page, while Apply stays on this page after the same
            // three steps.
            Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            GS.gs_AutoUpgradeRegistration = this.ckEnableAutoUpgrade.Checked;
            GS.gs_AutoUpgradeIsRegistered = false;
            registration.RegisterManual();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        [System.Web.Services.WebMethod]
        public static SchedDeviceSupportUpdates.UpdateAvailableReturn IsDeviceSupportUpdateAvailable()
        {
            return SchedDeviceSupportUpdates.IsUpdateAvailable();
        }

        [System.Web.Services.WebMethod]
        public static SchedDeviceSupportUpdates.UpdateRunningReturn IsDeviceSupportUpdateRunning()
        {
            return SchedDeviceSupportUpdates.IsDeviceSupportUpdateRunning();
        }

        [System.Web.Services.WebMethod]
        public static bool StartDeviceSupportUpdate()
        {
            return SchedDeviceSupportUpdates.StartDeviceSupportUpdate();
        }

        private string GetClientJavascript_GetStatus()
        {
            // The client flow goes: connection check, availability check, start, then polling
            // IsDeviceSupportUpdateRunning every 5000 ms until it reports not running. Any failed
            // call shows the failed panel. Panel ids in DisplayStatus must match the markup.
            return @"
            //=== Check for Update ===
            function IsDeviceSupportUpdateAvailable() 
            {
                PageMethods.IsInternetConnectionAvailable(IsInternetConnectionAvailable_Success, IsInternetConnectionAvailable_Fail);
	        }     
            function IsInternetConnectionAvailable_Success(bresult)
            {
                if(bresult)
                {
                    //=== Check for Update ===          
                    // Hide Check button, then call web service
                    DisplayStatus(UpgradeState.CheckingForUpgrade);
                    PageMethods.IsDeviceSupportUpdateAvailable(IsDeviceSupportUpdateAvailable_Success, IsDeviceSupportUpdateAvailable_Fail);
                }
                else
                {
                 DisplayStatus(UpgradeState.NoConnection);
                }
            }   
            function IsInternetConnectionAvailable_Fail()
            {
                DisplayStatus(UpgradeState.NoConnection);
            }      
	        function IsDeviceSupportUpdateAvailable_Success(/*UpdateAvailableReturn*/ updateAvailable) 
            {
                // Was there a connection error?
                if (updateAvailable.ServerUnavailable)
                    DisplayStatus(UpgradeState.ServerUnavailable);
                else
                // Is the sched event complete?
                if (updateAvailable.IsUpdateAvailable)
                    DisplayStatus(UpgradeState.UpgradeAvailable);
	            else
                    DisplayStatus(UpgradeState.NoUpgradeAvailable);

                // Update Last Check
                $get('" + lastCheckLabel.ClientID + @"').innerText = FormatDate(updateAvailable.LastCheckDate);
	        }
            function IsDeviceSupportUpdateAvailable_Fail()
            {
                DisplayStatus(UpgradeState.UpgradeFailed);
            }
            //=== end Check for Update ===

            //=== Start Upgrade ===
            function StartDeviceSupportUpdate() 
            {
                PageMethods.StartDeviceSupportUpdate(StartDeviceSupportUpdate_Success, StartDeviceSupportUpdate_Fail);
            }
            function StartDeviceSupportUpdate_Success(upgradeStarted)
            {
                // Upgrade started successfully - start polling
                DisplayStatus(UpgradeState.UpgradeInProgress);
                setTimeout('IsUpgradeRunning()', 5000);
            }
            function StartDeviceSupportUpdate_Fail()
            {
                DisplayStatus(UpgradeState.UpgradeFailed);
            }
            //function ReSubmit(){ alert('ReSubmit'); $get('" + deviceSupportUpdatesCheckButton.ClientID + @"').click(); }
            //=== end Start Upgrade ===
            
            //=== Monitor Upgrade (state=UpgradeInProgress) ===
            function IsUpgradeRunning()
            {
                PageMethods.IsDeviceSupportUpdateRunning(IsUpgradeRunning_Success, IsUpgradeRunning_Fail);
	        }		    
	        function IsUpgradeRunning_Success(eventIsRunning) 
            {
	            // Is the sched event complete? If not, check again in 5 seconds.
                if (eventIsRunning.IsUpgradeRunning)
                {
                    setTimeout('IsUpgradeRunning()', 5000);
                }
	            else
                {
                    // Update upgrade date
                    $get('" + lastUpgradeLabel.ClientID + @"').innerText = FormatDate(eventIsRunning.LastUpgradeDate);
                    DisplayStatus(UpgradeState.UpgradeSucceeded);
                }
	        }
            function IsUpgradeRunning_Fail() 
            { 
                DisplayStatus(UpgradeState.UpgradeFailed);
            }            
            //=== end Monitor Upgrade ===

            //=== Status Display ===
            var UpgradeState = {'None':0, 'CheckingForUpgrade':1, 'NoUpgradeAvailable':2, 'UpgradeAvailable':3, 'UpgradeInProgress':4, 'UpgradeSucceeded':5, 'UpgradeFailed':6, 'ServerUnavailable':7,'NoConnection':8}	
            function DisplayStatus(state) {
                if (state == UpgradeState.CheckingForUpgrade) { " + deviceSupportUpdatesCheckButton.JavaScript_setDisabled() + @"}                                    
                ShowControl($get('deviceSupportUpdatesCheck'), state == UpgradeState.None || state == UpgradeState.CheckingForUpgrade);
                ShowControl($get('checkingForUpdatePanel'), state == UpgradeState.CheckingForUpgrade);
                ShowControl($get('noUpgradeAvailablePanel'), state == UpgradeState.NoUpgradeAvailable);
                ShowControl($get('upgradeAvailablePanel'), state == UpgradeState.UpgradeAvailable);
                ShowControl($get('upgradeInProgressPanel'), state == UpgradeState.UpgradeInProgress);
                ShowControl($get('upgradeSucceeded'), state == UpgradeState.UpgradeSucceeded);
                ShowControl($get('upgradeFailed'), state == UpgradeState.UpgradeFailed);
                ShowControl($get('ServerUnavailablePanel'), state == UpgradeState.ServerUnavailable);
                ShowControl($get('noConnection'), state == UpgradeState.NoConnection);
             }
            function ShowControl(ctrl, show) { ctrl.style.display = show ? 'inline' : 'none'; }
            //=== end Status Display ===
              
            function FormatDate(date)
            {
                if (date == null)
                    return '" + getString("SDE_NEVER") + @"';
                else
                    return date;
            }
            ";
        }
    }
}
