namespace Obrefen.CWW
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.Scheduler;
    using MimeZo.SecurityProvider;

    /// <summary>
    ///		Summary description for ScheduleSettings.
    /// </summary>
    public class ScheduleSettings : CWWBaseControl
    {
        /// <summary>
        /// Reports is the only mode. It determines the query-string key, the event name suffix and
        /// the scheduler class name.
        /// </summary>
        public enum Modes{ Reports, }

        protected CustomValidator valInvalidSchedule;

        //Top/Basic Scheduler
        protected RadioButton rbNever;
        protected TableRow RowOnce;
        protected RadioButton rbOnce;
        protected TableRow RowOnceLine;
        protected TableRow RowHour;
        protected RadioButton rbHourly;
        protected DropDownList ddlHours;
        protected TableRow RowHourLine;
        protected RadioButton rbDaily;
        protected DropDownList ddlDays;
        protected RadioButton rbWeekly;
        protected DropDownList ddlWeeks;
        protected RadioButton rbMonthly;
        protected DropDownList ddlMonths;
        protected DropDownList ddlDate;

        //Bottom/Advanced Scheduler
        protected Panel pnlScheduler;
        protected BoundBox ctrlCalendarBox;
        protected BoundBox_Head headNextScheduled;
        protected TableRow trDailyScheduler;
        protected Calendar calNextDate;
        protected TableRow trMonthlyScheduler;
        protected DropDownList ddlNextMonth;
        protected DropDownList ddlNextYear;
        protected DropDownList ddlNextHour;
        protected StyledLabel slTimeSeparator;
        protected DropDownList ddlNextMinute;

        private Modes m_mode;
        private int m_eventID;

        private String scheduleKey;
        private SchedulerEvent m_Event = null;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            switch (m_mode)
            {
                case Modes.Reports:
                    {
                        // In Reports mode the reportID query parameter is required. If it is
                        // missing or not an integer, int.Parse throws.
                        m_eventID = int.Parse(Request.QueryString["reportID"]);
                        break;
                    }
            }

            // The custom day highlighting is only hooked up when a saved event with a real next
            // run time exists.
            if (SchedulerEvent.Exists && SchedulerEvent.NextScheduledTime != DateTime.MinValue)
            {
                calNextDate.DayRender += new DayRenderEventHandler(calNextDate_DayRender);
            }

            if (!Page.IsPostBack)
            {
                // Never is the default. LoadControlsFromSchedule overrides it when a saved
                // schedule exists.
                rbNever.Checked = true;
                SetupControlText();
                LoadControlsFromSchedule();
            }

            SetupControlVisibility();

            headNextScheduled.Text = getString("SDE_NEXT_SCHEDULED");

            this.paintControls();
        }

        private void calNextDate_DayRender(object sender, DayRenderEventArgs e)
        {
            // Highlights only the calendar cell for the saved next run, and only while that exact
            // date and time is the selected date.
            if (SchedulerEvent.NextScheduledTime == ((Calendar)sender).SelectedDate)
            {
                if (e.Day.Date.Day == SchedulerEvent.NextScheduledTime.Day)
                {
                    if (e.Day.Date.Month == SchedulerEvent.NextScheduledTime.Month)
                    {
                        e.Cell.BackColor = System.Drawing.Color.Navy;
                        e.Cell.ForeColor = System.Drawing.Color.White;
                        e.Cell.Font.Bold = true;
                    }
                }
            }
        }

        private void paintControls()
        {
            this.RowOnce.Visible = !this.ScheduleOnceHide;
            this.RowOnceLine.Visible = !this.ScheduleOnceHide;
            this.RowHour.Visible = !this.ScheduleHourHide;
            this.RowHourLine.Visible = !this.ScheduleHourHide;
        }

        public bool ScheduleOnceHide { get; set; }

        public bool ScheduleHourHide { get; set; }

        public int EventID
        {
            get
            {
                return m_eventID;
            }
            set
            {
                // Changing the id discards the cached event, so the next SchedulerEvent access
                // loads the matching one.
                if (value != this.m_eventID)
                {
                    this.m_Event = null;
                }
                m_eventID = value;

            }
        }

        private String EventName
        {
            get
            {
                // For example, event id 42 in Reports mode gives the name "42-Reporting".
                String id = m_eventID.ToString();
                switch (m_mode)
                {
                    case Modes.Reports:
                        {
                            id += "-Reporting";
                            break;
                        }
                }
                return id;
            }
        }

        /// <summary>
        /// Lazily loads the event by name and caches it. An event that does not exist yet gets its
        /// parameter and class name filled in, so a later Save creates it correctly.
        /// </summary>
        public SchedulerEvent SchedulerEvent
        {
            get
            {
                if (m_Event == null)
                {
                    m_Event = new SchedulerEvent((IGlobalSettings)GS, EventName);
                    if (!m_Event.Exists)
                    {
                        m_Event.Param = m_eventID.ToString();
                        switch (m_mode)
                        {
                            case Modes.Reports:
                                {
                                    m_Event.ClassName = "SchedReports";
                                    break;
                                }
                        }
                    }
                }

                return m_Event;
            }
        }

        public Modes Mode
        {
            get
            {
                return m_mode;
            }
            set
            {
                m_mode = value;
            }
        }

        protected void ValidateSchedule(object source, ServerValidateEventArgs args)
        {
            args.IsValid = LoadScheduleFromControls();
        }

        private void OnBoundBoxErrorPreRender(object sender, EventArgs e)
        {
            BoundBox_Head bbOut = sender as BoundBox_Head;
            if (null != bbOut)
            {
                bbOut.Text += "&nbsp;<span style=\"color: red; font-weight: bold;\">*</span>";
            }
        }

        /// <summary>
        /// Validates the controls first and saves nothing if they are invalid. "Never" maps to
        /// Undefined, which deletes the stored event instead of saving it.
        /// </summary>
        public override bool OnApply()
        {
            if (!LoadScheduleFromControls())
                    return false;
            if (SchedulerEvent.IntervalType == IntervalEnum.Undefined)
            {
                SchedulerEvent.Delete();
            }
            else
            {
                SchedulerEvent.Save();
            }

            return true;
        }
        
        /// <summary>
        /// Copies the control values into SchedulerEvent. Returns false and sets the validator
        /// message when the date cannot be built or lies in the past. "Never" returns true before
        /// any date is checked.
        /// </summary>
        private bool LoadScheduleFromControls()
        {
            IntervalEnum intervalTypeToSched = IntervalEnum.Undefined;
            long intervalToSched = 1; // so that we don't get a divide by zero exception.
            int tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute;

            if (this.rbOnce.Checked)
            {
                intervalTypeToSched = IntervalEnum.Once;
            }
            else if (this.rbHourly.Checked)
            {
                intervalTypeToSched = IntervalEnum.Hourly;
                intervalToSched = int.Parse(ddlHours.SelectedValue);
            }
            else if (this.rbDaily.Checked)
            {
                intervalTypeToSched = IntervalEnum.Daily;
                intervalToSched = int.Parse(ddlDays.SelectedValue);
            }
            else if (this.rbWeekly.Checked)
            {
                intervalTypeToSched = IntervalEnum.Weekly;
                intervalToSched = int.Parse(ddlWeeks.SelectedValue);
            }
            else if (this.rbMonthly.Checked)
            {
                intervalTypeToSched = IntervalEnum.Monthly;
                intervalToSched = int.Parse(ddlMonths.SelectedValue);
            }

            if (intervalTypeToSched == IntervalEnum.Undefined)
            {
                SchedulerEvent.IntervalType = intervalTypeToSched;
                return true;
            }

            tmpYear = -1;
            tmpMonth = -1;
            tmpDay = -1;
            tmpHour = -1;
            tmpMinute = -1;
            // Monthly schedules take the date from the year, month and day dropdowns. All other
            // types take it from the calendar. Both use the hour and minute dropdowns.
            if (intervalTypeToSched != IntervalEnum.Monthly)
            {
                tmpYear = calNextDate.SelectedDate.Year;
                tmpMonth = calNextDate.SelectedDate.Month;
                tmpDay = calNextDate.SelectedDate.Day;
                tmpHour = Int32.Parse(ddlNextHour.SelectedValue);
                tmpMinute = Int32.Parse(ddlNextMinute.SelectedValue);
            }
            else
            {
                tmpYear = Int32.Parse(ddlNextYear.SelectedValue);
                tmpMonth = Int32.Parse(ddlNextMonth.SelectedValue);
                tmpDay = Int32.Parse(ddlDate.SelectedValue);
                tmpHour = Int32.Parse(ddlNextHour.SelectedValue);
                tmpMinute = Int32.Parse(ddlNextMinute.SelectedValue);
            }

            DateTime nextDate = DateTime.MinValue;
            try
            {
                // Impossible dates, such as day 31 in a 30-day month, throw
                // ArgumentOutOfRangeException here and are reported as invalid.
                nextDate = new DateTime(tmpYear, tmpMonth, tmpDay, tmpHour, tmpMinute, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                valInvalidSchedule.ErrorMessage = genErrorText(getString("SDE_DATE_ENTERED_INVALID"));
                valInvalidSchedule.IsValid = false;
                return false;
            }

            // The check is against server local time, so a time earlier in the current hour is
            // rejected.
            if (nextDate < DateTime.Now)
            {
                valInvalidSchedule.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SCHEDULED_DATE_TIME"));
                valInvalidSchedule.IsValid = false;
                // Marks the "next scheduled" header with a red asterisk when it renders.
                headNextScheduled.PreRender += new EventHandler(this.OnBoundBoxErrorPreRender);
                return false;
            }

            SchedulerEvent.IntervalType = intervalTypeToSched;
            SchedulerEvent.Interval = intervalToSched;
            SchedulerEvent.NextScheduledTime = nextDate;

            return true;
        }

        private void SetupControlText()
        {
            // The hourly interval list runs from 1 to 23, while the start hour list runs from 0 to
            // 23.
            for (int i = 0; i <= 23; i++)
            {
                if (i > 0)
                {
                    ddlHours.Items.Add(i.ToString());
                }
                ddlNextHour.Items.Add(i.ToString());
            }

            for (int i = 1; i <= 31; i++)
            {
                ddlDays.Items.Add(i.ToString());
                ddlDate.Items.Add(i.ToString());
            }

            for (int i = 1; i <= 4; i++)
            {
                ddlWeeks.Items.Add(i.ToString());
            }

            for (int i = 1; i <= 12; i++)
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
            // Defaults to the current month. LoadControlsFromSchedule may change it afterwards.
            ddlNextMonth.SelectedValue = System.DateTime.Now.Month.ToString();

            int startYear = System.DateTime.Now.Year;
            // Only the current year and the nine years after it can be chosen.
            for (int i = 0; i < 10; i++)
            {
                ddlNextYear.Items.Add((startYear + i).ToString());
            }

            // The value is "0" so that it matches nextTime.Minute when Util.setSelected picks the
            // minute. Start times are limited to quarter hours.
            ddlNextMinute.Items.Add(new ListItem("00", "0"));
            ddlNextMinute.Items.Add("15");
            ddlNextMinute.Items.Add("30");
            ddlNextMinute.Items.Add("45");

            slTimeSeparator.Text = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
        }

        private void LoadControlsFromSchedule()
        {
            if (SchedulerEvent.Exists)
            {
                switch (SchedulerEvent.IntervalType)
                {
                    case IntervalEnum.Once:
                        rbOnce.Checked = true;
                        rbNever.Checked = false;
                        break;
                    case IntervalEnum.Hourly:
                        rbHourly.Checked = true;
                        rbNever.Checked = false;
                        Util.setSelected(SchedulerEvent.Interval, ddlHours);
                        break;
                    case IntervalEnum.Daily:
                        rbDaily.Checked = true;
                        rbNever.Checked = false;
                        Util.setSelected(SchedulerEvent.Interval, ddlDays);
                        break;
                    case IntervalEnum.Weekly:
                        rbWeekly.Checked = true;
                        rbNever.Checked = false;
                        Util.setSelected(SchedulerEvent.Interval, ddlWeeks);
                        break;
                    case IntervalEnum.Monthly:
                        rbMonthly.Checked = true;
                        rbNever.Checked = false;
                        Util.setSelected(SchedulerEvent.Interval, ddlMonths);
                        Util.setSelected(SchedulerEvent.NextScheduledTime.Day, ddlDate);
                        break;
                }
            }

            // With no saved time, the default is the next whole hour. For example, 14:37 becomes
            // 15:00.
            DateTime nextTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            nextTime = nextTime.AddHours(1);
            if (SchedulerEvent.NextScheduledTime != DateTime.MinValue)
            {
                nextTime = SchedulerEvent.NextScheduledTime;
                calNextDate.SelectedDate = SchedulerEvent.NextScheduledTime;

                calNextDate.SelectedDayStyle.BackColor = System.Drawing.Color.Navy;
            }
            // This runs after the branch above, so it always sets the date. It also covers the
            // case where there is no saved time.
            calNextDate.SelectedDate = nextTime;
            calNextDate.VisibleDate = nextTime;
            Util.setSelected(nextTime.Year, ddlNextYear);
            Util.setSelected(nextTime.Month, ddlNextMonth);
            Util.setSelected(nextTime.Hour, ddlNextHour);
            // A saved minute that is not 0, 15, 30 or 45 has no matching item in the dropdown.
            Util.setSelected(nextTime.Minute, ddlNextMinute);
        }

        /// <summary>
        /// Runs on every request. The interval dropdowns follow their radio buttons. The advanced
        /// panel is hidden for Never. The monthly and daily date rows are shown one at a time.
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

            if (!rbMonthly.Checked)
            {
                trMonthlyScheduler.Style["display"] = "none";
                trDailyScheduler.Style["display"] = "inline";
            }
            else
            {
                trMonthlyScheduler.Style["display"] = "inline";
                trDailyScheduler.Style["display"] = "none";
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // scheduleKey depends on ClientID, so InitializeComponent runs before the base Init.
            base.OnInit(e);
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            scheduleKey = this.ClientID + "_Key";
        }
        #endregion
    }
}
