using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.Scheduler;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Simple setup slider with four positions: None, Least, More and Most effort. Each position
    /// maps to a hop count, SNMP timeout and retries, a discovery interval, and a status poll
    /// interval.
    /// </summary>
    public class discoveryEasy1 : CWWBaseControl
    {
        protected CustomValidator warningValidator;
        protected SliderDiscreet slider1;
        protected SliderDiscreet_Item sliderItemNone;
        protected SliderDiscreet_Item sliderItemLeast;
        protected SliderDiscreet_Item sliderItemMore;
        protected SliderDiscreet_Item sliderItemMost;

        private bool bFreshInstall;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Modes 1 and 2 show a warning that the system is already configured. Mode 2 is the
            // one set by the advanced page. Setting the validator invalid makes Page.IsValid
            // false, so the host page's Save and Apply are skipped.
            if (GS.gs_quickConfigMode == 1)
            {
                warningValidator.ErrorMessage = genErrorText(getString("SDE_SYSTEM_ALREADY_CONFIGURED"), IconType.WARNING);
                warningValidator.IsValid = false;
            }
            else if (GS.gs_quickConfigMode == 2)
            {
                warningValidator.ErrorMessage = genErrorText(getString("SDE_SYSTEM_ALREADY_CONFIGURED1"), IconType.WARNING);
                warningValidator.IsValid = false;
            }

            if (Request.QueryString["fresh"] != null)
            {
                bFreshInstall = true;
            }

            if (!Page.IsPostBack)
            {
                Setup_Slider();
            }
        }

        private void Setup_Slider()
        {
            slider1.SelectedItemId = sliderItemLeast.ClientID;
            IDiscovery discovery = Common.getDiscovery();
            DiscoveryUI discui = new DiscoveryUI(GS);
            // A key of -1 means no IP Easy method exists, so one is created before its hop count
            // is read. If creation throws InvalidOperationException, that is only logged.
            if (-1 == discui.DefaultIPEasyMethodKey)
            {
                try
                {
                    string description = LangObject.getString(LangID, "SDE_IP_EASY_DISCOVERY");
                    discovery.CreateMethod(description, Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IpFilterSearch);
                }
                catch (InvalidOperationException exp)
                {
                    ErrorLog.getInstance().logInfo(string.Format("trying to create IP Easy in discoveryEasy.ascx.cs ex={0}", exp.ToString()));
                }
            }
            int hopCount = discovery.GetHopCount(discui.DefaultIPEasyMethodKey);
            // On a fresh install the stored hop count is ignored, so the slider starts at Least
            // effort.
            if (bFreshInstall)
            {
                hopCount = 0;
            }

            // Hop count 0 maps to Least and 1 maps to More. Any other value, including the -1
            // written by Most, maps to Most.
            switch (hopCount)
            {
                case 0:
                    slider1.SelectedItemId = sliderItemLeast.ClientID;
                    break;
                case 1:
                    slider1.SelectedItemId = sliderItemMore.ClientID;
                    break;
                default:
                    slider1.SelectedItemId = sliderItemMost.ClientID;
                    break;
            }

            // FW 3.0 - Disable did not have a state describing, so leaving even if they are not using it and enable it.
            if (!bFreshInstall)
            {
                var schedEvent = new SchedulerEvent(GS, discui.DefaultIPEasyName + "-Discovery");
                // A missing or disabled discovery event overrides the hop-count choice and shows
                // None. This check is skipped on a fresh install.
                if (!schedEvent.Exists || schedEvent.IntervalType == IntervalEnum.Disabled)
                    slider1.SelectedItemId = sliderItemNone.ClientID;
            }
        }

        /// <summary>
        /// Resets gs_quickConfigMode to 0, which clears the "already configured" warning on the
        /// next load.
        /// </summary>
        public override bool OnApply()
        {
            string selectedItem = slider1.SelectedItemId;

            int hopCount = 0;
            int timeOut = 5; // sec
            int retries = 1;
            IntervalEnum intervalType = IntervalEnum.Hours;
            int interval = 1;
            int pollInterval = 15;
            enumUserSelection enableDisableState = enumUserSelection.Enabled;

            // FW 3.0 - First element is for disable discovery.
            if (selectedItem.Equals(sliderItemNone.ClientID))
            {
                enableDisableState = enumUserSelection.Disabled;
                intervalType = IntervalEnum.Disabled;
            }
            // Least Effort
            else if (selectedItem.Equals(sliderItemLeast.ClientID))
            {
                hopCount = 0;
                timeOut = 5;
                retries = 1;
                intervalType = IntervalEnum.Hours;
                interval = 1;
                pollInterval = 15;
            }
            // More Effort
            else if (selectedItem.Equals(sliderItemMore.ClientID))
            {
                hopCount = 1;
                timeOut = 10;
                retries = 1;
                intervalType = IntervalEnum.Hours;
                interval = 2;
                pollInterval = 60;
            }
            // Most Effort
            else if (selectedItem.Equals(sliderItemMost.ClientID))
            {
                // A hop count of -1 is what the Setup_Slider switch reads back as Most.
                hopCount = -1;
                timeOut = 20;
                retries = 2;
                intervalType = IntervalEnum.Hours;
                interval = 7;
                pollInterval = 360;
            }

            BradaVia scheduler = getScheduler();
            DiscoveryUI discui = new DiscoveryUI(GS);

            IDiscovery discovery = Common.getDiscovery();
            // For None, the hop count and the method's timeout and retries are left unchanged, and
            // only the Status poll is disabled. The system default timeout and retries below are
            // still set to the initial 5 s and 1.
            if (!selectedItem.Equals(sliderItemNone.ClientID))
            {
                discovery.SetHopCount(discui.DefaultIPEasyMethodKey, hopCount);
                discovery.SetTimeOutRetry(discui.DefaultIPEasyMethodKey, timeOut, retries);
                scheduler.SetScheduleForEvent("Status", IntervalEnum.Minutes, pollInterval, DateTime.Now);
            }
            else
            {
                scheduler.SetEventIntervalType("Status", IntervalEnum.Disabled);
            }

            // Set Status poll retry . Here DefaultIPEasyTimeOut & DefaultIPEasyRetries are not used use configured retry.
            discovery.SetSystemDefaultTimeOutRetry(timeOut, retries);
            GS.gs_quickConfigMode = 0;
            return Common.SaveSchedule(
                GS,
                discui.DefaultIPEasyName,
                scheduler,
                EventType.Discovery,
                enableDisableState,
                interval,
                intervalType,
                DateTime.Now);
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
