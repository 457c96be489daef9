using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

namespace Obrefen.VELVELIN
{
    public class scheduleTask : CWW.CWWBaseControl
    {
        protected Table Table1;
        protected TextBox txt_TaskName;
        protected CustomValidator invalidTaskName;
        protected BoundBox BoundBox1;
        protected BoundBox_Head StatusPollingBoxHeader;
        protected BoundBox_Body BoundBox_Body1;
        protected Table Table2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StatusPollingPollEveryLabel;
        protected DropDownList PollEvery;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StatusPollingPollEveryUnits;
        protected CustomValidator PollEveryCustomValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StatusPollingPollForADurationOfLabel;
        protected DropDownList PollForADurationOf;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StatusPollingPollForADurationOfUnits;
        protected CustomValidator PollForADurationOfCustomValidator;
        public bool StatusPollingVisible
        {
            get
            {
                return (ViewState["StatusPollingVisible"] != null && (bool)ViewState["StatusPollingVisible"]);
            }
            set
            {
                ViewState["StatusPollingVisible"] = value;
            }
        }
        public string StatusPollingBoxHeaderText
        {
            set
            {
                StatusPollingBoxHeader.Text = value;
            }
        }

        public string StatusPollingPollEveryLabelText
        {
            set
            {
                StatusPollingPollEveryLabel.Text = value;
            }
        }

        public DropDownList StatusPollingPollEveryDropDownList
        {
            get
            {
                return PollEvery;
            }
        }
        public CustomValidator StatusPollingPollEveryCustomValidator
        {
            get
            {
                return PollEveryCustomValidator;
            }
        }
        public string StatusPollingPollEveryUnitsText
        {
            set
            {
                StatusPollingPollEveryUnits.Text = value;
            }
        }

        public string StatusPollingPollForADurationOfLabelText
        {
            set
            {
                StatusPollingPollForADurationOfLabel.Text = value;
            }
        }

        public DropDownList StatusPollingPollForADurationOfDropDownList
        {
            get
            {
                return PollForADurationOf;
            }
        }
        public CustomValidator StatusPollingPollForADurationOfCustomValidator
        {
            get
            {
                return PollForADurationOfCustomValidator;
            }
        }
        public string StatusPollingPollForADurationOfUnitsText
        {
            set
            {
                StatusPollingPollForADurationOfUnits.Text = value;
            }
        }
        protected System.Web.UI.WebControls.TableCell TableCell1;
        protected System.Web.UI.WebControls.RadioButton rbtn_UpgradeNow;
        protected System.Web.UI.WebControls.RadioButton rbtn_UpgradeLater;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_scheduleDate;
        protected System.Web.UI.WebControls.DropDownList day_dropdown;
        protected System.Web.UI.WebControls.DropDownList month_dropdown;
        protected System.Web.UI.WebControls.DropDownList year_dropdown;
        protected System.Web.UI.WebControls.CustomValidator invalidDate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_scheduleTime;
        protected System.Web.UI.WebControls.DropDownList hour_dropdown;
        protected System.Web.UI.WebControls.DropDownList minute_dropdown;
        protected System.Web.UI.WebControls.CustomValidator invalidTime;
        protected System.Web.UI.WebControls.Table Table4;

        public bool RetryEnabled
        {
            get
            {
                // Only the value "1" (the Yes item added in Page_Load) counts as enabled; any
                // other value, including an empty selection, reads as disabled.
                if (retryEnabledYesNo_dropdown.SelectedValue == "1")
                    return true;
                else
                    return false;
            }

        }
        public DropDownList NumberOfRetries
        {
            get
            {
                return this.numberOfRetries_dropdown;
            }
        }
        public DropDownList HoursBetweenRetries
        {
            get
            {
                return this.hoursBetweenRetries_dropdown;
            }
        }
        public bool RetryWindowEnabled
        {
            get
            {
                if (retryWindowEnabled_dropdown.SelectedValue == "1")
                    return true;
                else
                    return false;
            }
        }
        public DateTime RetryWindowStart
        {
            get
            {
                // The window start is always built on today's date from the selected hour and
                // minute; the hour must parse as 0-23 and the minute as 0-59, or the DateTime
                // constructor throws.
                _retryWindowStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                        Int32.Parse(windowHourStart_dropdown.SelectedValue), Int32.Parse(windowMinuteStart_dropdown.SelectedValue), 0);

                return _retryWindowStart;
            }
            // The setter discards the value, so the window can only be set through the dropdowns.
            set
            {
            }
        }
        public DateTime RetryWindowEnd
        {
            get
            {
                _retryWindowEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                       Int32.Parse(windowHourEnd_dropdown.SelectedValue), Int32.Parse(windowMinuteEnd_dropdown.SelectedValue), 0);

                // RetryWindowEnd compares against the cached _retryWindowStart, so
                // RetryWindowStart must be read first; if it was never read, the field is
                // DateTime.MinValue and the end is never moved to the next day.
                lessThanStart = DateTime.Compare(_retryWindowEnd, _retryWindowStart);
                // An end earlier than the start means the window crosses midnight: start 22:00 and
                // end 08:00 give an end of 08:00 tomorrow, a ten-hour window.
                if (lessThanStart < 0)
                {
                    _retryWindowEnd = _retryWindowEnd.AddDays(1);
                }


                return _retryWindowEnd;
            }
            set
            {
            }
        }
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_RetryEnabled;
        protected System.Web.UI.WebControls.DropDownList retryEnabledYesNo_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_NumberOfRetries;
        protected System.Web.UI.WebControls.DropDownList numberOfRetries_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_HoursBetweenRetries;
        protected System.Web.UI.WebControls.DropDownList hoursBetweenRetries_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_RetryWindowEnabled;
        protected System.Web.UI.WebControls.DropDownList retryWindowEnabled_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_RetryWindowStart;
        protected System.Web.UI.WebControls.DropDownList windowHourStart_dropdown;
        protected System.Web.UI.WebControls.DropDownList windowMinuteStart_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_RetryWindowEnd;
        protected System.Web.UI.WebControls.DropDownList windowHourEnd_dropdown;
        protected System.Web.UI.WebControls.DropDownList windowMinuteEnd_dropdown;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_RetryNote;


        /// <summary>
        /// show select task name components
        /// </summary>
        public bool SelectTaskNameVisible
        {
            set
            {
                ViewState["SelectTaskNameVisible"] = value;
            }
            get
            {
                // With nothing in view state the name field counts as visible, so isValid checks
                // the task name unless a page turns it off.
                if (ViewState["SelectTaskNameVisible"] == null)
                    return true;
                else
                    return (bool)ViewState["SelectTaskNameVisible"];
            }
        }

        public string PerformNowText
        {
            set
            {
                ViewState["PerformNowText"] = value;
            }
            get
            {
                // The default is a resource key, not display text.
                if (ViewState["PerformNowText"] == null)
                    return "SDE_UPGRADE_NOW";
                else
                    return (string)ViewState["PerformNowText"];
            }
        }

        public string PerformLaterText
        {
            set
            {
                ViewState["PerformLaterText"] = value;
            }
            get
            {
                if (ViewState["PerformLaterText"] == null)
                    return "SDE_UPGRADE_LATER";
                else
                    return (string)ViewState["PerformLaterText"];
            }
        }

        public string TaskName
        {
            get
            {
                return txt_TaskName.Text;
            }
            set
            {
                txt_TaskName.Text = value;
            }
        }
        public bool PerformNow
        {
            get
            {
                return rbtn_UpgradeNow.Checked;
            }
            set
            {

                if (value)
                {
                    rbtn_UpgradeNow.Checked = true;
                }
                else
                {
                    rbtn_UpgradeLater.Checked = true;
                }
            }
        }

        /// <summary>
        /// This setter leaves the radio buttons and the date and time labels untouched, and a later
        /// isPerformLaterChecked call overrides what it sets.
        /// </summary>
        public bool Enabled
        {
            set
            {
                day_dropdown.Enabled = value;
                minute_dropdown.Enabled = value;
                month_dropdown.Enabled = value;
                year_dropdown.Enabled = value;
                hour_dropdown.Enabled = value;
            }
        }


        private DateTime _nextSchedTime;
        private DateTime _retryWindowStart;
        private DateTime _retryWindowEnd;

        private int lessThanStart;


        private string m_event;
        public string Event
        {
            get
            {
                return m_event;
            }
            set
            {
                m_event = value;
            }
        }

        public scheduleTask()
        {
            Init += new EventHandler(Page_Init);
        }
        /// <summary>
        /// Checks run in order and return on the first task-name failure, so a date error is
        /// reported only once the name is accepted.
        /// </summary>
        public bool isValid()
        {
            bool v_Valid = true;
            if (SelectTaskNameVisible == true)
            {
                // The Length test runs first, so a null TaskName throws here before the null
                // comparison is reached.
                if ((TaskName.Length == 0) || (TaskName == "") || (TaskName == null))
                {
                    v_Valid = false;
                    invalidTaskName.IsValid = false;
                    invalidTaskName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER_TASK_NAME"));
                    return v_Valid;
                }

                PrinterUpgradeTaskDB driverdb = new PrinterUpgradeTaskDB(Dsn);
                // The name must be unique: any id of zero or more means a task already uses it.
                int taskId = driverdb.getTaskIdByTaskName(TaskName);
                if (taskId >= 0)
                {
                    v_Valid = false;
                    invalidTaskName.IsValid = false;
                    invalidTaskName.ErrorMessage = genErrorText(String.Format(LangObject.getString(LangID, "SDE_ALREADY_TASK_NAMED1"), TaskName));
                    return v_Valid;
                }
            }
            // A "now" task skips date validation entirely.
            if (rbtn_UpgradeLater.Checked == true)
            {
                try
                {
                    // Invalid combinations such as 31 February throw ArgumentException from the
                    // DateTime constructor, and an unparsable value throws FormatException or
                    // OverflowException; all three are reported the same way on both validators.
                    _nextSchedTime = new DateTime(Int32.Parse(year_dropdown.SelectedItem.Value),
                        Int32.Parse(month_dropdown.SelectedItem.Value), Int32.Parse(day_dropdown.SelectedItem.Value),
                        Int32.Parse(hour_dropdown.SelectedItem.Value), Int32.Parse(minute_dropdown.SelectedItem.Value), 0);
                }
                catch (ArgumentException)
                {
                    v_Valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"));
                }
                catch (FormatException)
                {
                    v_Valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"));
                }
                catch (OverflowException)
                {
                    v_Valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"));
                }
                // A valid date that is already past, even by a minute, is rejected as well.
                if ((v_Valid == true) && (_nextSchedTime.CompareTo(DateTime.Now) < 0))
                {
                    v_Valid = false;
                    invalidTime.IsValid = false;
                    invalidDate.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME"));
                }
            }
            return v_Valid;
        }
        public DateTime nextSchedTime
        {
            get
            {
                // On a bad date the getter returns whatever _nextSchedTime last held, such as the
                // value from isValid or getScheduleForEvent, rather than throwing.
                try
                {
                    _nextSchedTime = new DateTime(Int32.Parse(year_dropdown.SelectedItem.Value),
                        Int32.Parse(month_dropdown.SelectedItem.Value), Int32.Parse(day_dropdown.SelectedItem.Value),
                        Int32.Parse(hour_dropdown.SelectedItem.Value), Int32.Parse(minute_dropdown.SelectedItem.Value), 0);
                }
                catch (ArgumentException)
                {
                    return _nextSchedTime;
                }
                catch (FormatException)
                {
                    return _nextSchedTime;
                }
                catch (OverflowException)
                {
                    return _nextSchedTime;
                }
                return _nextSchedTime;
            }
            set
            {
                // The year list holds only this year and next, so any later year selects next year
                // and any earlier year selects this year.
                year_dropdown.SelectedIndex = ((value.Year - DateTime.Now.Year) < 1) ? 0 : 1;
                // Month and day indices are one less than the value because those lists start at
                // 1; hour and minute lists start at 0, so their indices equal the value.
                month_dropdown.SelectedIndex = value.Month - 1;
                day_dropdown.SelectedIndex = value.Day - 1;
                hour_dropdown.SelectedIndex = value.Hour;
                minute_dropdown.SelectedIndex = value.Minute;
            }
        }

        protected void scheduled_find_checkbox_checkedchanged(Object sender, EventArgs e)
        {
            isPerformLaterChecked();
        }

        protected void retry_enabled_changed(Object sender, EventArgs e)
        {
            isRetryEnabledNo();
        }

        protected void retry_window_enabled_changed(Object sender, EventArgs e)
        {
            isRetryWindowEnabledYes();
        }

        public void getScheduleForEvent()
        {
            BradaVia schedMgr = getScheduler();
            if (schedMgr != null)
            {
                IntervalEnum interval = 0;
                long add = 0;

                // The default passed to the scheduler is the start of the next full hour: at 14:37
                // it is 15:00.
                _nextSchedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                _nextSchedTime = _nextSchedTime.AddHours(1);
                schedMgr.GetScheduleForEvent(m_event, ref interval, ref add, ref _nextSchedTime);

                // A stored schedule already in the past is replaced by the next full hour, so the
                // form never opens on a time that isValid would reject.
                if (_nextSchedTime.CompareTo(DateTime.Now) < 0)
                {
                    // Goes through the property setter so the dropdowns show the time; the setter
                    // does not update _nextSchedTime.
                    nextSchedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    nextSchedTime = nextSchedTime.AddHours(1);
                }
                else
                    nextSchedTime = _nextSchedTime;

            }
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The lists are filled only on the first request and then rely on view state; filling
            // them on postbacks would duplicate every item.
            if (!IsPostBack)
            {
                //day
                int i = 0;
                for (i = 1; i <= 31; i++)
                {
                    day_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }

                //month
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

                //year
                DateTime now = DateTime.Now;
                // Only two years are offered, which nextSchedTime's setter depends on.
                String nextYear = now.AddYears(1).Year.ToString();
                year_dropdown.Items.Add(new ListItem(now.Year.ToString(), now.Year.ToString()));
                year_dropdown.Items.Add(new ListItem(nextYear, nextYear));

                //hour
                for (i = 0; i <= 23; i++)
                {
                    hour_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }
                //minute
                for (i = 0; i <= 59; i++)
                {
                    minute_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }

                // Retry enabled
                retryEnabledYesNo_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_YES"), "1"));
                retryEnabledYesNo_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO"), "0"));

                // num retries
                for (i = 1; i <= 5; i++)
                {
                    numberOfRetries_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));

                }
                // Index 1 is the item "2", so two retries is the default.
                numberOfRetries_dropdown.SelectedIndex = 1;

                // hours between
                for (i = 0; i <= 24; i++)
                {
                    hoursBetweenRetries_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));

                }

                // Retry window enabled
                retryWindowEnabled_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_YES"), "1"));
                retryWindowEnabled_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NO"), "0"));

                // window start hours
                for (i = 0; i < 24; i++)
                {
                    windowHourStart_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }
                // The default window runs from 22:00 to 08:00, crossing midnight.
                windowHourStart_dropdown.SelectedIndex = 22;
                //window start minutes
                for (i = 0; i < 60; i++)
                {
                    windowMinuteStart_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }


                // window end hours
                for (i = 0; i < 24; i++)
                {
                    windowHourEnd_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }
                windowHourEnd_dropdown.SelectedIndex = 8;
                // window end minutes
                for (i = 0; i < 60; i++)
                {
                    windowMinuteEnd_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
                }


                // These run after every list is filled, because they read selections from the
                // retry dropdowns.
                isPerformLaterChecked();
                isRetryEnabledNo();
                isRetryWindowEnabledYes();
                // Runs last so the loaded schedule overwrites the blank date and time selections.
                getScheduleForEvent();
            }


        }

        private void isPerformLaterChecked()
        {
            bool performLaterChecked = this.rbtn_UpgradeLater.Checked;

            day_dropdown.Enabled = performLaterChecked;
            month_dropdown.Enabled = performLaterChecked;
            year_dropdown.Enabled = performLaterChecked;
            hour_dropdown.Enabled = performLaterChecked;
            minute_dropdown.Enabled = performLaterChecked;
            lbl_scheduleDate.Enabled = performLaterChecked;
            lbl_scheduleTime.Enabled = performLaterChecked;

        }
        private void isRetryEnabledNo()
        {
            if (this.retryEnabledYesNo_dropdown.SelectedValue.ToString() == "1")

            {
                this.numberOfRetries_dropdown.Enabled = true;
                this.hoursBetweenRetries_dropdown.Enabled = true;
                this.retryWindowEnabled_dropdown.Enabled = true;
            }
            else
            {
                this.numberOfRetries_dropdown.Enabled = false;
                this.hoursBetweenRetries_dropdown.Enabled = false;
                this.retryWindowEnabled_dropdown.Enabled = false;
            }

            // The window fields depend on the retry-window dropdown's Enabled state, so they must
            // be refreshed whenever that changes.
            this.isRetryWindowEnabledYes();

        }

        private void isRetryWindowEnabledYes()
        {

            // Index 0 is the Yes item; the window stays disabled when retries are off, whatever
            // Yes/No shows.
            if (retryWindowEnabled_dropdown.SelectedIndex == 0 && retryWindowEnabled_dropdown.Enabled == true)
            {
                this.windowHourStart_dropdown.Enabled = true;
                this.windowMinuteStart_dropdown.Enabled = true;
                this.windowHourEnd_dropdown.Enabled = true;
                this.windowMinuteEnd_dropdown.Enabled = true;
            }
            else
            {
                this.windowHourStart_dropdown.Enabled = false;
                this.windowMinuteStart_dropdown.Enabled = false;
                this.windowHourEnd_dropdown.Enabled = false;
                this.windowMinuteEnd_dropdown.Enabled = false;
            }


        }
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code


        private void InitializeComponent()
        {

        }


        #endregion


    }
}
