using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
    public partial class uc_PlugInDataRetrieval : CWWBaseControl
    {
       #region VARIABLES_DECLARATION

        private IntervalEnum intervalType;

        #endregion

        #region METHOD_REGION

        #region EVENT_HANDLERS

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();

            // Do not want to do this on a Post Back since it will reset the values from the database 
            // and ignore the user's recent selections
            if (!this.Page.IsPostBack)
            {
                // On a full post back the lists are not rebuilt, so the user's choices restored
                // from post data are kept.
                InitializeControls();
            }

            // SDI-18850: also initialize the lists on an asynchronous post back
            if (ScriptManager.GetCurrent(this.Page) != null && ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack)
            {
                // On an asynchronous post back the lists are filled again, so they are built on
                // both a full first load and an AJAX request.
                InitializeControls();
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                // The next-date row is hidden whenever the control is visible; only the hour and
                // minute rows are shown for this schedule.
                this.trNextScheduledDate.Visible = false;
            }
        }

        #endregion

        #endregion

        #region PROPERTIES

        public DateTime ScheduleDateTime
        {
            get
            {
                // The list values are plain numbers, so the conversions succeed. An impossible day
                // such as 31 with month 2 still makes the DateTime constructor throw.
                return new DateTime(
                    Convert.ToInt32(this.selNextDateYear.SelectedValue),
                    Convert.ToInt32(this.selNextDateMonth.SelectedValue),
                    Convert.ToInt32(this.selNextDateDay.SelectedValue),
                    Convert.ToInt32(this.selSchedNextTimeHour.SelectedValue),
                    Convert.ToInt32(this.selSchedNextTimeMinute.SelectedValue),
                    0);
            }
            set
            {
                // Both DateTime.MinValue and the SQL minimum date count as "no date stored" and
                // leave the current selections unchanged.
                if (value != System.DateTime.MinValue && value != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    // The day and month lists start at 1, so the index is the value minus one.
                    this.selNextDateDay.SelectedIndex = value.Day - 1;
                    this.selNextDateMonth.SelectedIndex = value.Month - 1;
                    try
                    {
                        // The year list starts at the current year, so this index is the year
                        // offset: a value two years ahead selects index 2. A past year gives a
                        // negative index, and a year ten or more ahead is past the end of the
                        // list.
                        selNextDateYear.SelectedIndex = value.Year - DateTime.Now.Year;
                    }
                    catch (FormatException)
                    {
                        if (selNextDateYear.Items.Count > 0)
                        {
                            selNextDateYear.SelectedIndex = 0;
                        }
                    }
                    catch (ArgumentException)
                    {
                        if (selNextDateYear.Items.Count > 0)
                        {
                            selNextDateYear.SelectedIndex = 0;
                        }
                    }
                    catch (InvalidCastException)
                    {
                        if (selNextDateYear.Items.Count > 0)
                        {
                            selNextDateYear.SelectedIndex = 0;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        if (selNextDateYear.Items.Count > 0)
                        {
                            selNextDateYear.SelectedIndex = 0;
                        }
                    }
                    // Hour and minute indexes equal their values because the lists run from 0
                    // without gaps, so index 0 is "00".
                    this.selSchedNextTimeHour.SelectedIndex = value.Hour;
                    this.selSchedNextTimeMinute.SelectedIndex = value.Minute;
                }
            }
        }

        public enumUserSelection ScheduleType
        {
            get
            {
                if (chkEnablePlugInData.Checked)
                {
                    return enumUserSelection.SCHEDULE;
                }
                
                return enumUserSelection.IMMEDIATE;
            }
            set
            {
                // The hour and minute lists are enabled only while scheduling is on.
                this.chkEnablePlugInData.Checked = (value == enumUserSelection.SCHEDULE);
                if (this.chkEnablePlugInData.Checked)
                {
                    this.selSchedNextTimeHour.Enabled = true;
                    this.selSchedNextTimeMinute.Enabled = true;
                }
                else
                {
                    this.selSchedNextTimeHour.Enabled = false;
                    this.selSchedNextTimeMinute.Enabled = false;
                }
            }
        }

        public string NextScheduledDateTimeLabel
        {
            get
            {
                return this.lblNextScheduledDateTime.Text;
            }
            set
            {
                this.lblNextScheduledDateTime.Text = value;
            }
        }
        
        public bool UseIntervalDropDown
        {
            get { return selIntervalValue.Visible; }
            // The drop-down and the text box are shown one at a time, so Interval reads whichever
            // is visible.
            set { selIntervalValue.Visible = value; this.txtIntervalValue.Visible = !value; }
        } 

        public string[] IntervalDropDownValues
        {
            set
            {
                // Setting either list property replaces all existing items, and null leaves the
                // list empty.
                this.selIntervalValue.Items.Clear();
                if (value != null)
                {
                    foreach (string item in value)
                    {
                        this.selIntervalValue.Items.Add(
                                    new System.Web.UI.WebControls.ListItem(item, item.ToString()));
                    }
                }
            }
        }

        public ListItem[] IntervalDropDownValuesDays
        {
            set
            {
                this.selIntervalValue.Items.Clear();
                if (value != null)
                {
                    foreach (ListItem item in value)
                    {
                        this.selIntervalValue.Items.Add(item);
                    }
                }
            }
        }

        public bool UseIntervalTypeDropDown
        {
            get { return this.selIntervalUnits.Visible; }

            set { this.selIntervalUnits.Visible = value; this.lblIntervalUnits.Visible = !value; }
        }
        
        public string SectionTitle
        {
            get { return this.headTitle.Text; }
            set { this.headTitle.Text = value; }
        } 

        public long Interval
        {
            get
            {
                // Parse throws on an empty or non-numeric selection. An empty text box yields 0
                // instead of an exception.
                if (this.UseIntervalDropDown)
                {
                    return Int64.Parse(this.selIntervalValue.SelectedValue);
                }
                else if (!string.IsNullOrEmpty(txtIntervalValue.Text))
                {
                    return Int64.Parse(this.txtIntervalValue.Text);
                }

                return 0;

            }
            set
            {
                if (this.UseIntervalDropDown)
                {
                    // Setting SelectedValue throws if no item has this value.
                    this.selIntervalValue.SelectedValue = value.ToString();
                }
                else
                {
                    this.txtIntervalValue.Text = value.ToString();
                }
            }
        }

        public IntervalEnum IntervalType
        {
            // Only the check box decides this value: days when enabled, otherwise not set.
            // Whatever was set through the setter is ignored here.
            get
            {
                if (chkEnablePlugInData.Checked)
                {
                    return IntervalEnum.UIRET_DAYS;
                }
                
                 return IntervalEnum.NOT_SET;
            }
            set
            {
                // The drop-down is used only when it is visible and has an item whose value
                // matches the enum's integer value; otherwise the translated text goes into the
                // label.
                if (this.UseIntervalTypeDropDown && this.selIntervalUnits.Items.FindByValue(Convert.ToInt32(value).ToString()) != null)
                {
                    this.selIntervalUnits.SelectedValue = Convert.ToInt32(value).ToString();
                }
                else if (value != IntervalEnum.NOT_SET)
                {
                    this.lblIntervalUnits.Text = this.GetTranslatedIntervalEnum(value);
                }

                this.intervalType = value;

                // The value is stored in view state as an int so it survives post backs.
                this.ViewState.Add("IntervalType", (int)this.intervalType);
            }
        }

        protected string GetTranslatedIntervalEnum(IntervalEnum val)
        {
            switch (val)
            {
                case IntervalEnum.UIRET_MINUTES:
                    return (base.getString("SDE_MINUTES") as string);
                case IntervalEnum.UIRET_HOURS:
                    return (base.getString("SDE_HOURS") as string);
                case IntervalEnum.UIRET_DAYS:
                    // The resource text may hold an HTML entity, which is swapped for the literal
                    // character before display.
                    return (base.getString("SDE_DAYS") as string).Replace("&#237;", "í");
                case IntervalEnum.UIRET_WEEKS:
                    return (base.getString("SDE_WEEKS") as string);
                case IntervalEnum.UIRET_MONTHS:
                    return (base.getString("SDE_MONTHS") as string).Replace("&#234;", "ê");

            }
            // Any value without a case falls back to the enum name.
            return val.ToString();
        }

        #endregion

        #region METHODS

        protected void InitializeControls()
        {
            for (int counter = 1; counter <= 31; ++counter)
            {
                this.selNextDateDay.Items.Add(new ListItem(Convert.ToString(counter), counter.ToString()));
            }

            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JANUARY")), "1"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_FEBRUARY")), "2"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_MARCH")), "3"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_APRIL")), "4"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_MAY")), "5"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JUNE")), "6"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JULY")), "7"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_AUGUST")), "8"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_SEPTEMBER")), "9"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_OCTOBER")), "10"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_NOVEMBER")), "11"));
            this.selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_DECEMBER")), "12"));          
      
            // Ten years are listed, starting at the current one, which the ScheduleDateTime setter
            // relies on when it computes the year index.
            for (int counter = 0; counter < 10; ++counter)
            {
                DateTime tmpDate = DateTime.Now;
                tmpDate = tmpDate.AddYears(counter);
                string yr = tmpDate.Year.ToString();
                this.selNextDateYear.Items.Add(new ListItem(yr, yr));
            }
            
            for (int counter = 0; counter <= 23; ++counter)
            {
                this.selSchedNextTimeHour.Items.Add(new ListItem(string.Format("{0:d2}", counter), counter.ToString()));
            }

            for (int counter = 0; counter <= 59; ++counter)
            {
                this.selSchedNextTimeMinute.Items.Add(new ListItem(String.Format("{0:d2}", counter), counter.ToString()));
            }
        }

        private void InitializeComponent()
        {
        }

        public static DayOfWeek GetDaysOfWeek(PowerUsageDayofWeek dayOfWeekType)
        {
            switch (dayOfWeekType)
            {
                case PowerUsageDayofWeek.SUNDAY:
                    return DayOfWeek.Sunday;
                case PowerUsageDayofWeek.MONDAY:
                    return DayOfWeek.Monday;
                case PowerUsageDayofWeek.TUESDAY:
                    return DayOfWeek.Tuesday;
                case PowerUsageDayofWeek.WEDNESDAY:
                    return DayOfWeek.Wednesday;
                case PowerUsageDayofWeek.THURSDAY:
                    return DayOfWeek.Thursday;
                case PowerUsageDayofWeek.FRIDAY:
                    return DayOfWeek.Friday;
                case PowerUsageDayofWeek.SATURDAY:
                    return DayOfWeek.Saturday;
                // Unknown values map to Sunday rather than throwing.
                default:
                    return DayOfWeek.Sunday;
            }
        }
        protected void scheduledTimeChanged(object sender, EventArgs e)
        {
            DateTime dtScheduledTime = CalculateNextScheduledDatetIme();
            this.lblNextScheduledDateTime.Text = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + dtScheduledTime.ToString("MM/dd/yyyy");
        }

        public DateTime CalculateNextScheduledDatetIme()
        {
            DateTime NowTime = DateTime.Now;
            // The hour and minute come from the drop-downs, but the date is always today; the
            // year, month and day lists are ignored here, and seconds are always zero.
            DateTime ScheduledTime = new DateTime(NowTime.Year, NowTime.Month, NowTime.Day, ScheduleDateTime.Hour, ScheduleDateTime.Minute, 0);

            // A time earlier than now today moves to tomorrow. For example, at 14:30 with 09:00
            // chosen the result is tomorrow at 09:00, while 14:30 chosen gives today at 14:30
            // because the comparison is strict.
            if (NowTime.TimeOfDay > ScheduledTime.TimeOfDay)
            {
                ScheduledTime = new DateTime(NowTime.Year, NowTime.Month, NowTime.Day, ScheduleDateTime.Hour, ScheduleDateTime.Minute, 0).AddDays(1);
            }
            else
                ScheduledTime = new DateTime(NowTime.Year, NowTime.Month, NowTime.Day, ScheduleDateTime.Hour, ScheduleDateTime.Minute, 0);
            return ScheduledTime;
        }
        protected void chkEnablePlugInData_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkEnablePlugInData.Checked)
            {
                DateTime dtScheduledTime = CalculateNextScheduledDatetIme();
                this.lblNextScheduledDateTime.Text = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + dtScheduledTime.ToString("MM/dd/yyyy");

                this.selSchedNextTimeHour.Enabled = true;
                this.selSchedNextTimeMinute.Enabled = true;
            }
            else
            {
                // When scheduling is off, a separate resource string replaces the next-date text.
                this.lblNextScheduledDateTime.Text = getString("SDE_NEXT_SCHEDULED_RETRIEVAL1");
                this.selSchedNextTimeHour.Enabled = false;
                this.selSchedNextTimeMinute.Enabled = false;
            }
        }

        #endregion
    }
}
