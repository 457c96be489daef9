using System;
using System.Data.SqlTypes;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.Scheduler;
using Obrefen.Gardetra.WidgetsServerControls;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    /// <summary>
    /// Web Forms user control for a weekly power-usage collection schedule; the Interval value
    /// doubles as the weekday when the next run date is computed.
    /// </summary>
    public class uc_PowerUsageSchedulerEvent : CWWBaseControl
    {
        protected ScriptManager ScriptManager2;
        protected HtmlInputHidden hidPowerUsageStatisticsShowParent;
        protected UpdatePanel UpdatePanel;
        protected BoundBox boxMain;
        protected BoundBox_Head headTitle;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected TableRow trUseParent;
        protected RadioButton radSchedUseParent;
        protected StyledLabel StyledLabel2;
        protected TableRow trUseSystemDefault;
        protected RadioButton radSchedUseSystemDefault;
        protected StyledLabel StyledLabel1;
        protected TableRow enablePowerUsageRow;
        protected CheckBox chkEnablePowerUsage;
        protected StyledLabel lblEnablePowerUsage;
        protected StyledLabel lblInterval;
        protected HtmlGenericControl IntervalSection;
        protected DropDownList selIntervalValue;
        protected TextBox txtIntervalValue;
        protected CustomValidator valIntervalValue;
        protected HtmlInputHidden hidIntervalValue;
        protected DropDownList selIntervalUnits;
        protected HtmlInputHidden hidIntervalUnits;
        protected StyledLabel lblIntervalUnits;
        protected TableRow trNextScheduledDate;
        protected StyledLabel lblScheduledDate;
        protected DropDownList selNextDateDay;
        protected HtmlInputHidden hidNextDateDay;
        protected DropDownList selNextDateMonth;
        protected HtmlInputHidden hidNextDateMonth;
        protected DropDownList selNextDateYear;
        protected HtmlInputHidden hidNextDateYear;
        protected CustomValidator valNextDate;
        protected TableRow trNextScheduledTime;
        protected StyledLabel lblScheduledTime;
        protected DropDownList selSchedNextTimeHour;
        protected HtmlInputHidden hidSchedNextTimeHour;
        protected DropDownList selSchedNextTimeMinute;
        protected HtmlInputHidden hidNextTimeMinute;
        protected CustomValidator valNextSchedTime;
        protected TableRow trNextScheduleLbl;
        protected StyledLabel lblNextScheduledDateTime;
        protected PlaceHolder additionalContentPlaceholder;
        protected BoundBox_Foot footNote;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteLabel;

        private int m_iFootNoteNumber = 2;
        private string m_eventID;
        private bool minutesEnabled = true;
        private bool hoursEnabled = true;
        private bool daysEnabled = true;
        private bool weeksEnabled = true;
        private bool monthsEnabled = true;
        private IntervalEnum intervalType;
        public int FootNoteNumber { get => m_iFootNoteNumber; set => m_iFootNoteNumber = value; }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
            // Lists are filled once on the first request and refilled on every partial postback.
            if (!Page.IsPostBack)
            {
                InitializeControls();
            }

            // The second fill also runs on an async postback that is not the first request, so a
            // list not cleared between requests would gain duplicate items.
            if (ScriptManager.GetCurrent(Page) != null && ScriptManager.GetCurrent(Page).IsInAsyncPostBack)
            {
                InitializeControls();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Visible && !this.IsPostBack)
            {
                // Startup script: {0} becomes the ClientID so several instances get distinct
                // function names, and {1} tells the client function whether to disable the
                // schedule inputs.
                string js = "<script language=\"javascript\"> \r\n\t\t\t\t\t\r\n\t\t\t\tfunction setupEnableDisableRadioButtons_{0}() \r\n\t\t\t\t{\r\n\t\t\t\t\tuc_powerusage_scheduler_disableRadEvery_{0}({1});\r\n\t\t\t\t}\r\n        \r\n\t\t\t\tAddFunctionToDocumentOnLoad(setupEnableDisableRadioButtons_{0});\r\n\t\t\t\t</script>";
                js = js.Replace("{0}", this.ClientID);
                // An unchecked enable box passes true, which disables the client-side inputs.
                if (chkEnablePowerUsage.Checked == true)
                {
                    js = js.Replace("{1}", "false");
                }
                else
                {
                    js = js.Replace("{1}", "true");
                }

                // The key includes the ClientID so each control instance registers its own script
                // once.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "onstartstatus" + this.ClientID, js);
            }
        }

        public bool Enabled
        {
            get
            {
                return boxMain.Enabled;
            }
            set
            {
                boxMain.Enabled = value;
            }
        }

        public DateTime ScheduleDateTime
        {
            get
            {
                // Throws when the chosen day does not exist in the chosen month, for example 31 in
                // April; ValidNextTime catches this and reports it as an invalid date.
                return new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue), Convert.ToInt32(selNextDateMonth.SelectedValue), Convert.ToInt32(selNextDateDay.SelectedValue), Convert.ToInt32(selSchedNextTimeHour.SelectedValue), Convert.ToInt32(selSchedNextTimeMinute.SelectedValue), 0);
            }
            set
            {
                // Both sentinel minimum dates mean "no date set" and leave the drop-downs as they
                // are.
                if (value == DateTime.MinValue || value == SqlDateTime.MinValue.Value)
                {
                    return;
                }

                // Index arithmetic relies on InitializeControls filling days 1..31, months 1..12
                // and hours/minutes from 0, so index = value - 1 for day and month and index =
                // value for hour and minute.
                selNextDateDay.SelectedIndex = value.Day - 1;
                selNextDateMonth.SelectedIndex = value.Month - 1;
                try
                {
                    // The year list starts at the current year and holds ten entries, so a year
                    // outside that range gives an index the list cannot select; the catch blocks
                    // below then fall back to the first year.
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

                selSchedNextTimeHour.SelectedIndex = value.Hour;
                selSchedNextTimeMinute.SelectedIndex = value.Minute;
            }
        }

        public BoundBox BoundBox
        {
            get { return boxMain; }
        }

        public BoxSurroundType BoundBoxType
        {
            get
            {
                return boxMain.BoxType;
            }
            set
            {
                boxMain.BoxType = value;
            }
        }

        public CollapseType BoundBoxCollapseType
        {
            get
            {
                return boxMain.Type;
            }
            set
            {
                boxMain.Type = value;
            }
        }

        public string BoundBoxHeadingText
        {
            get
            {
                return ((WidgetWithSkin_Text)this.headTitle).Text;
            }
            set
            {
                // An empty heading hides the title element instead of rendering an empty one.
                if (string.IsNullOrEmpty(value))
                {
                    ((WidgetWithSkin_Text)this.headTitle).Text = "";
                    this.headTitle.Visible = false;
                    return;
                }
                ((WidgetWithSkin_Text)this.headTitle).Text = value;
                this.headTitle.Visible = true;
            }
        }

        public PlaceHolder AdditionalContentPlaceholder
        {
            get { return this.additionalContentPlaceholder; }
        }

        public string EventID { get => m_eventID; set => m_eventID = value; }

        public string SectionTitle
        {
            get
            {
                return ((WidgetWithSkin_Text)this.headTitle).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.headTitle).Text = value;
            }
        }

        public string FootNote
        {
            get
            {
                return ((WidgetWithSkin_Text)this.noteLabel).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.noteLabel).Text = value;
                // The footnote area shows only when there is text.
                this.footNote.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public enumUserSelection ScheduleType
        {
            get
            {
                // Order matters: the two radio choices take precedence over the enable box, and if
                // nothing is selected the result is disable.
                if (radSchedUseParent.Checked == true)
                {
                    return enumUserSelection.scheduleParent;
                }
                else if (radSchedUseSystemDefault.Checked == true)
                {
                    return enumUserSelection.scheduleDefault;
                }
                else if (chkEnablePowerUsage.Checked == true)
                {
                    return enumUserSelection.scheduleCustom;
                }
                else
                {
                    return enumUserSelection.scheduleDisable;
                }
            }
            set
            {
                radSchedUseParent.Checked = value == enumUserSelection.scheduleParent;
                radSchedUseSystemDefault.Checked = value == enumUserSelection.scheduleDefault;
                chkEnablePowerUsage.Checked = value == enumUserSelection.scheduleCustom;
                // Every choice other than custom greys out the interval and time inputs.
                DisableUIElements((value != enumUserSelection.scheduleCustom));
            }
        }

        public string ScheduledDateLabel
        {
            get
            {
                return ((WidgetWithSkin_Text)this.lblScheduledDate).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.lblScheduledDate).Text = value;
            }
        }

        public string ScheduledTimeLabel
        {
            get
            {
                return ((WidgetWithSkin_Text)this.lblScheduledTime).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.lblScheduledTime).Text = value;
            }
        }

        public string NextScheduledDateTimeLabel
        {
            get
            {
                return ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text = value;
            }
        }

        public string IntervalLabel
        {
            get
            {
                return ((WidgetWithSkin_Text)this.lblInterval).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.lblInterval).Text = value;
            }
        }

        public bool IntervalVisible
        {
            get
            {
                return IntervalSection.Visible;
            }
            set
            {
                IntervalSection.Visible = value;
            }
        }

        public bool UseIntervalDropDown
        {
            get
            {
                return selIntervalValue.Visible;
            }
            set
            {
                selIntervalValue.Visible = value;
                // The drop-down and the free-text box are mutually exclusive, so Interval reads
                // from whichever one is visible.
                txtIntervalValue.Visible = !value;
            }
        }

        public string[] IntervalDropDownValues
        {
            set
            {
                selIntervalValue.Items.Clear();
                if (value != null)
                {
                    foreach (string s in value)
                    {
                        // The display text and value are the same string.
                        selIntervalValue.Items.Add(new ListItem(s, s.ToString()));
                    }
                }
            }
        }

        public bool UseIntervalTypeDropDown
        {
            get
            {
                return selIntervalUnits.Visible;
            }
            set
            {
                selIntervalUnits.Visible = value;
                lblIntervalUnits.Visible = !value;
            }
        }

        public string IntervalTypeLabel
        {
            get
            {
                return ((WidgetWithSkin_Text)this.lblIntervalUnits).Text;
            }
            set
            {
                ((WidgetWithSkin_Text)this.lblIntervalUnits).Text = value;
            }
        }

        public bool MinutesEnabled
        {
            get
            {
                return minutesEnabled;
            }
            set
            {
                minutesEnabled = value;
            }
        }

        public bool HoursEnabled
        {
            get
            {
                return hoursEnabled;
            }
            set
            {
                hoursEnabled = value;
            }
        }

        public bool DaysEnabled
        {
            get
            {
                return daysEnabled;
            }
            set
            {
                daysEnabled = value;
            }
        }

        public bool WeeksEnabled
        {
            get
            {
                return weeksEnabled;
            }
            set
            {
                weeksEnabled = value;
            }
        }

        public bool MonthsEnabled
        {
            get
            {
                return monthsEnabled;
            }
            set
            {
                monthsEnabled = value;
            }
        }

        public int IntervalMaxLength
        {
            set
            {
                txtIntervalValue.MaxLength = value;
            }
        }

        public bool NextScheduledDateVisible { set => trNextScheduledDate.Visible = value; }

        public bool NextScheduledTimeVisible { set => trNextScheduledTime.Visible = value; }

        public bool UseParentVisible { set => trUseParent.Visible = value; }

        public bool UseSystemDefaultVisible { set => trUseSystemDefault.Visible = value; }

        public int Width { set => boxMain.Width = value; }

        public long Interval
        {
            get
            {
                if (UseIntervalDropDown == true)
                {
                    return long.Parse(selIntervalValue.SelectedValue);
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtIntervalValue.Text))
                    {
                        // long.Parse throws on non-numeric text; ValidIntervalValue relies on this
                        // to flag bad input. Empty text counts as 0.
                        return long.Parse(txtIntervalValue.Text);
                    }
                    return 0;
                }
            }
            set
            {
                if (UseIntervalDropDown == true)
                {
                    selIntervalValue.SelectedValue = value.ToString();
                }
                else
                {
                    txtIntervalValue.Text = value.ToString();
                }
            }
        }

        public IntervalEnum IntervalType
        {
            get
            {
                // The getter ignores the units drop-down and the stored ViewState value: a checked
                // box always means weekly, otherwise Once.
                if (chkEnablePowerUsage.Checked == true)
                {
                    return IntervalEnum.Weeks;
                }
                else
                {
                    return IntervalEnum.Once;
                }
            }
            set
            {
                if ((UseIntervalTypeDropDown == true))
                {
                    // When the units drop-down holds a matching value it is selected and the
                    // method returns early, so the label, field and ViewState are not updated in
                    // that case.
                    if (selIntervalUnits.Items.FindByValue(Convert.ToInt32(value).ToString()) != null)
                    {
                        selIntervalUnits.SelectedValue = Convert.ToInt32(value).ToString();
                        return;
                    }
                }

                // For Once the units label keeps its current text.
                if (value != IntervalEnum.Once)
                {
                    ((WidgetWithSkin_Text)lblIntervalUnits).Text = this.GetTranslatedIntervalEnum(value);
                }

                intervalType = value;
                // The interval type is kept in ViewState under "IntervalType" as its integer
                // value.
                this.ViewState.Add("IntervalType", (int)intervalType);
            }
        }

        public string JavaScript_SetDisabled
        {
            get
            {
                return boxMain.JavaScript_setDisabled();
            }
        }

        public string JavaScript_SetEnabled
        {
            get
            {
                // Re-enabling also runs the client form initializer so dependent fields are
                // refreshed.
                return string.Format("{0};{1}", boxMain.JavaScript_setEnabled(), "uc_scheduler_FormInit();");
            }
        }

        public string Javascript_OnScheduleTypeChange()
        {
            return ("uc_powerusage_scheduler_FormInit();");
        }

        protected string GetTranslatedIntervalEnum(IntervalEnum val)
        {
            string translation;

            switch (val)
            {
                case IntervalEnum.Minutes:
                    translation = this.getString("SDE_MINUTES");
                    break;

                case IntervalEnum.Hours:
                    translation = this.getString("SDE_HOURS");
                    break;

                case IntervalEnum.Days:
                    // These translations may contain HTML character references; they are replaced
                    // with the literal characters because the text is used as plain text.
                    translation = this.getString("SDE_DAYS").Replace("&#237;", "í");
                    break;

                case IntervalEnum.Weeks:
                    translation = this.getString("SDE_WEEKS");
                    break;

                case IntervalEnum.Months:
                    translation = this.getString("SDE_MONTHS").Replace("&#234;", "ê");
                    break;

                default:
                    return val.ToString();
            }

            return translation;
        }

        protected void InitializeControls()
        {
            // Only the enabled units are offered, so the enable flags must be set before Page_Init
            // fills the list.
            if (minutesEnabled == true)
            {
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.Minutes), Convert.ToInt32(IntervalEnum.Minutes).ToString()));
            }

            if (hoursEnabled == true)
            {
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.Hours), Convert.ToInt32(IntervalEnum.Hours).ToString()));
            }

            if (daysEnabled == true)
            {
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.Days), Convert.ToInt32(IntervalEnum.Days).ToString()));
            }

            if (weeksEnabled == true)
            {
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.Weeks), Convert.ToInt32(IntervalEnum.Weeks).ToString()));
            }

            if (monthsEnabled == true)
            {
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.Months), Convert.ToInt32(IntervalEnum.Months).ToString()));
            }
            for (int iCounter = 1; iCounter <= 31; iCounter++)
            {
                selNextDateDay.Items.Add(new ListItem(iCounter.ToString(), iCounter.ToString()));
            }

            // Month names are HTML-decoded because ListItem text is encoded again when rendered.
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_JANUARY")), "1"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_FEBRUARY")), "2"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_MARCH")), "3"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_APRIL")), "4"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_MAY")), "5"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_JUNE")), "6"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_JULY")), "7"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_AUGUST")), "8"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_SEPTEMBER")), "9"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_OCTOBER")), "10"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_NOVEMBER")), "11"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(this.getString("SDE_DECEMBER")), "12"));
            string year;
            // Ten years starting with the current year; ScheduleDateTime's setter turns years into
            // indexes from this same start.
            for (int iCounter = 0; iCounter < 10; iCounter++)
            {
                DateTime dtNow = DateTime.Now;
                dtNow = dtNow.AddYears(iCounter);
                year = dtNow.Year.ToString();
                selNextDateYear.Items.Add(new ListItem(year, year));
            }

            for (int iCounter = 0; iCounter <= 23; iCounter++)
            {
                selSchedNextTimeHour.Items.Add(new ListItem(string.Format("{0:d2}", iCounter), iCounter.ToString()));
            }

            for (int iCounter = 0; iCounter <= 59; iCounter++)
            {
                selSchedNextTimeMinute.Items.Add(new ListItem(string.Format("{0:d2}", iCounter), iCounter.ToString()));
            }
        }

        public void UpdateUIFromSchedulerEvent(SchedulerEvent sched)
        {
            // An event counts as scheduled only when it is not disabled and its interval type is
            // not Once.
            bool isScheduled = (sched.Disabled == false && sched.IntervalType != IntervalEnum.Once);
            radSchedUseParent.Checked = !isScheduled;
            radSchedUseSystemDefault.Checked = !isScheduled;
            chkEnablePowerUsage.Checked = isScheduled;
            Interval = sched.Interval;
            IntervalType = sched.IntervalType;
            // A next run time already in the past is replaced by the default of the next whole
            // hour, so the form does not show a stale time.
            if (sched.NextScheduledTime < System.DateTime.Now)
            {
                ScheduleDateTime = uc_PowerUsageSchedulerEvent.CreateDefaultDateTime();
            }
            else
            {
                ScheduleDateTime = sched.NextScheduledTime;
            }
        }

        public void SetRadioButtons(bool isScheduled)
        {
            radSchedUseParent.Checked = !isScheduled;
            radSchedUseSystemDefault.Checked = !isScheduled;
            chkEnablePowerUsage.Checked = isScheduled;
        }

        public static DateTime CreateDefaultDateTime()
        {
            // Rounds up to the start of the next hour: at 14:37 this gives 15:00 on the same day,
            // and at 23:20 it gives 00:00 the next day.
            DateTime dt = DateTime.Now + new TimeSpan(1, 0, 0);
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
        }

        public void UpdateSchedulerEventFromUI(ref SchedulerEvent sched)
        {
            if (chkEnablePowerUsage.Checked == true)
            {
                // This first value is overwritten on both branches below.
                sched.IntervalType = IntervalEnum.Weeks;
                if (UseIntervalTypeDropDown == true)
                {
                    sched.IntervalType = this.IntervalType;
                }
                else
                {
                    sched.IntervalType = IntervalEnum.Weeks;
                }

                sched.Interval = this.Interval;
                // A disabled event gets DateTime.MinValue as its next run time, which the
                // ScheduleDateTime setter treats as unset.
                if (sched.Disabled == false)
                {
                    sched.NextScheduledTime = this.ScheduleDateTime;
                }
                else
                {
                    sched.NextScheduledTime = DateTime.MinValue;
                }
            }
            else
            {
                sched.IntervalType = IntervalEnum.Once;
            }
        }

        private void DisableUIElements(bool boolDisable)
        {
            txtIntervalValue.Enabled = !boolDisable;
            selIntervalValue.Enabled = !boolDisable;
            selIntervalUnits.Enabled = !boolDisable;
            selSchedNextTimeHour.Enabled = !boolDisable;
            selSchedNextTimeMinute.Enabled = !boolDisable;
        }

        /// <summary>
        /// Server-side check for the interval: it applies only when the schedule is enabled,
        /// unparsable text gets its own message, and negative values fail while zero passes.
        /// </summary>
        public void ValidIntervalValue(object source, ServerValidateEventArgs args)
        {
            try
            {
                if (chkEnablePowerUsage.Checked == true)
                {
                    try
                    {
                        long lngInterval = this.Interval;
                    }
                    catch
                    {
                        this.valIntervalValue.ErrorMessage = genErrorText(this.getString("SDE_INTERVAL_MUST_BE1"), IconType.information);
                        this.valIntervalValue.IsValid = false;
                        this.valIntervalValue.Visible = true;
                        args.IsValid = false;
                        return;
                    }
                    // Interval is parsed again here; the inner try above already proved the parse
                    // succeeds.
                    if (this.Interval < 0)
                    {
                        valIntervalValue.ErrorMessage = genErrorText(this.getString("SDE_INTERVAL_MUST_BE"), IconType.information);
                        this.valIntervalValue.IsValid = false;
                        args.IsValid = false;
                    }
                }
            }
            catch (Exception)
            {
                valIntervalValue.ErrorMessage = genErrorText(this.getString("SDE_INTERVAL"), IconType.information);
                this.valIntervalValue.IsValid = false;
                args.IsValid = false;
            }
        }

        public void ValidNextTime(object source, ServerValidateEventArgs args)
        {
            Trace.Write("ValidNextTime");
            try
            {
                if (chkEnablePowerUsage.Checked == true)
                {
                    // This local hides the property of the same name; the property read below is
                    // what can throw on an impossible date.
                    DateTime ScheduleDateTime = DateTime.MinValue;
                    try
                    {
                        ScheduleDateTime = this.ScheduleDateTime;
                    }
                    catch
                    {
                        valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.information);
                        valNextDate.IsValid = false;
                        valNextSchedTime.IsValid = false;
                        args.IsValid = false;
                        return;
                    }

                    // A next run time earlier than the current server time is rejected.
                    if (ScheduleDateTime.CompareTo(DateTime.Now) < 0)
                    {
                        valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), IconType.information);
                        valNextDate.IsValid = false;
                        valNextSchedTime.IsValid = false;
                        args.IsValid = false;
                    }
                }
            }
            catch (Exception)
            {
                valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.information);
                valNextDate.IsValid = false;
                valNextSchedTime.IsValid = false;
                args.IsValid = false;
            }
        }

        private void InitializeComponent()
        {
        }

        public ListItem[] IntervalDropDownValuesDays
        {
            set
            {
                selIntervalValue.Items.Clear();
                if (value != null)
                {
                    foreach (ListItem s in value)
                    {
                        selIntervalValue.Items.Add(s);
                    }
                }
            }
        }

        protected void selIntervalValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime NextScheduledTime = this.CalculateNextScheduledDatetIme();
            ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text = this.getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + NextScheduledTime.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Maps the app's weekday enum to DayOfWeek; any unknown value falls back to Sunday.
        /// </summary>
        public static DayOfWeek GetDaysOfWeek(PowerUsageDayofWeek dayOfWeekType)
        {
            switch (dayOfWeekType)
            {
                case PowerUsageDayofWeek.Sunday:
                    return DayOfWeek.Sunday;
                case PowerUsageDayofWeek.Monday:
                    return DayOfWeek.Monday;
                case PowerUsageDayofWeek.Tuesday:
                    return DayOfWeek.Tuesday;
                case PowerUsageDayofWeek.Wednesday:
                    return DayOfWeek.Wednesday;
                case PowerUsageDayofWeek.Thursday:
                    return DayOfWeek.Thursday;
                case PowerUsageDayofWeek.Friday:
                    return DayOfWeek.Friday;
                case PowerUsageDayofWeek.Saturday:
                    return DayOfWeek.Saturday;
                default:
                    return DayOfWeek.Sunday;
            }
        }

        /// <summary>
        /// Enabling recomputes the shown next run date and unlocks the inputs; disabling shows the
        /// no-schedule message instead.
        /// </summary>
        protected void chkEnablePowerUsage_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnablePowerUsage.Checked == true)
            {
                DateTime NextScheduledTime = this.CalculateNextScheduledDatetIme();
                ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text = this.getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + NextScheduledTime.ToString("MM/dd/yyyy");
                selIntervalValue.Enabled = true;
                txtIntervalValue.Enabled = true;
                selIntervalUnits.Enabled = true;
                lblIntervalUnits.Enabled = true;
                selSchedNextTimeHour.Enabled = true;
                selSchedNextTimeMinute.Enabled = true;
            }
            else
            {
                ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text = this.getString("SDE_NEXT_SCHEDULED_RETRIEVAL1");
                selIntervalValue.Enabled = false;
                txtIntervalValue.Enabled = false;
                selIntervalUnits.Enabled = false;
                lblIntervalUnits.Enabled = false;
                selSchedNextTimeHour.Enabled = false;
                selSchedNextTimeMinute.Enabled = false;
            }
        }

        protected void scheduledTimeChanged(object sender, EventArgs e)
        {
            DateTime NextScheduledTime = this.CalculateNextScheduledDatetIme();
            ((WidgetWithSkin_Text)this.lblNextScheduledDateTime).Text = this.getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + NextScheduledTime.ToString("MM/dd/yyyy");
        }

        public DateTime CalculateNextScheduledDatetIme()
        {
            // Interval is cast to PowerUsageDayofWeek, so with the weekly schedule the interval
            // value picks the weekday; hour and minute come from the time drop-downs.
            return Common.GetNextWeeklyScheduleDate(GetDaysOfWeek((PowerUsageDayofWeek)this.Interval), Convert.ToInt32(selSchedNextTimeHour.SelectedValue), Convert.ToInt32(selSchedNextTimeMinute.SelectedValue));
        }
    }
}
