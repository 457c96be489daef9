using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Widgets = Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

using Obrefen.Scheduler;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for uc_SchedulerEvent.
    /// </summary>
    public class uc_SchedulerEvent : CWWBaseControl
    {
        #region Controls
        protected HtmlInputHidden hidStatisticsShowParent;
        protected Widgets.BoundBox boxMain;
        protected Widgets.BoundBox_Head headTitle;
        protected Widgets.StyledButton runNowButton;
        protected Widgets.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected TableRow trUseParent;
        protected RadioButton radUseParent;
        protected Widgets.StyledLabel StyledLabel2;
        protected TableRow trUseSystemDefault;
        protected RadioButton radUseSystemDefault;
        protected Widgets.StyledLabel StyledLabel1;
        protected TableRow notScheduledRow;
        protected RadioButton radNever;
        protected Widgets.StyledLabel lblNotScheduled;
        protected RadioButton radEvery;
        protected Widgets.StyledLabel lblInterval;
        protected HtmlGenericControl IntervalSection;
        protected DropDownList selInterval;
        protected TextBox txtInterval;
        protected CustomValidator valInterval;
        protected HtmlInputHidden hidInterval;
        protected DropDownList selIntervalUnits;
        protected HtmlInputHidden hidIntervalUnits;
        protected Widgets.StyledLabel lblIntervalUnits;
        protected TableRow trNextScheduledDate;
        protected Widgets.StyledLabel lblScheduledDate;
        protected DropDownList selNextDateDay;
        protected HtmlInputHidden hidNextDateDay;
        protected DropDownList selNextDateMonth;
        protected HtmlInputHidden hidNextDateMonth;
        protected DropDownList selNextDateYear;
        protected HtmlInputHidden hidNextDateYear;
        protected CustomValidator valNextDate;
        protected TableRow trNextScheduledTime;
        protected Widgets.StyledLabel lblScheduledTime;
        protected DropDownList selNextTimeHour;
        protected HtmlInputHidden hidNextTimeHour;
        protected DropDownList selNextTimeMinute;
        protected HtmlInputHidden hidNextTimeMinute;
        protected CustomValidator valNextTime;
        protected PlaceHolder additionalContentPlaceholder;
        protected Widgets.BoundBox_Foot footNote;
        protected Widgets.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Widgets.BoundBox_Foot_Note noteLabel;
        #endregion

        #region Private Member Vars
        /// <summary>
        /// The default of 2 applies until the host page sets FootNoteNumber.
        /// </summary>
        private int m_iFootNoteNumber = 2;

        private string m_eventID = null;
        private IntervalEnum intervalType;
        #endregion


        #region Properties

        public int FootNoteNumber
        {
            set { m_iFootNoteNumber = value; }
            get { return m_iFootNoteNumber; }
        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Initialize strings
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();

            // Items are added only on the first request. On ordinary postbacks the dropdowns get
            // their items back from view state.
            if (!Page.IsPostBack)
            {
                InitializeControls();
            }

            if (ScriptManager.GetCurrent(Page) != null)
            {
                if (ScriptManager.GetCurrent(Page).IsInAsyncPostBack) //NOTE:  A reload causes InitializeControls to be called which adds dup entries
                {
                    InitializeControls();
                }
            }
        }

        /// <summary>
        /// Put user code to initialize the page here
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The function names end with ClientID so that several instances of this control
                // on one page each call their own script. An argument of true disables the
                // interval and date entry, and false enables it.
                radUseParent.Attributes.Add("OnClick", "uc_scheduler_disableRadEvery_" + this.ClientID + "(true)");
                radUseSystemDefault.Attributes.Add("OnClick", "uc_scheduler_disableRadEvery_" + this.ClientID + "(true);");
                radEvery.Attributes.Add("OnClick", "uc_scheduler_disableRadEvery_" + this.ClientID + "(false)");
                radNever.Attributes.Add("OnClick", "uc_scheduler_disableRadEvery_" + this.ClientID + "(true);");

                if (!IsPostBack)
                {
                    // On the first request this script brings the client-side enabled state in
                    // line with the radio button checked on the server. {0} is replaced with
                    // ClientID. {1} becomes "false" only when "every" is checked.
                    string strScriptBlock = @"<script language=""javascript""> 
					
				function setupEnableDisableRadioButtons_{0}() 
				{
					uc_scheduler_disableRadEvery_{0}({1});
				}
        
				AddFunctionToDocumentOnLoad(setupEnableDisableRadioButtons_{0});
				</script>";
                    strScriptBlock = strScriptBlock.Replace("{0}", ClientID);
                    if (radEvery.Checked)
                    {
                        strScriptBlock = strScriptBlock.Replace("{1}", "false");
                    }
                    else
                    {
                        strScriptBlock = strScriptBlock.Replace("{1}", "true");
                    }
                    // The key includes ClientID so that each instance registers its own startup
                    // script and none is dropped as a duplicate.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "onstartstatus" + ClientID, strScriptBlock);
                }
            }
        }

        #endregion




        #region Methods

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
                // Builds the date from the five dropdowns with seconds fixed at zero. A day the
                // month doesn't have, such as 31 with February, makes the DateTime constructor
                // throw. ValidNextTime catches that and reports it as an invalid date.
                return new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue),
                                                      Convert.ToInt32(selNextDateMonth.SelectedValue),
                                                      Convert.ToInt32(selNextDateDay.SelectedValue),
                                                      Convert.ToInt32(selNextTimeHour.SelectedValue),
                                                      Convert.ToInt32(selNextTimeMinute.SelectedValue),
                                                      0);
            }
            set
            {
                // DateTime.MinValue and the SQL minimum date both mean "no date set". For either
                // one the current selections stay as they are.
                if ((value != DateTime.MinValue) && (value != System.Data.SqlTypes.SqlDateTime.MinValue.Value))
                {
                    // These index assignments depend on the item order built in
                    // InitializeControls. Days are listed 1..31 and months 1..12, so index = value
                    // - 1.
                    selNextDateDay.SelectedIndex = value.Day - 1;
                    selNextDateMonth.SelectedIndex = value.Month - 1;

                    try
                    {
                        // The year list starts at the current year, so the index is the offset
                        // from now. For example, a year two ahead of the current one selects index
                        // 2. A year outside the ten listed throws ArgumentOutOfRangeException,
                        // which the ArgumentException handler catches, and the first year is
                        // selected instead.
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

                    // Hours are listed 0..23 and minutes 0..59, so each index equals its value.
                    selNextTimeHour.SelectedIndex = value.Hour;
                    selNextTimeMinute.SelectedIndex = value.Minute;
                }
            }
        }

        public Widgets.BoundBox BoundBox
        {
            get
            {
                return boxMain;
            }
        }

        public Widgets.BoxSurroundType BoundBoxType
        {
            get
            {
                return this.boxMain.BoxType;
            }
            set
            {
                this.boxMain.BoxType = value;
            }
        }

        public Widgets.CollapseType BoundBoxCollapseType
        {
            get
            {
                return this.boxMain.Type;
            }
            set
            {
                this.boxMain.Type = value;
            }
        }

        public string BoundBoxHeadingText
        {
            get
            {
                return headTitle.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    headTitle.Text = "";
                    headTitle.Visible = false;
                }
                else
                {
                    headTitle.Text = value;
                    headTitle.Visible = true;
                }
            }
        }

        public Widgets.StyledButton RunNowButton
        {
            get
            {
                return this.runNowButton;
            }
        }

        public bool RunNowButtonVisible
        {
            get
            {
                return runNowButton.Visible;
            }
            set
            {
                // The heading's visibility follows the button, so hiding the button also hides the
                // title.
                runNowButton.Visible = headTitle.Visible = value;
            }
        }

        public PlaceHolder AdditionalContentPlaceholder
        {
            get
            {
                return this.additionalContentPlaceholder;
            }
        }

        public string EventID
        {
            get
            {
                return m_eventID;
            }
            set
            {
                m_eventID = value;
            }
        }

        public string SectionTitle
        {
            get
            {
                return headTitle.Text;
            }
            set
            {
                headTitle.Text = value;
            }
        }

        public string FootNote
        {
            get
            {
                return noteLabel.Text;
            }
            set
            {
                noteLabel.Text = value;
                footNote.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public enumUserSelection ScheduleType
        {
            get
            {
                if (radUseParent.Checked)
                {
                    return enumUserSelection.USE_PARENT;
                }
                else if (radUseSystemDefault.Checked)
                {
                    return enumUserSelection.USE_SYSTEM;
                }
                else if (radEvery.Checked)
                {
                    return enumUserSelection.SCHEDULED;
                }
                else
                {
                    return enumUserSelection.DISABLED;
                }

            }
            set
            {
                radUseParent.Checked = (value == enumUserSelection.USE_PARENT);
                radUseSystemDefault.Checked = (value == enumUserSelection.USE_SYSTEM);
                radEvery.Checked = (value == enumUserSelection.SCHEDULED);
                radNever.Checked = (value == enumUserSelection.DISABLED);
                // Every choice except SCHEDULED locks the interval and next-run inputs.
                DisableUIElements(!(value == enumUserSelection.SCHEDULED));
            }
        }

        public string ScheduledDateLabel
        {
            get
            {
                return lblScheduledDate.Text;
            }
            set
            {
                lblScheduledDate.Text = value;
            }
        }

        public string ScheduledTimeLabel
        {
            get
            {
                return lblScheduledTime.Text;
            }
            set
            {
                lblScheduledTime.Text = value;
            }
        }

        public string NotScheduledLabel
        {
            get
            {
                return lblNotScheduled.Text;
            }
            set
            {
                lblNotScheduled.Text = value;
            }
        }

        public bool NotScheduledOptionAllow
        {
            get
            {
                return notScheduledRow.Visible;
            }
            set
            {
                notScheduledRow.Visible = value;
                // If the not-scheduled option isn't allowed, the "every" radio is hidden as well,
                // and the interval label is shown in its disabled style.
                radEvery.Visible = value;
                lblInterval.Type = value ? Widgets.LabelType.ContentSubtitleLabel : Widgets.LabelType.ContentSubtitleDisabledLabel;
            }
        }

        public string IntervalLabel
        {
            get
            {
                return lblInterval.Text;
            }
            set
            {
                lblInterval.Text = value;
            }
        }

        public bool IntervalVisible
        {
            set
            {
                IntervalSection.Visible = value;
            }
            get
            {
                return IntervalSection.Visible;
            }
        }

        public bool UseIntervalDropDown
        {
            get
            {
                return selInterval.Visible;
            }
            set
            {
                selInterval.Visible = value;
                txtInterval.Visible = !value;
            }
        }

        public string[] IntervalDropDownValues
        {
            set
            {
                selInterval.Items.Clear();
                if (value != null)
                {
                    foreach (string s in value)
                    {
                        selInterval.Items.Add(new ListItem(s, s.ToString()));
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
                return lblIntervalUnits.Text;
            }
            set
            {
                lblIntervalUnits.Text = value;
            }
        }

        public bool MinutesEnabled
        {
            get { return minutesEnabled; }
            set { minutesEnabled = value; }
        }

        public bool HoursEnabled
        {
            get { return hoursEnabled; }
            set { hoursEnabled = value; }
        }

        public bool DaysEnabled
        {
            get { return daysEnabled; }
            set { daysEnabled = value; }
        }

        public bool WeeksEnabled
        {
            get { return weeksEnabled; }
            set { weeksEnabled = value; }
        }

        public bool MonthsEnabled
        {
            get { return monthsEnabled; }
            set { monthsEnabled = value; }
        }

        private bool minutesEnabled = true;
        private bool hoursEnabled = true;
        private bool daysEnabled = true;
        private bool weeksEnabled = true;
        private bool monthsEnabled = true;

        public int IntervalMaxLength
        {
            set
            {
                txtInterval.MaxLength = value;
            }
        }

        public bool NextScheduledDateVisible
        {
            set
            {
                trNextScheduledDate.Visible = value;
            }
        }

        public bool NextScheduledTimeVisible
        {
            set
            {
                trNextScheduledTime.Visible = value;
            }
        }

        public bool UseParentVisible
        {
            set
            {
                trUseParent.Visible = value;
            }

        }

        public bool UseSystemDefaultVisible
        {
            set
            {
                trUseSystemDefault.Visible = value;
            }

        }

        public int Width
        {
            set
            {
                boxMain.Width = value;
            }
        }

        public long Interval
        {
            get
            {
                // A non-numeric or out-of-range entry makes Int64.Parse throw FormatException or
                // OverflowException. The validators depend on that throw. An empty text box reads
                // as 0, which ValidInterval rejects.
                if (UseIntervalDropDown)
                {
                    return Int64.Parse(selInterval.SelectedValue);
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtInterval.Text))
                    {
                        return Int64.Parse(txtInterval.Text);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (UseIntervalDropDown)
                {
                    // The value must match one of the strings passed to IntervalDropDownValues.
                    // Assigning a value that isn't in the list throws.
                    selInterval.SelectedValue = value.ToString();
                }
                else
                {
                    txtInterval.Text = value.ToString();
                }

            }
        }

        public IntervalEnum IntervalType
        {
            get
            {
                if (UseIntervalTypeDropDown)
                {
                    // The unit dropdown stores each enum's integer value as text. Enum.Parse
                    // accepts numeric strings, so "1" maps back to the member with value 1.
                    return (IntervalEnum)Enum.Parse(typeof(IntervalEnum), selIntervalUnits.SelectedValue);
                }
                else
                {
                    // This reads the value saved by the setter. If the setter hasn't run, the
                    // ViewState entry is null and the cast throws.
                    return (IntervalEnum)(int)ViewState["IntervalType"];
                }
            }
            set
            {

                if (UseIntervalTypeDropDown)
                {
                    // A unit can be missing from the dropdown when its *Enabled flag was false. In
                    // that case the code skips the selection and falls through, so the unit is
                    // still kept in the label and in ViewState.
                    if (selIntervalUnits.Items.FindByValue(Convert.ToInt32(value).ToString()) != null)
                    {
                        selIntervalUnits.SelectedValue = Convert.ToInt32(value).ToString();
                        return;
                    }
                }

                // With none, the label keeps its earlier text, but ViewState still records none.
                if (value != IntervalEnum.none)
                {
                    lblIntervalUnits.Text = GetTranslatedIntervalEnum(value);
                }
                // Stored as an int in ViewState so that the getter can cast it straight back.
                intervalType = value;
                ViewState.Add("IntervalType", (int)intervalType);
            }
        }

        public string JavaScript_SetDisabled
        {
            get
            {
                return (this.boxMain.JavaScript_setDisabled());
            }
        }

        public string JavaScript_SetEnabled
        {
            get
            {
                return (this.boxMain.JavaScript_setEnabled()) + ";" + "uc_scheduler_FormInit();";
            }
        }

        public bool IsNeverChecked
        {
            get
            {
                return (radNever.Visible) && (radNever.Checked);
            }
        }

        public string Javascript_OnScheduleTypeChange()
        {
            return "uc_scheduler_FormInit();";
        }

        protected string GetTranslatedIntervalEnum(IntervalEnum val)
        {
            switch (val)
            {
                case IntervalEnum.minutes: return getString("SDE_MINUTES");
                case IntervalEnum.hours: return getString("SDE_HOURS");
                // These two strings have an HTML entity replaced with the literal character,
                // because the text goes into a label and a list item.
                case IntervalEnum.days: return getString("SDE_DAYS").Replace("&#237;", "í");
                case IntervalEnum.weeks: return getString("SDE_WEEKS");
                case IntervalEnum.months: return getString("SDE_MONTHS").Replace("&#234;", "ê");

                default: return val.ToString();
            }
        }

        protected void InitializeControls()
        {
            // These flags take effect only here. They must therefore be set before Page_Init runs
            // on the first request, or the dropdown will already have every unit.
            if (minutesEnabled)
                    selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.minutes), Convert.ToInt32(IntervalEnum.minutes).ToString()));

            if (hoursEnabled)
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.hours), Convert.ToInt32(IntervalEnum.hours).ToString()));

            if (daysEnabled)
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.days), Convert.ToInt32(IntervalEnum.days).ToString()));

            if (weeksEnabled)
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.weeks), Convert.ToInt32(IntervalEnum.weeks).ToString()));

            if(monthsEnabled)
                selIntervalUnits.Items.Add(new ListItem(GetTranslatedIntervalEnum(IntervalEnum.months), Convert.ToInt32(IntervalEnum.months).ToString()));


            int intItem;
            for (intItem = 1; intItem <= 31; intItem++)
            {
                selNextDateDay.Items.Add(new ListItem(intItem.ToString(), intItem.ToString()));
            }

            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JANUARY")), "1"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_FEBRUARY")), "2"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_MARCH")), "3"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_APRIL")), "4"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_MAY")), "5"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JUNE")), "6"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_JULY")), "7"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_AUGUST")), "8"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_SEPTEMBER")), "9"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_OCTOBER")), "10"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_NOVEMBER")), "11"));
            selNextDateMonth.Items.Add(new ListItem(Server.HtmlDecode(getString("SDE_DECEMBER")), "12"));

            string strTemp;
            DateTime dtTemp;
            // Starting with CWW 2.5
            // Granularity in the year range needs to be finer grain than 5 years after 2025
            // Do this by creating list items only when needed, by checking with the current year

            for (intItem = 0; intItem < 10; intItem++)
            {
                // Lists the current year and the nine years after it. ScheduleDateTime's setter
                // uses the year minus the current year as the index into this list.
                dtTemp = DateTime.Now;
                dtTemp = dtTemp.AddYears(intItem);
                strTemp = dtTemp.Year.ToString();
                selNextDateYear.Items.Add(new ListItem(strTemp, strTemp));
            }

            for (intItem = 0; intItem <= 23; intItem++)
            {
                // The text is padded to two digits but the value isn't. For example, hour 5 shows
                // "05" with value "5", and Convert.ToInt32 reads it in ScheduleDateTime.
                selNextTimeHour.Items.Add(new ListItem(String.Format("{0:d2}", intItem), intItem.ToString()));
            }

            for (intItem = 0; intItem <= 59; intItem++)
            {
                selNextTimeMinute.Items.Add(new ListItem(String.Format("{0:d2}", intItem), intItem.ToString()));
            }

        }

        public void UpdateUIFromSchedulerEvent(SchedulerEvent sched)
        {
            // The event counts as scheduled only when it is enabled and has a real interval unit.
            bool isScheduled = (!sched.Disabled) && (sched.IntervalType != IntervalEnum.none);

            // If the event is scheduled, only "every" is checked. Otherwise the other three are
            // all set checked.
            radUseParent.Checked = !isScheduled;
            radUseSystemDefault.Checked = !isScheduled;
            radNever.Checked = !isScheduled;
            radEvery.Checked = isScheduled;

            // Interval is set before IntervalType. That way the interval source is picked by
            // UseIntervalDropDown and not by the unit.
            Interval = sched.Interval;
            IntervalType = sched.IntervalType;

            // A next run time in the past is replaced with the top of the next hour. Otherwise
            // ValidNextTime would reject the saved schedule as soon as it was posted back.
            if (sched.NextScheduledTime < DateTime.Now)
            {
                ScheduleDateTime = CreateDefaultDateTime();
            }
            else
            {
                ScheduleDateTime = sched.NextScheduledTime;
            }
        }

        public void SetRadioButtons(bool isScheduled)
        {
            radUseParent.Checked = !isScheduled;
            radUseSystemDefault.Checked = !isScheduled;
            radNever.Checked = !isScheduled;
            radEvery.Checked = isScheduled;
        }

        /// <summary>
        /// Gets a valid default date and time (some time in the next hour)
        /// </summary>
        /// <returns></returns>
        public static DateTime CreateDefaultDateTime()
        {
            DateTime oneHourFromNow = (System.DateTime.Now + System.TimeSpan.FromHours(1));
            // Minutes and seconds are cut off after adding an hour. For example, 14:37 becomes
            // 15:00, and 23:20 becomes 00:00 on the next day.
            return new DateTime(oneHourFromNow.Year, oneHourFromNow.Month, oneHourFromNow.Day, oneHourFromNow.Hour, 0, 0);

        }

        /// <summary>
        /// Will update a scheduler event based on UI data
        /// </summary>
        /// <param name="sched"></param>
        public void UpdateSchedulerEventFromUI(ref SchedulerEvent sched)
        {
            // "Never" counts only when its row is visible. The method returns early, so Interval
            // and NextScheduledTime on the event stay unchanged.
            if ((radNever.Visible) && (radNever.Checked))
            {
                sched.IntervalType = IntervalEnum.none;
                return;
            }

            if (UseIntervalTypeDropDown)
            {
                sched.IntervalType = IntervalType;
            }
            else
            {
                // Without the unit dropdown, the unit saved is always hours, whatever the unit
                // label shows.
                sched.IntervalType = IntervalEnum.hours;
            }
            sched.Interval = Interval;

            // A disabled event gets DateTime.MinValue, which the ScheduleDateTime setter ignores
            // when the event is loaded again.
            if (!sched.Disabled)
            {
                sched.NextScheduledTime = ScheduleDateTime;
            }
            else
            {
                sched.NextScheduledTime = DateTime.MinValue;
            }
        }

        private void DisableUIElements(bool boolDisable)
        {
            txtInterval.Enabled = !boolDisable;
            selInterval.Enabled = !boolDisable;
            selIntervalUnits.Enabled = !boolDisable;

            selNextDateDay.Enabled = !boolDisable;
            selNextDateMonth.Enabled = !boolDisable;
            selNextDateYear.Enabled = !boolDisable;
            selNextTimeHour.Enabled = !boolDisable;
            selNextTimeMinute.Enabled = !boolDisable;
        }

        public void ValidInterval(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            try
            {
                if (radEvery.Checked)
                {
                    try
                    {
                        // Interval is read once only to find out whether it parses. A parse
                        // failure is reported with its own message before the range check reads it
                        // again.
                        long temp = Interval;
                    }
                    catch
                    {
                        valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL_MUST_BE1"), IconType.Error);
                        valInterval.IsValid = false;
                        valInterval.Visible = true;
                        args.IsValid = false;
                        return;
                    }

                    // Zero covers an empty text box, so a blank entry fails here.
                    if (Interval <= 0)
                    {
                        valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL_MUST_BE"), IconType.Error);
                        valInterval.IsValid = false;
                        args.IsValid = false;
                        return;
                    }
                }

            }
            catch (Exception)
            {
                valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL"), IconType.Error);
                valInterval.IsValid = false;
                args.IsValid = false;
            }
        }

        public void ValidIntervalForExtendedData(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            try
            {
                if (radEvery.Checked)
                {
                    try
                    {
                        long temp = Interval;
                    }
                    catch
                    {
                        valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL_MUST_BE1"), IconType.Error);
                        valInterval.IsValid = false;
                        valInterval.Visible = true;
                        args.IsValid = false;
                        return;
                    }

                    // The extended-data variant accepts only 15 to 999 inclusive. For example, 14
                    // and 1000 fail, and 15 and 999 pass.
                    if (Interval < 15 || Interval > 999)
                    {
                        valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL_MUST_BE3"), IconType.Error);
                        valInterval.IsValid = false;
                        args.IsValid = false;
                        return;
                    }


                }

            }
            catch (Exception)
            {
                valInterval.ErrorMessage = genErrorText(getString("SDE_INTERVAL"), IconType.Error);
                valInterval.IsValid = false;
                args.IsValid = false;
            }
        }

        public void ValidNextTime(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            Trace.Write("ValidNextTime");
            try
            {
                if (radEvery.Checked)
                {
                    DateTime dtCheck = DateTime.MinValue;
                    try
                    {
                        // A date that doesn't exist, such as 30 February, throws here. Both the
                        // date and time validators are marked invalid.
                        dtCheck = ScheduleDateTime;
                    }
                    catch
                    {
                        valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.Error);
                        valNextDate.IsValid = false;
                        valNextTime.IsValid = false;
                        args.IsValid = false;
                        return;
                    }

                    // The time is compared with the server's local time, so a time earlier in the
                    // current minute already fails.
                    if (dtCheck.CompareTo(DateTime.Now) < 0)
                    {
                        valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), IconType.Error);
                        valNextDate.IsValid = false;
                        valNextTime.IsValid = false;
                        args.IsValid = false;
                    }


                }

            }
            catch (Exception)
            {
                valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.Error);
                valNextDate.IsValid = false;
                valNextTime.IsValid = false;
                args.IsValid = false;
            }
        }
        #endregion


        #region Web Form Designer generated code

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
