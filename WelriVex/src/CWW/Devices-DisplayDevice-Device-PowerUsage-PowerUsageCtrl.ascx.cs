using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using MimeZo.Internationalization;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for Devices_DisplayDevice_Device_PowerUsage_PowerUsageCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_PowerUsage_PowerUsageCtrl : CWWConfigSetBaseCtrl
	{
        protected BoundBox boxPowerUsageSummary;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body_PowerUsageSummary;
        protected StyledLabel _LblCurrentMonthUsageTitle;
        protected StyledLabel _LblCurrentMonthUsage;
        protected StyledLabel _LblPreviousMonthUsageTitle;
        protected StyledLabel _LblPreviousMonthUsage;
        protected StyledLabel _LblLifetimeUsageTitle;
        protected StyledLabel _LblLifetimeUsage;
        protected BoundBox boxCumulativeTimeInSatate;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body_CumulativeTimeInSatate;
        protected StyledLabel _LblCurrentMonthTitle;
        protected HtmlTable tblCurrentMonthUsageInfo;
        protected StyledLabel _LblCurrentMonthMarkTitle;
        protected StyledLabel _LblCurrentMonthMark;
        protected StyledLabel _LblCurrentMonthScanAndMarkTitle;
        protected StyledLabel _LblCurrentMonthScanAndMark;
        protected StyledLabel _LblCurrentMonthScanTitle;
        protected StyledLabel _LblCurrentMonthScan;
        protected StyledLabel _LblCurrentMonthIdleTitle;
        protected StyledLabel _LblCurrentMonthIdle;
        protected StyledLabel _LblCurrentMonthLowPowerTitle;
        protected StyledLabel _LblCurrentMonthLowPower;
        protected StyledLabel _LblCurrentMonthSleepTitle;
        protected StyledLabel _LblCurrentMonthSleep;
        protected HtmlTableRow trHibernate1;
        protected StyledLabel _LblCurrentMonthHibernateTitle;
        protected StyledLabel _LblCurrentMonthHibernate;
        protected StyledLabel _LblPreviousMonthTitle;
        protected HtmlTable tblPreviousMonthUsageInfo;
        protected StyledLabel _LblPreviousMonthMarkTitle;
        protected StyledLabel _LblPreviousMonthMark;
        protected StyledLabel _LblPreviousMonthScanAndMarkTitle;
        protected StyledLabel _LblPreviousMonthScanAndMark;
        protected StyledLabel _LblPreviousMonthScanTitle;
        protected StyledLabel _LblPreviousMonthScan;
        protected StyledLabel _LblPreviousMonthIdleTitle;
        protected StyledLabel _LblPreviousMonthIdle;
        protected StyledLabel _LblPreviousMonthLowPowerTitle;
        protected StyledLabel _LblPreviousMonthLowPower;
        protected StyledLabel _LblPreviousMonthSleepTitle;
        protected StyledLabel _LblPreviousMonthSleep;
        protected HtmlTableRow trHibernate2;
        protected StyledLabel _LblPreviousMonthHibernateTitle;
        protected StyledLabel _LblPreviousMonthHibernate;
        protected BoundBox boxTimeouts;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body_Timeouts;
        protected GridView _GridTimeouts;

        /// <summary>
        /// Set needed fields
        /// Called when the is first loaded, before <see cref="Page_Load"/>.
        /// </summary>
        /// <param name="e">Parameters of event call.</param>
        protected override void OnInit(EventArgs e)
        {
            // Communication errors are ignored so a device that gives no power data falls through
            // to the no-response messages instead of an error page.
            IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        /// <summary>
        /// Handle the event by getting the data and populating the control.
        /// </summary>
        /// <param name="e">Parameters of event call.</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Get Power Usage data from device
            Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo.SmartDeviceInfo.PowerUsageInfo powerUsageStats = SmartConfigSet.SmartDeviceInfo.GetPowerUsageData();
            
            // A null result means the device returned no power usage data; every section is then
            // replaced with an information message.
            if (powerUsageStats != null)
            {
                // SetVisible(false) still sets the empty text for the timeouts grid, so an empty
                // TimeOuts list shows a message rather than nothing.
                SetVisible(false);

                string strMonth;
                string strYear;
                // The previous month is counted back from the device poll date, not the server
                // clock. A poll date in January gives December of the year before, e.g. a poll in
                // January 2020 gives "December-2020"? No: the year comes from the same shifted
                // date, so it gives December-2019.
                strMonth = powerUsageStats.PollDate.AddMonths(Int32.Parse("-1")).ToString("MMMM");
                strYear = (powerUsageStats.PollDate.AddMonths(Int32.Parse("-1"))).Year.ToString();
                
                // Power usage summary
                _LblCurrentMonthUsage.Text = powerUsageStats.CurrentMonthUsage == -1 ? StringLocalizer.getString("SDE_NOT_SUPPORTED_BY") : string.Format("{0} {1}", powerUsageStats.CurrentMonthUsage.ToString(), "kWh");
                // The title reads as "label (Month-Year)", with the month name formatted by the
                // current thread culture.
                _LblPreviousMonthUsageTitle.Text = string.Format("{0} ({1}-{2})", StringLocalizer.getString("SDE_USAGE_PREVIOUS_MONTH"), strMonth, strYear);
                // A value of -1 means the device does not report this figure; any other value is
                // shown in kWh.
                _LblPreviousMonthUsage.Text = powerUsageStats.PreviousMonthUsage == -1 ? StringLocalizer.getString("SDE_NOT_SUPPORTED_BY") : string.Format("{0} {1}", powerUsageStats.PreviousMonthUsage.ToString(), "kWh");
                _LblLifetimeUsage.Text = powerUsageStats.LifeTimeUsage == -1 ? StringLocalizer.getString("SDE_NOT_SUPPORTED_BY") : string.Format("{0} {1}", powerUsageStats.LifeTimeUsage.ToString(), "kWh");

                // Cumulative time in states - current month
                _LblCurrentMonthMark.Text = powerUsageStats.CurrentMonthTimeInState.MarkTime;
                _LblCurrentMonthScanAndMark.Text = powerUsageStats.CurrentMonthTimeInState.MarkAndScanTime;
                _LblCurrentMonthScan.Text = powerUsageStats.CurrentMonthTimeInState.ScanTime;
                _LblCurrentMonthIdle.Text = powerUsageStats.CurrentMonthTimeInState.IdleTime;
                _LblCurrentMonthLowPower.Text = powerUsageStats.CurrentMonthTimeInState.LowPowerTime;
                _LblCurrentMonthSleep.Text = powerUsageStats.CurrentMonthTimeInState.SleepTime;
                _LblCurrentMonthHibernate.Text = powerUsageStats.CurrentMonthTimeInState.HibernateTime;

                // Cumulative time in states - ppevious month
                _LblPreviousMonthMark.Text = powerUsageStats.PrevoiusMonthTimeInState.MarkTime;
                _LblPreviousMonthScanAndMark.Text = powerUsageStats.PrevoiusMonthTimeInState.MarkAndScanTime;
                _LblPreviousMonthScan.Text = powerUsageStats.PrevoiusMonthTimeInState.ScanTime;
                _LblPreviousMonthIdle.Text = powerUsageStats.PrevoiusMonthTimeInState.IdleTime;
                _LblPreviousMonthLowPower.Text = powerUsageStats.PrevoiusMonthTimeInState.LowPowerTime;
                _LblPreviousMonthSleep.Text = powerUsageStats.PrevoiusMonthTimeInState.SleepTime;
                _LblPreviousMonthHibernate.Text = powerUsageStats.PrevoiusMonthTimeInState.HibernateTime;

                // Timeout details
                _GridTimeouts.DataSource = powerUsageStats.TimeOuts;
                // Data binding must happen here so the grid reflects this request's data; when
                // TimeOuts is empty the grid shows EmptyDataText.
                _GridTimeouts.DataBind();
            }
            else
            {
                SetVisible(true);
            }
        }

        /// <summary>
        /// Set visibility of Power Usage sections
        /// </summary>
        /// <param name="isNoResponse">the flag for No response</param>
        private void SetVisible(bool isNoResponse)
        {            
            // The grid empty text is set on every call, including when data is present, so an
            // empty timeouts list still gets a message.
            _GridTimeouts.EmptyDataText = genErrorText(getString("SDE_TIMEOUTS_INFORMATION_NOT"), IconType.Info);

            // Clearing the body controls drops the designed labels and tables, so each box shows
            // only its message. This cannot be undone later in the same request.
            if (isNoResponse)
            {
                BoundBox_Body_PowerUsageSummary.Controls.Clear();
                BoundBox_Body_PowerUsageSummary.Controls.Add(new LiteralControl(genErrorText(getString("SDE_POWER_USAGE_SUMMARY1"), IconType.Info)));
                BoundBox_Body_CumulativeTimeInSatate.Controls.Clear();
                BoundBox_Body_CumulativeTimeInSatate.Controls.Add(new LiteralControl(genErrorText(getString("SDE_CUMULATIVE_TIME_STATE1"), IconType.Info)));
                BoundBox_Body_Timeouts.Controls.Clear();
                BoundBox_Body_Timeouts.Controls.Add(new LiteralControl(genErrorText(getString("SDE_TIMEOUTS_INFORMATION_NOT"), IconType.Info)));
            }
        }
	}
}
