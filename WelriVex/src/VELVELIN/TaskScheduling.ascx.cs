using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web.UI.WebControls;

namespace Obrefen.VELVELIN
{
    using Util = Obrefen.CWW.Util;
    public partial class TaskScheduling : CWW.CWWBaseControl
    {
        private SchedulerEvent m_Event;
        private string mEventName = "";
        private IntervalEnum mDefaultIntervalType = IntervalEnum.None;
        //throws an event if something goes wrong during OnApply()
        public event EventHandler LoadScheduleFromControlsError;

        public DateTime NextScheduledTime
        {
            get { return SchedulerEvent.NextScheduledTime; }
        }

        // Name of a SchedulerEvent 
        public string EventName
        {
            set { mEventName = value; }
            get { return mEventName; }
        }

        public SchedulerEvent SchedulerEvent
        {
            get
            {
                if (m_Event == null)
                {
                    // Created lazily on first access and reused for the rest of the request; Param
                    // is seeded from EventParam only for an event that is not stored yet.
                    m_Event = new SchedulerEvent(GS, EventName);
                    if (!m_Event.Exists)
                    {
                        m_Event.Param = EventParam;
                    }
                }
                return m_Event;
            }
        }

        public string EventClassName { get; set; }

        public string EventParam { get; set; }

        public bool RowNeverContent
        {
            set
            {
                mRowNeverContent.Visible = value;
                mRowNeverSpace.Visible = value;
            }
        }

        public bool RowOnceContent
        {
            set
            {
                mRowOnceContent.Visible = value;
                mRowOnceSpace.Visible = value;
            }
        }
        public bool RowHourlyContent
        {
            set
            {
                mRowHourlyContent.Visible = value;
                mRowHourlySpace.Visible = value;
            }
        }
        public IntervalEnum DefaultIntervalType
        {
            set
            {
                mDefaultIntervalType = value;
            }
        }

        public bool EnablePartialRendering { get; set; }

        public bool EventDisabled { get; set; }

        #region PageLibEvents

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The highlight handler is attached only when a stored event has a real next time,
            // since DateTime.MinValue means no time is set.
            if (SchedulerEvent.Exists && SchedulerEvent.NextScheduledTime != DateTime.MinValue)
            {
                calNextDate.DayRender += calNextDate_DayRender;
            }

            // Lists are filled and loaded from the schedule only on the first request; on
            // postbacks they keep their state from the posted page.
            if (!Page.IsPostBack)
            {
                SetupControlText();
                LoadControlsFromSchedule();
                PaintControls();
            }

            // With partial rendering every date, time and interval change posts back at once, so
            // the quota info can show the newly computed next run.
            if (EnablePartialRendering)
            {
                calNextDate.SelectionChanged += calNextDate_SelectionChanged;
                ddlNextMonth.SelectedIndexChanged += calNextDate_SelectionChanged;
                ddlNextMonth.AutoPostBack = true;
                ddlNextYear.SelectedIndexChanged += calNextDate_SelectionChanged;
                ddlNextYear.AutoPostBack = true;
                rbDaily.CheckedChanged += calNextDate_SelectionChanged;
                rbDaily.AutoPostBack = true;
                rbMonthly.CheckedChanged += calNextDate_SelectionChanged;
                rbMonthly.AutoPostBack = true;
                rbWeekly.CheckedChanged += calNextDate_SelectionChanged;
                rbWeekly.AutoPostBack = true;
                ddlDate.SelectedIndexChanged += calNextDate_SelectionChanged;
                ddlDate.AutoPostBack = true;
                ddlNextHour.SelectedIndexChanged += calNextDate_SelectionChanged;
                ddlNextHour.AutoPostBack = true;
                ddlNextMinute.SelectedIndexChanged += calNextDate_SelectionChanged;
                ddlNextMinute.AutoPostBack = true;
            }
            else
            {
                mPrintControlQuotaInfo.Visible = false;
            }
            SetupControlVisibility();
            headNextScheduled.Text = getString("SDE_NEXT_SCHEDULED");
        }

        private void calNextDate_SelectionChanged(object sender, EventArgs e)
        {
            // The end date is updated only when the controls hold a valid future time; on failure
            // the quota info keeps its previous end date.
            if (LoadScheduleFromControls())
            {
                mPrintControlQuotaInfo.DateEnd = SchedulerEvent.NextScheduledTime;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Page.IsPostBack)
            {
                PaintControls();
            }
        }

        private void calNextDate_DayRender(object sender, DayRenderEventArgs e)
        {
            // The cell is painted only while the calendar's selected date equals the exact stored
            // time, which also means a midnight time, since SelectedDate carries no time of day.
            if (SchedulerEvent.NextScheduledTime == ((Calendar)sender).SelectedDate)
            {
                if (e.Day.Date.Day == SchedulerEvent.NextScheduledTime.Day)
                {
                    if (e.Day.Date.Month == SchedulerEvent.NextScheduledTime.Month)
                    {
                        e.Cell.BackColor = Color.Navy;
                        e.Cell.ForeColor = Color.White;
                        e.Cell.Font.Bold = true;
                    }
                }
            }
        }

        #endregion PageLibEvents

        #region Validate

        protected void ValidateSchedule(object source, ServerValidateEventArgs args)
        {
            args.IsValid = ValidateScheduleControlInput();
        }
        #endregion Validate

        #region LoadFromControls

        /// <summary>
        /// Copies the radio and list choices into SchedulerEvent, but only once every check passes;
        /// on failure the event keeps its previous type, interval and time.
        /// </summary>
        private bool LoadScheduleFromControls()
        {
            IntervalEnum intervalType = IntervalEnum.None;
            int interval = 1;
            if (rbOnce.Checked)
            {
                intervalType = IntervalEnum.Once;
            }
            else if (rbHourly.Checked)
            {
                intervalType = IntervalEnum.Hourly;
                interval = int.Parse(ddlHours.SelectedValue);
            }
            else if (rbDaily.Checked)
            {
                intervalType = IntervalEnum.Daily;
                interval = int.Parse(ddlDays.SelectedValue);
            }
            else if (rbWeekly.Checked)
            {
                intervalType = IntervalEnum.Weekly;
                interval = int.Parse(ddlWeeks.SelectedValue);
            }
            else if (rbMonthly.Checked)
            {
                intervalType = IntervalEnum.Monthly;
                interval = int.Parse(ddlMonths.SelectedValue);
            }

            // With no interval radio checked, only the interval type is written and the date lists
            // are never parsed, so a Never choice skips every date check and returns true.
            if (intervalType == IntervalEnum.None)
            {
                SchedulerEvent.IntervalType = intervalType;
                return true;
            }

            int year = -1;
            int month = -1;
            int date = -1;
            int hour = -1;
            int minute = -1;

            // Monthly takes its date from the year, month and date lists, the other types from the
            // calendar; hour and minute always come from the shared lists.
            if (intervalType != IntervalEnum.Monthly)
            {
                year = calNextDate.SelectedDate.Year;
                month = calNextDate.SelectedDate.Month;
                date = calNextDate.SelectedDate.Day;
                hour = int.Parse(ddlNextHour.SelectedValue);
                minute = int.Parse(ddlNextMinute.SelectedValue);
            }
            else
            {
                year = int.Parse(ddlNextYear.SelectedValue);
                month = int.Parse(ddlNextMonth.SelectedValue);
                date = int.Parse(ddlDate.SelectedValue);
                hour = int.Parse(ddlNextHour.SelectedValue);
                minute = int.Parse(ddlNextMinute.SelectedValue);
            }

            DateTime dtNextScheduled = DateTime.MinValue;
            try
            {
                // DateTime rejects out-of-range parts, e.g. Monthly with year 2025, month 2, date
                // 31 throws here; the catch turns that into a validator error instead of an
                // exception.
                dtNextScheduled = new DateTime(year, month, date, hour, minute, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                valInvalidSchedule.ErrorMessage = genErrorText(getString("SDE_DATE_ENTERED_INVALID"), IconType.ERROR);
                valInvalidSchedule.IsValid = false;
                return false;
            }

            // A time earlier than now is refused, so a past Once run can never be saved; the
            // PreRender hook adds a red asterisk to the heading during this request's render.
            if (dtNextScheduled < DateTime.Now)
            {
                valInvalidSchedule.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_DATE_TIME"), IconType.ERROR);
                valInvalidSchedule.IsValid = false;
                headNextScheduled.PreRender += OnBoundBoxErrorPreRender;
                return false;
            }

            SchedulerEvent.IntervalType = intervalType;
            SchedulerEvent.Interval = (long)interval;
            SchedulerEvent.NextScheduledTime = dtNextScheduled;

            return true;
        }

        /// <summary>
        /// Raises LoadScheduleFromControlsError only on failure and only if a handler is attached.
        /// </summary>
        private bool ValidateScheduleControlInput()
        {
            bool inputIsValid = LoadScheduleFromControls();
            if (!inputIsValid && LoadScheduleFromControlsError != null)
            {
                EventArgs args = new EventArgs();
                LoadScheduleFromControlsError(this, args);
            }
            return inputIsValid;
        }

        private void OnBoundBoxErrorPreRender(object sender, EventArgs e)
        {
            var box = sender as Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head;
            if (box != null)
            {
                box.Text += "&nbsp;<span style=\"color: red; font-weight: bold;\">*</span>";
            }
        }
        #endregion LoadFromControls

        public override bool OnApply()
        {
            // Nothing is written when validation fails, so a bad date leaves any stored event
            // unchanged.
            if (!ValidateScheduleControlInput()) { return false; }

            // ClassName and Param are only filled when the event has none yet, so an event that
            // already has them keeps its stored values.
            if (!string.IsNullOrEmpty(EventClassName))
            {
                if (string.IsNullOrEmpty(SchedulerEvent.ClassName))
                {
                    SchedulerEvent.ClassName = EventClassName;
                }
            }
            if (!string.IsNullOrEmpty(EventParam))
            {
                if (string.IsNullOrEmpty(SchedulerEvent.Param))
                {
                    SchedulerEvent.Param = EventParam;
                }
            }
            SchedulerEvent.Disabled = EventDisabled;
            // A None interval removes the stored event instead of saving it, so choosing Never
            // deletes any existing schedule.
            if (SchedulerEvent.IntervalType == IntervalEnum.None)
            {
                SchedulerEvent.Delete();
            }
            else
            {
                SchedulerEvent.Save();
            }
            return true;
        }

        private void SetupControlText()
        {
            int i;
            // The repeat-hours list runs from 1 to 23 and never offers 0, while the start-hour
            // list runs from 0 to 23.
            for (i = 0; i <= 23; i++)
            {
                if (i > 0) { ddlHours.Items.Add(i.ToString()); }
                ddlNextHour.Items.Add(i.ToString());
            }
            // All 31 days are offered for every month; impossible dates are caught later when the
            // DateTime is built.
            for (i = 1; i <= 31; i++)
            {
                ddlDays.Items.Add(i.ToString());
                ddlDate.Items.Add(i.ToString());
            }
            for (i = 1; i <= 4; i++)
            {
                ddlWeeks.Items.Add(i.ToString());
            }
            for (i = 1; i <= 12; i++)
            {
                ddlMonths.Items.Add(i.ToString());
            }
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
            ddlNextMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
            ddlNextMonth.SelectedValue = DateTime.Now.Month.ToString();

            int year = DateTime.Now.Year;
            // The year list covers the current year and the nine that follow, so a stored year
            // outside that range finds no match.
            for (i = 0; i < 10; i++)
            {
                ddlNextYear.Items.Add((year + i).ToString());
            }
            // The first minute item displays "00" with value "0", so a parsed value and Minute
            // compare as plain numbers.
            ddlNextMinute.Items.Add(new ListItem("00", "0"));
            ddlNextMinute.Items.Add("15");
            ddlNextMinute.Items.Add("30");
            ddlNextMinute.Items.Add("45");
            // The separator follows the thread culture so the hour and minute lists read like a
            // local time.
            slTimeSeparator.Text = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
        }

        private void LoadControlsFromSchedule()
        {
            if (SchedulerEvent.Exists)
            {
                LoadEventIntervalType(SchedulerEvent.IntervalType, SchedulerEvent.Interval);
            }
            else
            {
                LoadEventIntervalType(mDefaultIntervalType, 1);
            }

            // The default is the start of the next full hour; for example, 14:37 gives 15:00
            // today, and 23:20 gives 00:00 on the next day.
            DateTime dtNextScheduled = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            dtNextScheduled = dtNextScheduled.AddHours(1);
            if (SchedulerEvent.NextScheduledTime != DateTime.MinValue)
            {
                dtNextScheduled = SchedulerEvent.NextScheduledTime;
                calNextDate.SelectedDate = SchedulerEvent.NextScheduledTime;
                calNextDate.SelectedDayStyle.BackColor = Color.Navy;
            }
            // This overwrites the calendar selection set just above, so in both branches the
            // calendar shows dtNextScheduled.
            calNextDate.SelectedDate = dtNextScheduled; //so initial state of display is clear
            calNextDate.VisibleDate = dtNextScheduled;

            Util.setSelected(dtNextScheduled.Year, ddlNextYear);
            Util.setSelected(dtNextScheduled.Month, ddlNextMonth);
            Util.setSelected(dtNextScheduled.Hour, ddlNextHour);
            // Only minutes 0, 15, 30 and 45 are listed, so a stored time with another minute finds
            // no matching item here.
            Util.setSelected(dtNextScheduled.Minute, ddlNextMinute);
        }

        private void LoadEventIntervalType(IntervalEnum intervalType, long interval)
        {
            switch (intervalType)
            {
                case IntervalEnum.Once:
                    rbOnce.Checked = true;
                    break;

                case IntervalEnum.Hourly:
                    rbHourly.Checked = true;
                    Util.setSelected(interval, ddlHours);
                    break;

                case IntervalEnum.Daily:
                    rbDaily.Checked = true;
                    Util.setSelected(interval, ddlDays);
                    break;

                case IntervalEnum.Weekly:
                    rbWeekly.Checked = true;
                    Util.setSelected(interval, ddlWeeks);
                    break;

                case IntervalEnum.Monthly:
                    rbMonthly.Checked = true;
                    Util.setSelected(interval, ddlMonths);
                    // The day of month comes from the stored next time, not from the interval
                    // argument.
                    Util.setSelected(SchedulerEvent.NextScheduledTime.Day, ddlDate);
                    break;
            }
        }

        private void PaintControls()
        {
        }

        /// <summary>
        /// Runs on every load, so the enabled lists and the visible rows follow the radio state
        /// after each postback.
        /// </summary>
        private void SetupControlVisibility()
        {
            ddlHours.Enabled = rbHourly.Checked;
            ddlDays.Enabled = rbDaily.Checked;
            ddlWeeks.Enabled = rbWeekly.Checked;
            ddlMonths.Enabled = rbMonthly.Checked;
            ddlDate.Enabled = rbMonthly.Checked;
            if (rbNever.Checked)
            {
                pnlScheduler.Style["display"] = "none";
            }
            else
            {
                pnlScheduler.Style["display"] = "inline";
            }
            // Monthly uses its own year, month and date row instead of the calendar row; the two
            // rows are never shown together.
            if (rbMonthly.Checked)
            {
                trMonthlyScheduler.Style["display"] = "inline";
                trDailyScheduler.Style["display"] = "none";
            }
            else
            {
                trMonthlyScheduler.Style["display"] = "none";
                trDailyScheduler.Style["display"] = "inline";
            }
        }

        /// <summary>
        /// Builds a client-side script that mirrors SetupControlVisibility's enabled states; the
        /// UCSS_ variables must exist on the page before this script runs.
        /// </summary>
        public string JavaScript_PaintControls()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("var mRadioButtonHourly = document.getElementById('" + rbHourly.ClientID + "');");
            sb.Append("if (UCSS_ddlHours) UCSS_ddlHours.disabled = !mRadioButtonHourly.checked;");

            sb.Append("var mRadioButtonDaily = document.getElementById('" + rbDaily.ClientID + "');");
            sb.Append("if (UCSS_ddlDays) UCSS_ddlDays.disabled = !mRadioButtonDaily.checked;");

            sb.Append("var mRadioButtonWeekly = document.getElementById('" + rbWeekly.ClientID + "');");
            sb.Append("if (UCSS_ddlWeeks) UCSS_ddlWeeks.disabled = !mRadioButtonWeekly.checked;");

            sb.Append("var mRadioButtonMonthly = document.getElementById('" + rbMonthly.ClientID + "');");
            sb.Append("if (UCSS_ddlMonths) UCSS_ddlMonths.disabled = !mRadioButtonMonthly.checked;");
            sb.Append("if (UCSS_ddlDate) UCSS_ddlDate.disabled = !mRadioButtonMonthly.checked;");

            return sb.ToString();
        }
    }
}
