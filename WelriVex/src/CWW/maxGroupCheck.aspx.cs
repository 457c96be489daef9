using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Settings bag for a group's configuration page; fields not set by the constructor or the two
	/// setters keep their initial values.
	/// </summary>
	public struct GroupInfoConfigSettings
	{
	    public string eventName;
	    public enumUserSelection? scheduleType;
	    public int pollInterval;
	    public Obrefen.Scheduler.IntervalEnum pollIntervalType;
	    public DateTime nextScheduledDate;
	    public uc_config_status.StatusEnum? statusType;
	    public AdvancedSettingIntervalEnum meterIntervalType;
	    public AdvancedSettingIntervalEnum supplierIntervalType;
	    public AdvancedSettingIntervalEnum printerAlertIntervalType;
	    public int meterInterval;
	    public int supplierInterval;
	    public int printerAlertInterval;

	    public string meterLocalized;
        public string supplierLocalized;
        public string printerAlertLocalized;
        public int setting;
        public int historySettingAlert;
        public int historySettingUsage;
	    public string scheduleTypeLocalized;
	    public string pollIntervalTypeLocalized;
	    public string alertHistoryLocalized;
	    public string historyUsageLocalized;
	    public string usageCounterLocalized;
	    public string statusTypeLocalized;
	    public string nextScheduledDateFormatted;

	    /// <summary>
	    /// Localized text fields start as empty strings, intervals at 0 with Days as their unit,
	    /// and status at Basic until SetAuditLogSettings replaces them.
	    /// </summary>
	    public GroupInfoConfigSettings(string eventName, enumUserSelection? scheduleType, int pInterval, Obrefen.Scheduler.IntervalEnum pIntervalType, DateTime nextScheduleDate)
	    {
	        this.eventName = eventName;
	        this.scheduleType = scheduleType;
	        this.pollInterval = pInterval;
	        this.pollIntervalType = pIntervalType;
         
         // format not showing seconds - bug 60174
         this.nextScheduledDate = new DateTime(nextScheduleDate.Year, nextScheduleDate.Month, nextScheduleDate.Day, nextScheduleDate.Hour, nextScheduleDate.Minute, 0);

	        this.scheduleTypeLocalized = "";
	        this.pollIntervalTypeLocalized = "";
	        this.alertHistoryLocalized = "";
	        this.historyUsageLocalized = "";
	        this.usageCounterLocalized = "";
	        this.statusTypeLocalized = "";
	        this.nextScheduledDateFormatted = "";

	        this.meterInterval = 0;
	        this.supplierInterval = 0;
	        this.printerAlertInterval = 0;

	        this.meterIntervalType = AdvancedSettingIntervalEnum.Days;
	        this.supplierIntervalType = AdvancedSettingIntervalEnum.Days;
	        this.printerAlertIntervalType = AdvancedSettingIntervalEnum.Days;


	        this.statusType = uc_config_status.StatusEnum.Basic;
	        this.setting = 0;
	        this.historySettingAlert = 0;
	        this.historySettingUsage = 0;

	        this.meterLocalized = "";
	        this.supplierLocalized = "";
	        this.printerAlertLocalized = "";
	    }


	    /// <summary>
	    /// Overwrites all seven audit-log values at once, so a caller that changes one interval
	    /// must pass the current values of the others.
	    /// </summary>
	    public void SetAuditLogSettings(uc_config_status.StatusEnum? status, int meterInterval, AdvancedSettingIntervalEnum meterIntervalType, int supplierInterval, AdvancedSettingIntervalEnum supplierIntervalType, int printerAlertInterval, AdvancedSettingIntervalEnum printerAlertIntervalType)
	    {
	        this.statusType = status;
	        this.meterInterval = meterInterval;
	        this.meterIntervalType = meterIntervalType;
	        this.supplierInterval = supplierInterval;
	        this.supplierIntervalType = supplierIntervalType;
	        this.printerAlertInterval = printerAlertInterval;
	        this.printerAlertIntervalType = printerAlertIntervalType;
	    }

	    public void ConfigureSetting(int setting)
	    {
	        this.setting = setting;
	    }
	}

    /// <summary>
    /// Guard page shown before a new group is created; it only redirects away when room remains
    /// under the group limit.
    /// </summary>
    public class maxGroupCheck : CWWBasePage
    {
		protected MasterPageTitleMainFrame MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;

		public maxGroupCheck()
		{
			this.Page.Init += new System.EventHandler(this.Page_Init);
		}

		protected void btnBack_Click(object sender, EventArgs e)
		{
			// Always returns to the group with ID 3, whatever group the user came from.
			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToString(3));
		}

		/// <summary>
		/// Counts existing groups and adds one for the group about to be created. For example, 4999
		/// existing gives 5000, which still passes; 5000 existing gives 5001, which stays on this
		/// page.
		/// </summary>
		private void Setup_Page()
		{
			GroupDB gd = new GroupDB(GS.Dsn);
			int iTemp;

			iTemp = gd.getNumberOfGroups();
			iTemp++;

			if (iTemp <= 5000)
			{
				// A groupID of 0 opens the configuration page for a new group rather than an
				// existing one.
				Response.Redirect("groupInfoConfig.aspx?groupID=" + Convert.ToString(0));
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
            // The check runs only on first load, so a postback such as the Back button is not
            // redirected away before its handler runs.
            if(!Page.IsPostBack)
            {
                Setup_Page();
            }
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}
    }
}
