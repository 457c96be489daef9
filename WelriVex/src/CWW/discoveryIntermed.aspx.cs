using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.Scheduler;
using System.Text;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW
{
    /// <summary>
    /// Admin page for the intermediate quick configuration: three discrete sliders set how far
    /// discovery searches, how often it reruns and how often printer status is polled.
    /// </summary>
    public class discoveryIntermed : CWWBasePage
    {
        protected global::Obrefen.CWW.MasterPageAdmin MasterPage;  
        protected System.Web.UI.WebControls.CustomValidator warningValidator;
        protected System.Web.UI.WebControls.ValidationSummary validSummary2;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet sliderHowFar;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemNoSubnets;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemLocalSubnet;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel3;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemFurther;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel6;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemWholeNetwork;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel7;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel8;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel15;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet sliderWhen;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemNever;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemOften;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel9;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemLess;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel10;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemInfrequent;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel11;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet sliderWhenStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemNeverStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemOftenStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel12;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemLessStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel13;
        protected Obrefen.Gardetra.WidgetsServerControls.SliderDiscreet_Item sliderItemInfrequentStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel14;

        private IDiscovery m_discovery;
        private BradaVia m_scheduler;
        private SchedulerEvent m_easyEvent;

        /// <summary>
        /// Handlers are wired on every request, postbacks included; otherwise Save and Apply clicks
        /// would not reach this page's handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            m_discovery = Common.getDiscovery();
            m_scheduler = getScheduler();

            DiscoveryUI discUI = new DiscoveryUI(GS);
            // Both setup and save treat a missing event, or one whose interval type is Seconds, as
            // "discovery turned off".
            m_easyEvent = new SchedulerEvent(GS, discUI.DefaultIPEasyName + "-Discovery");

            // Sliders are initialised from stored settings only on first load, so a postback keeps
            // the user's choices for saving.
            if (!Page.IsPostBack)
                Setup_Slider();

            // In advanced mode a failed validator shows a warning and makes Page.IsValid false, so
            // Save and Apply change nothing.
            if (GS.gs_quickConfigMode == (int)Common.quickConfigMode.CWW_SETUP_ADVANCED)
            {
                warningValidator.ErrorMessage = genErrorText(getString("SDE_SYSTEM_ALREADY_CONFIGURED1"), IconType.ExclamationIcon);
                warningValidator.IsValid = false;
            }

            MasterPage.SaveClick += new EventHandler(Masterpageadmin_SaveClick);
            MasterPage.ApplyButton = true;
            MasterPage.ApplyClick += new EventHandler(MasterPage_ApplyClick);
            // Only a return address that resolves to this host is kept, as given; otherwise the
            // master page keeps its own ReturnURL.
            if (Request.QueryString["returnUrl"] != null && IsLocalReturnUrl(Request.QueryString["returnUrl"]))
                MasterPage.ReturnURL = Request.QueryString["returnUrl"];
        }

        /// <summary>Checks that a return address points back to this host.</summary>
        private bool IsLocalReturnUrl(string url)
        {
            // Any control character rejects the address outright, before it is parsed.
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            Uri target;
            // A relative address resolves against the current request, so "../x" counts as local,
            // while an absolute address on another authority fails the host comparison below.
            if (!Uri.TryCreate(Request.Url, url, out target))
                return false;
            // Authority covers host and port, so the same host on another port is not local.
            return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                && string.Equals(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Setup the slider controls.</summary>
        private void Setup_Slider()
        {
            Setup_Slider1();
            Setup_Slider2();
            Setup_Slider3();
        }
        
        /// <summary>Setup slider #1, which deals with associating EasyName and Discovery</summary>
        private void Setup_Slider1()
        {
            // set the default
            sliderHowFar.SelectedItemId = this.sliderItemLocalSubnet.ClientID;

            // Hop count is read back only for Native discovery methods; any other method keeps the
            // "local subnet" default.
            DiscoveryUI discUI = new DiscoveryUI(GS);
            if (m_discovery.GetMethodType(discUI.DefaultIPEasyMethodKey) == Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.Native)
            {
                // Save writes 0 for local, 1 for further and -1 for the whole network, so every
                // value other than 0 or 1 maps to the whole network here.
                switch (m_discovery.GetHopCount(discUI.DefaultIPEasyMethodKey))
                {
                    case 0:
                        sliderHowFar.SelectedItemId = this.sliderItemLocalSubnet.ClientID;
                        break;
                    case 1:
                        sliderHowFar.SelectedItemId = this.sliderItemFurther.ClientID;
                        break;
                    default:
                        sliderHowFar.SelectedItemId = this.sliderItemWholeNetwork.ClientID;
                        break;
                }
            }

            // Applied last, so a disabled discovery schedule overrides any hop count read above.
            if ((!m_easyEvent.Exists) || (m_easyEvent.IntervalType == IntervalEnum.Seconds))
            {
                sliderHowFar.SelectedItemId = this.sliderItemNoSubnets.ClientID;
            }
            
            // setup javascript for the slider .. Note how far slider is interlocking with the When
            // slider, and the Event: also depends on the Schedule: slider..

            //turn off the when slider if "no subnet" is selected
            sliderItemNoSubnets.JavaScript = sliderWhen.JavaScript_setSelectedItemId(sliderItemNever.ClientID);

            //dependency on "when" slider
            StringBuilder defaultEvent = new StringBuilder();
            // Script run when a distance is picked: if the When slider is on Never, move it to
            // Often so a search range never pairs with no schedule.
            defaultEvent.AppendFormat("if( {0} == '{1}' )", sliderWhen.JavaScript_getSelectedItemId(), sliderItemNever.ClientID);
            defaultEvent.AppendFormat("{{{0}}}", sliderWhen.JavaScript_setSelectedItemId(sliderItemOften.ClientID));

            // dependency on "when" slider
            sliderItemLocalSubnet.JavaScript = defaultEvent.ToString();
            sliderItemFurther.JavaScript = defaultEvent.ToString();
            sliderItemWholeNetwork.JavaScript = defaultEvent.ToString();
        }

        /// <summary>Setup slider #2, which deals with Schedule</summary>
        private void Setup_Slider2()
        {
            string eventName = new DiscoveryUI(GS).DefaultIPEasyName + "-Discovery";
            bool exists = false;
            long   interval = m_scheduler.GetEventInterval(eventName, ref exists);
            IntervalEnum intervalType = m_scheduler.GetEventIntervalType(eventName, ref exists);

            // Only exact 1-day and 2-day schedules map to Often and Less; every other interval,
            // including a 1-week one, shows as Infrequent.
            if ((m_easyEvent.Exists) && (m_easyEvent.IntervalType != IntervalEnum.Seconds))
            {
                if ((interval== 1) && (intervalType == IntervalEnum.Days))
                    sliderWhen.SelectedItemId = sliderItemOften.ClientID;
                else if ((interval == 2) && (intervalType == IntervalEnum.Days))
                    sliderWhen.SelectedItemId = sliderItemLess.ClientID;
                else
                    sliderWhen.SelectedItemId = sliderItemInfrequent.ClientID;
            }
            else
                sliderWhen.SelectedItemId = this.sliderItemNever.ClientID;

            // select "no subnets" on the "howfar" slider if "never" is selected on the "when" slider
            this.sliderItemNever.JavaScript = sliderHowFar.JavaScript_setSelectedItemId(this.sliderItemNoSubnets.ClientID);

            // if "howfar" is "no subnets", then set it to the local subnet
            StringBuilder defaultQuery = new StringBuilder();
            // Mirror of slider 1: choosing any schedule while distance is "no subnets" moves
            // distance to the local subnet.
            defaultQuery.AppendFormat("if( {0} == '{1}' )", sliderHowFar.JavaScript_getSelectedItemId(), sliderItemNoSubnets.ClientID);
            defaultQuery.AppendFormat("{{{0}}}",  sliderHowFar.JavaScript_setSelectedItemId(sliderItemLocalSubnet.ClientID));

            this.sliderItemOften.JavaScript = defaultQuery.ToString();
            this.sliderItemLess.JavaScript = defaultQuery.ToString();
            this.sliderItemInfrequent.JavaScript = defaultQuery.ToString();
        }

        /// <summary>Setup slider #3, which deals with Status Schedule</summary>
        private void Setup_Slider3()
        {
            bool exists = false;
            long interval = m_scheduler.GetEventInterval("Status", ref exists);
            IntervalEnum intervalType = m_scheduler.GetEventIntervalType("Status", ref exists);

            // Order matters: 10 minutes hits the first branch and 30 the second; any Hours or Days
            // interval falls to Infrequent.
            if (interval <= 15 && (intervalType == IntervalEnum.Minutes))
            {
                sliderWhenStatus.SelectedItemId = this.sliderItemOftenStatus.ClientID;
            }
            else if (interval <= 60 && (intervalType == IntervalEnum.Minutes))
            {
                sliderWhenStatus.SelectedItemId = this.sliderItemLessStatus.ClientID;
            }
            else if (intervalType == IntervalEnum.Seconds)
            {
                // A Seconds interval type is how Save_Slider3 stores "never", whatever the
                // interval value.
                sliderWhenStatus.SelectedItemId = this.sliderItemNeverStatus.ClientID;
            }
            else
            {
                sliderWhenStatus.SelectedItemId = this.sliderItemInfrequentStatus.ClientID;
            }
        }

        /// <summary>Event handler for Save button</summary>
        private void Masterpageadmin_SaveClick(object sender, EventArgs e)
        {
            // Same steps as Apply, then a redirect to ReturnURL.
            this.MasterPage.DisableSmartNav = true;
            if (Page.IsValid)
            {
                ((CWWBasePage)Page).Apply();
                GS.gs_quickConfigMode = (int)Common.quickConfigMode.CWW_SETUP_INTERMEDIATE;
                Save_Slider1();
                Save_Slider2();
                Save_Slider3();
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", "SDE_QUICK_CONFIGURATION_INTERMEDIATE", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                Response.Redirect(MasterPage.ReturnURL);
            }
        }

        /// <summary>Event handler for Apply button</summary>
        private void MasterPage_ApplyClick(object sender, EventArgs e)
        {
            this.MasterPage.DisableSmartNav = true;
            if (Page.IsValid)
            {
                ((CWWBasePage)Page).Apply();
                GS.gs_quickConfigMode = (int)Common.quickConfigMode.CWW_SETUP_INTERMEDIATE;
                Save_Slider1();
                Save_Slider2();
                Save_Slider3();
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", "SDE_QUICK_CONFIGURATION_INTERMEDIATE", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }
        }
        
        /// <summary>Save slider #1, which deals with EasyName Discovery</summary>
        private void Save_Slider1()
        {
            string selectedValue = this.sliderHowFar.SelectedItemId;
            
            // These defaults are used only if no known item matches; "no subnets" skips the writes
            // below entirely.
            int hopCount = 0;
            int timeOut = 5;
            int retry = 1;
            
            if (selectedValue.Equals(this.sliderItemLocalSubnet.ClientID))
            {
                hopCount = 0;
                timeOut = 5;
                retry = 1;
            }
            else if (selectedValue.Equals(this.sliderItemFurther.ClientID))
            {
                hopCount = 1;
                timeOut = 10;
                retry = 1;
            }
            else if (selectedValue.Equals(this.sliderItemWholeNetwork.ClientID))
            {
                // -1 is what this page stores for the whole network; Setup_Slider1 reads any value
                // other than 0 or 1 back the same way.
                hopCount = -1;
                timeOut = 20;
                retry = 2;
            }

            DiscoveryUI discUI = new DiscoveryUI(GS);
            if (!selectedValue.Equals(this.sliderItemNoSubnets.ClientID))
            {
                m_discovery.SetHopCount(discUI.DefaultIPEasyMethodKey, hopCount);
                m_discovery.SetTimeOutRetry(discUI.DefaultIPEasyMethodKey, timeOut, retry);

                // Also becomes the system-wide timeout and retry, not only for this method.
                m_discovery.SetSystemDefaultTimeOutRetry(timeOut, retry);
            }
        }

        /// <summary>Save slider #2, which deals with Discovery Schedule</summary>
        private void Save_Slider2()
        {
            string selectedValue = this.sliderWhen.SelectedItemId;

            IntervalEnum interval = IntervalEnum.Days;
            int  intervalValue = 1;
            enumUserSelection selection = enumUserSelection.USER_SELECTED;

            // Either slider being off disables the schedule, even if the other is set, because the
            // client scripts alone cannot be relied on to keep them in step.
            if (selectedValue.Equals(this.sliderItemNever.ClientID) || sliderHowFar.SelectedItemId.Equals(this.sliderItemNoSubnets.ClientID))
            {
                selection = enumUserSelection.NOONE_SELECTED;
                interval = IntervalEnum.Seconds;
            }
            else if (selectedValue.Equals(this.sliderItemOften.ClientID))
            {
                interval = IntervalEnum.Days;
                intervalValue = 1;
            }
            else if (selectedValue.Equals(this.sliderItemLess.ClientID))
            {
                interval = IntervalEnum.Days;
                intervalValue = 2;
            }
            else if (selectedValue.Equals(this.sliderItemInfrequent.ClientID))
            {
                interval = IntervalEnum.Days;
                intervalValue = 7;
            }

            DiscoveryUI discUI = new DiscoveryUI(GS);
            // Intervals are in days: Often 1, Less 2, Infrequent 7; "off" is stored as interval
            // type Seconds with NOONE_SELECTED.
            Common.SaveSchedule(GS,discUI.DefaultIPEasyName, m_scheduler, EventType.IPEasy, selection, intervalValue, interval, DateTime.Now);
        }

        /// <summary>Save slider #3, which deals with Status Event</summary>
        private void Save_Slider3()
        {
            // assume default
            string selectedValue = this.sliderWhenStatus.SelectedItemId;
            // Falls back to 15 minutes if the selected id matches no item.
            int interval = 15;
            IntervalEnum intervalType = IntervalEnum.Minutes;
            
            if (selectedValue.Equals(this.sliderItemNeverStatus.ClientID))
            {
                interval = 0;
                intervalType = IntervalEnum.Seconds;
            }
            
            if (selectedValue.Equals(this.sliderItemOftenStatus.ClientID))
            {
                interval = 15;
            }
            else if (selectedValue.Equals(this.sliderItemLessStatus.ClientID))
            {
                interval = 60;
            }
            else if (selectedValue.Equals(this.sliderItemInfrequentStatus.ClientID))
            {
                interval = 360;
            }

            // "Never" changes only the interval type and keeps the stored schedule, which
            // Setup_Slider3 reads as Never by its Seconds type.
            if (intervalType == IntervalEnum.Seconds)
                m_scheduler.SetEventIntervalType("Status", IntervalEnum.Seconds);
            else
                m_scheduler.SetScheduleForEvent("Status", intervalType, interval, DateTime.Now);
        }
        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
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
