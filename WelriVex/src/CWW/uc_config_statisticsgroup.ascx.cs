using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Networkuc_config_statisticsgroup : CWWBaseControl
    {
        public enum mode
        {
            Unknown,
            Group,
            Directory,
            Server,
            Discovery
        }

        protected HtmlInputHidden hidStatisticsShowParent1;
        protected BoundBox boxMain;
        protected BoundBox_Head headTitle;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected TableRow tr_radUseParent1;
        protected RadioButton radUseParent1;
        protected StyledLabel StyledLabel11;
        protected TableRow tr_radUseSystemDefault1;
        protected RadioButton radUseSystemDefault1;
        protected StyledLabel label_UseSysDefault;
        protected StyledLabel lblUseSysDefNoteNumber;
        protected RadioButton radNever1;
        protected StyledLabel StyledLabel12;
        protected RadioButton radEvery1;
        protected StyledLabel StyledLabel13;
        protected TextBox txtPollInterval1;
        protected CustomValidator valPollInterval1;
        protected HtmlInputHidden hidPollInterval1;
        protected DropDownList selPollIntervalUnits1;
        protected HtmlInputHidden hidPollIntervalUnits1;
        protected StyledLabel StyledLabel14;
        protected DropDownList selNextDateDay1;
        protected HtmlInputHidden hidNextDateDay1;
        protected DropDownList selNextDateMonth1;
        protected HtmlInputHidden hidNextDateMonth1;
        protected DropDownList selNextDateYear1;
        protected HtmlInputHidden hidNextDateYear1;
        protected CustomValidator valNextDate1;
        protected StyledLabel StyledLabel15;
        protected DropDownList selNextTimeHour1;
        protected HtmlInputHidden hidNextTimeHour1;
        protected DropDownList selNextTimeMinute1;
        protected HtmlInputHidden hidNextTimeMinute1;
        protected CustomValidator valNextTime1;
        protected System.Web.UI.WebControls.Table tableCheckOptions;
        protected StyledLabel StyledLabel16;
        protected CheckBox chkCollectPageCountHistory1;
        protected CustomValidator valCollectPageCountHistory1;
        protected HtmlInputHidden hidCollectPageCountHistory;
        protected StyledLabel StyledLabel17;
        protected CheckBox chkCollectAlertHistory1;
        protected CustomValidator valCollectAlertHistory1;
        protected HtmlInputHidden hidCollectAlertHistory1;
        protected BoundBox_Foot footNote1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note Foot_Note2;
        protected BoundBox_Foot_Note noteLabel1;

        private bool m_blShowCheckOptions = true;
        private int m_iFootNoteNumber = 2;
        private string m_strSectionTitle = "SDE_HISTORY_RETRIEVAL";
        bool m_showUseParent = false;
        bool m_showUseSystemDefault = false;
        enumUserSelection m_scheduleType;
        int m_pollInterval;
        IntervalEnum m_pollIntervalType;
        DateTime m_nextScheduledDateTime;
        bool m_collectPageCountHistory;
        bool m_collectAlertHistory;
        bool m_startHidden = true;
        mode m_mode = mode.Unknown;
        string m_eventID;
        private bool m_ForceSetUIElements = false;
        private NamedDiscMethod m_namedMethod;

        public bool ForceSetUIElements
        {
            get { return m_ForceSetUIElements; }
            set { m_ForceSetUIElements = value; }
        }



        public NamedDiscMethod NamedMethod
        {
            set { m_namedMethod = value; }
            get { return m_namedMethod; }
        }

        public string Mode
        {
            // Enum.Parse is case-sensitive here, and a name that is not a member of mode throws
            // ArgumentException.
            set { m_mode = (mode)Enum.Parse(typeof(mode), value); }
        }

        public string EventID
        {
            get { return m_eventID; }
            set { m_eventID = value; }
        }

        #region "Properties"

        public string SectionTitle
        {
            get { return m_strSectionTitle; }
            set { m_strSectionTitle = value; }
        }

        public int FootNoteNumber
        {
            set { m_iFootNoteNumber = value; }
            get { return m_iFootNoteNumber; }
        }

        public string FootNote
        {
            set { noteLabel1.Text = value; }
            get { return noteLabel1.Text; }
        }

        public string FootNote2
        {
            set { Foot_Note2.Text = value; }
            get { return Foot_Note2.Text; }
        }


        public bool showCheckOptions
        {
            get
            {
                return m_blShowCheckOptions;
            }
            set
            {
                m_blShowCheckOptions = value;
            }
        }
        public bool showUseParent
        {
            set
            {
                m_showUseParent = value;
                // The flag is also kept in a hidden field so that Page_Load can restore the row's
                // visibility on a post back without this property being set again.
                hidStatisticsShowParent1.Value = m_showUseParent ? "1" : "0";
            }
            get { return m_showUseParent; }
        }
        public bool showUseSystemDefault
        {
            set { m_showUseSystemDefault = value; }
            get { return m_showUseSystemDefault; }
        }
        public enumUserSelection scheduleType
        {
            set { m_scheduleType = value; }
            get { return m_scheduleType; }
        }
        public int pollInterval
        {
            set { m_pollInterval = value; }
            get { return m_pollInterval; }
        }
        public IntervalEnum pollIntervalType
        {
            set { m_pollIntervalType = value; }
            get { return m_pollIntervalType; }
        }
        public DateTime nextScheduledDateTime
        {
            set { m_nextScheduledDateTime = value; }
            get { return m_nextScheduledDateTime; }
        }
        public bool collectPageCountHistory
        {
            set { m_collectPageCountHistory = value; }
            get { return m_collectPageCountHistory; }
        }
        public bool collectAlertHistory
        {
            set { m_collectAlertHistory = value; }
            get { return m_collectAlertHistory; }
        }
        public bool StartHidden
        {
            set
            {
                m_startHidden = value;
            }
            get
            {
                return m_startHidden;
            }
        }

        #endregion

        public Networkuc_config_statisticsgroup()
        {
            Init += Page_Init;
        }

        #region "Page Functions"

        public bool isValid()
        {
            bool bRet = true;

            if (Visible == false)
            {
                return true;
            }

            // Disabled controls post no value, so they are enabled for the duration of the check.
            // Near the end, they are disabled again unless "every" is selected.
            disableUIElements(false);
            // Only radEvery1 with valid entries replaces these values below. For every other
            // choice, the last saved values from the hidden fields are kept and written back into
            // the controls.
            m_pollInterval = Convert.ToInt32(hidPollInterval1.Value);
            m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits1.Value);
            // The hidden fields hold the last accepted values, and this rebuilds the schedule from
            // them before the visible controls are read. If a hidden field is empty or the date is
            // impossible, this line throws. Unlike the checks below, nothing here catches it, so
            // the exception leaves the method.
            m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear1.Value), Convert.ToInt32(hidNextDateMonth1.Value), Convert.ToInt32(hidNextDateDay1.Value), Convert.ToInt32(hidNextTimeHour1.Value), Convert.ToInt32(hidNextTimeMinute1.Value), 0);
            if (hidCollectPageCountHistory.Value == bool.TrueString)
            {
                m_collectPageCountHistory = true;
            }
            else
            {
                m_collectPageCountHistory = false;
            }
            if (hidCollectAlertHistory1.Value == bool.TrueString)
            {
                m_collectAlertHistory = true;
            }
            else
            {
                m_collectAlertHistory = false;
            }
            // This is the same call made after validation. When ForceSetUIElements is set, the
            // values rebuilt from the hidden fields overwrite the text box and drop-downs before
            // they are read, so the check below sees the restored values and not what was typed.
            if (radEvery1.Checked == true && ForceSetUIElements)
            {
                setUIElementValues(true);
            }

            if (radEvery1.Checked == true)
            {
                int iPollInterval = 0;

                try
                {
                    iPollInterval = Convert.ToInt32(txtPollInterval1.Text);
                }
                catch (System.FormatException)
                {
                    valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
                    valPollInterval1.IsValid = false;
                    bRet = false;
                }
                catch (System.OverflowException)
                {
                    valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
                    valPollInterval1.IsValid = false;
                    bRet = false;
                }
                // A FormatException or OverflowException above already cleared bRet, so that case
                // gets the "must be" message. Only a parsed value of zero or less reaches this
                // branch.
                if ((bRet) && (iPollInterval <= 0))
                {
                    valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"));
                    valPollInterval1.IsValid = false;
                    bRet = false;
                }

                if (bRet)
                {
                    m_pollInterval = iPollInterval;
                    m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits1.SelectedValue);
                }

                // The date is built only after the interval is accepted, so an interval error
                // hides any date error on the same post. A non-existent day such as 31 in a 30-day
                // month raises ArgumentOutOfRangeException and is reported as an invalid date.
                if (bRet)
                {
                    try
                    {
                        m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear1.SelectedValue), Convert.ToInt32(selNextDateMonth1.SelectedValue), Convert.ToInt32(selNextDateDay1.SelectedValue), Convert.ToInt32(selNextTimeHour1.SelectedValue), Convert.ToInt32(selNextTimeMinute1.SelectedValue), 0);
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
                        valNextDate1.IsValid = false;
                        valNextTime1.IsValid = false;
                        bRet = false;
                    }
                    catch (System.FormatException)
                    {
                        valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
                        valNextDate1.IsValid = false;
                        valNextTime1.IsValid = false;
                        bRet = false;
                    }
                    catch (System.OverflowException)
                    {
                        valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
                        valNextDate1.IsValid = false;
                        valNextTime1.IsValid = false;
                        bRet = false;
                    }
                }
                // DateTime.Now is used, so the comparison is in the server's local time, to the
                // minute with seconds set to 0. A time in the current minute that has already
                // started counts as past.
                if ((bRet) && (m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0))
                {
                    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"));
                    valNextDate1.IsValid = false;
                    valNextTime1.IsValid = false;
                    bRet = false;
                }
                // The "collect what" options count only when their table is shown. Otherwise the
                // flags keep the values from the hidden fields.
                if ((bRet) && (tableCheckOptions.Visible == true))
                {
                    if ((chkCollectPageCountHistory1.Checked == false) && (chkCollectAlertHistory1.Checked == false))
                    {
                        valCollectPageCountHistory1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"));
                        valCollectPageCountHistory1.IsValid = false;
                        valCollectAlertHistory1.IsValid = false;
                        bRet = false;
                    }
                    else
                    {
                        m_collectPageCountHistory = chkCollectPageCountHistory1.Checked;
                        m_collectAlertHistory = chkCollectAlertHistory1.Checked;
                    }
                }
            }

            // When a choice other than "every" is selected, the text box and drop-downs are
            // refilled from the kept values without touching the hidden fields. A discarded entry
            // is therefore not sent back to the browser.
            if (radEvery1.Checked == false)
            {
                setUIElementValues(false);
            }
            if (radEvery1.Checked == true && ForceSetUIElements)
            {
                setUIElementValues(true);
            }

            disableUIElements(true);
            // Exactly one radio button is expected to be checked. If none is, m_scheduleType keeps
            // its previous value.
            if (radUseParent1.Checked == true)
            {
                m_scheduleType = enumUserSelection.UseParentGroup;
            }
            else if (radUseSystemDefault1.Checked == true)
            {
                m_scheduleType = enumUserSelection.UseSystemDefault;
            }
            else if (radNever1.Checked == true)
            {
                m_scheduleType = enumUserSelection.ScheduleNever;
            }
            else if (radEvery1.Checked == true)
            {
                m_scheduleType = enumUserSelection.ScheduleEvery;
                disableUIElements(false);
            }

            return bRet;
        }

        /// <summary>
        /// This is a server validation handler. Any exception from the conversions, including those
        /// from the hidden fields, marks the check as failed and is not passed on.
        /// </summary>
        public void ValidPollInterval1(Object source, ServerValidateEventArgs args)
        {
            try
            {
                disableUIElements(false);

                m_pollInterval = Convert.ToInt32(hidPollInterval1.Value);
                m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits1.Value);
                m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear1.Value), Convert.ToInt32(hidNextDateMonth1.Value), Convert.ToInt32(hidNextDateDay1.Value), Convert.ToInt32(hidNextTimeHour1.Value), Convert.ToInt32(hidNextTimeMinute1.Value), 0);
                if (hidCollectPageCountHistory.Value == bool.TrueString)
                {
                    m_collectPageCountHistory = true;
                }
                else
                {
                    m_collectPageCountHistory = false;
                }
                if (hidCollectAlertHistory1.Value == bool.TrueString)
                {
                    m_collectAlertHistory = true;
                }
                else
                {
                    m_collectAlertHistory = false;
                }
                if ((radEvery1.Checked == true) && (this.Visible == true))
                {
                    int iPollInterval = 0;

                    try
                    {
                        iPollInterval = Convert.ToInt32(txtPollInterval1.Text);
                    }
                    catch
                    {
                        valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
                        valPollInterval1.IsValid = false;
                        args.IsValid = false;
                    }
                    if ((args.IsValid == true) && (iPollInterval <= 0))
                    {
                        valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"));
                        valPollInterval1.IsValid = false;
                        args.IsValid = false;
                    }
                    if (args.IsValid == true)
                    {
                        m_pollInterval = iPollInterval;
                        m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits1.SelectedValue);
                        // The accepted entry is copied into the hidden fields so that a later post
                        // or isValid call starts from it.
                        this.hidPollInterval1.Value = m_pollInterval.ToString();
                        this.hidPollIntervalUnits1.Value = Convert.ToInt32(m_pollIntervalType).ToString();
                    }
                }
                if (radEvery1.Checked == false)
                {
                    setUIElementValues(false);
                }
                if (radEvery1.Checked == true && ForceSetUIElements)
                {
                    setUIElementValues(true);
                }

                disableUIElements(true);
                if (radUseParent1.Checked == true)
                {
                    m_scheduleType = enumUserSelection.UseParentGroup;
                }
                else if (radUseSystemDefault1.Checked == true)
                {
                    m_scheduleType = enumUserSelection.UseSystemDefault;
                }
                else if (radNever1.Checked == true)
                {
                    m_scheduleType = enumUserSelection.ScheduleNever;
                }
                else if (radEvery1.Checked == true)
                {
                    m_scheduleType = enumUserSelection.ScheduleEvery;
                    disableUIElements(false);
                }
            }
            catch (Exception)
            {
                args.IsValid = false;
            }
        }

        // Validate time values.
        public void ValidNextTime1(Object source, ServerValidateEventArgs args)
        {
            try
            {
                if ((radEvery1.Checked == true) && (this.Visible == true))
                {
                    try
                    {
                        m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear1.SelectedValue), Convert.ToInt32(selNextDateMonth1.SelectedValue), Convert.ToInt32(selNextDateDay1.SelectedValue), Convert.ToInt32(selNextTimeHour1.SelectedValue), Convert.ToInt32(selNextTimeMinute1.SelectedValue), 0);
                    }
                    catch (Exception)
                    {
                        valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
                        valNextDate1.IsValid = false;
                        valNextTime1.IsValid = false;
                        args.IsValid = false;
                    }
                    if (args.IsValid == true)
                    {
                        if (m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
                        {
                            valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"));
                            valNextDate1.IsValid = false;
                            valNextTime1.IsValid = false;
                            args.IsValid = false;
                        }
                        else
                        {
                            // The date is stored in the hidden fields only once it is valid and
                            // not in the past. A rejected date leaves the previous values in
                            // place.
                            hidNextDateDay1.Value = m_nextScheduledDateTime.Day.ToString();
                            hidNextDateMonth1.Value = m_nextScheduledDateTime.Month.ToString();
                            hidNextDateYear1.Value = m_nextScheduledDateTime.Year.ToString();
                            hidNextTimeHour1.Value = m_nextScheduledDateTime.Hour.ToString();
                            hidNextTimeMinute1.Value = m_nextScheduledDateTime.Minute.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                args.IsValid = false;
            }
        }

        public void ValidPageCountHistory1(Object source, ServerValidateEventArgs args)
        {
            try
            {
                // At least one kind of history has to be chosen, but only for an "every N"
                // schedule with the options shown.
                if ((radEvery1.Checked == true) && (tableCheckOptions.Visible == true))
                {
                    if ((chkCollectPageCountHistory1.Checked == false) && (chkCollectAlertHistory1.Checked == false))
                    {
                        valCollectPageCountHistory1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"));
                        valCollectPageCountHistory1.IsValid = false;
                        valCollectAlertHistory1.IsValid = false;
                        args.IsValid = false;
                    }
                    else
                    {
                        m_collectPageCountHistory = chkCollectPageCountHistory1.Checked;
                        m_collectAlertHistory = chkCollectAlertHistory1.Checked;
                    }
                }
            }
            catch (Exception)
            {
                args.IsValid = false;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Visible == true)
            {
                if (IsPostBack == true)
                {
                    // The browser can turn off the "use parent" choice by setting the hidden flag
                    // to "0". If that row was shown and its button was still checked, the
                    // selection moves to "never" so that a hidden option does not stay selected.
                    if ((tr_radUseParent1.Visible == true) && (hidStatisticsShowParent1.Value.Equals("0")) && (radUseParent1.Checked == true))
                    {
                        radUseParent1.Checked = false;
                        radNever1.Checked = true;
                    }
                    tr_radUseParent1.Visible = hidStatisticsShowParent1.Value.Equals("1");
                    // On a post back, the lists and values come back from view state, so they are
                    // not filled again. Filling them again would add the same items twice.
                    return;
                }
                if (!Setup_Control())
                    return;
                headTitle.Text = LangObject.getString(LangID, m_strSectionTitle);
                label_UseSysDefault.Text = LangObject.getString(LangID, m_strSectionTitle);
                // The interval and date controls start disabled. They are enabled only when the
                // stored schedule is "every".
                disableUIElements(true);


                if (m_showUseSystemDefault == false)
                {
                    tr_radUseSystemDefault1.Visible = false;
                }
                else
                {
                    label_UseSysDefault.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT");
                    lblUseSysDefNoteNumber.Text = "[" + m_iFootNoteNumber.ToString() + "]";
                }
                tr_radUseParent1.Visible = hidStatisticsShowParent1.Value.Equals("1");

                if (m_blShowCheckOptions == false)
                {
                    tableCheckOptions.Visible = false;
                }

                if (m_scheduleType == enumUserSelection.UseParentGroup)
                {
                    radUseParent1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.UseSystemDefault)
                {
                    radUseSystemDefault1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.ScheduleNever)
                {
                    radNever1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.ScheduleEvery)
                {
                    radEvery1.Checked = true;
                    disableUIElements(false);
                }

                // The item values are the numbers of the IntervalEnum members. setUIElementValues
                // and the validators look them up by those numbers.
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS"), Convert.ToInt32(IntervalEnum.Day).ToString()));
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_WEEKS"), Convert.ToInt32(IntervalEnum.Week).ToString()));
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MONTHS"), Convert.ToInt32(IntervalEnum.Month).ToString()));

                int i = 0;
                for (i = 1; i <= 31; i++)
                {
                    selNextDateDay1.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }

                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                selNextDateMonth1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

                // The year list runs from the current year through nine years ahead. The year
                // index in setUIElementValues depends on this.
                string strYear;
                for (i = 0; i < 10; i++)
                {
                    DateTime dt;
                    dt = DateTime.Now;
                    dt = dt.AddYears(i);
                    strYear = dt.Year.ToString();
                    selNextDateYear1.Items.Add(new ListItem(strYear, strYear));
                }

                string strHour;
                for (i = 0; i <= 23; i++)
                {
                    strHour = String.Format("{0:d2}", i);
                    selNextTimeHour1.Items.Add(new ListItem(strHour, i.ToString()));
                }

                string strMinute;
                for (i = 0; i <= 59; i++)
                {
                    strMinute = String.Format("{0:d2}", i);
                    selNextTimeMinute1.Items.Add(new ListItem(strMinute, i.ToString()));
                }

                // This has to run after all lists are filled, because it selects items by index
                // and value.
                setUIElementValues(true);

                if ((noteLabel1.Text != "") && m_startHidden == true)
                {
                    boxMain.Type = CollapseType.SmartStyle;
                }
            }


        }


        /// <summary>
        /// Only Discovery mode reads a schedule from NamedMethod, which must then be set. Other
        /// modes keep the values that were assigned through the properties. The method always
        /// returns true.
        /// </summary>
        private bool Setup_Control()
        {
            if (m_mode == mode.Discovery)
            {
                if (NamedMethod.Schedule.IntervalType == IntervalEnum.Once ||
                    NamedMethod.Schedule.IntervalType == IntervalEnum.Unknown)
                {
                    //  Default setting is daily, starting at the next full hour
                    m_pollInterval = 1;
                    m_pollIntervalType = IntervalEnum.Day;
                    // This truncates to the current hour and then adds one. Example: 14:37 becomes
                    // 15:00 today, and 23:37 becomes 00:00 the next day. The schedule type is
                    // still "never", so this time is only a starting value shown in the controls.
                    m_nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    m_nextScheduledDateTime = m_nextScheduledDateTime.AddHours(1);
                    m_scheduleType = enumUserSelection.ScheduleNever;
                }
                else
                {
                    // A schedule interval that is not a whole number is truncated toward zero by
                    // the cast.
                    m_pollInterval = (int)NamedMethod.Schedule.Interval;
                    m_pollIntervalType = NamedMethod.Schedule.IntervalType;
                    m_nextScheduledDateTime = NamedMethod.Schedule.NextScheduledTime;
                    m_scheduleType = enumUserSelection.ScheduleEvery;
                }
            }
            return true;
        }



        #endregion

        public override bool OnApply()
        {
            return true;
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.tableCheckOptions.Visible = false;
            this.footNote1.Visible = true;
            this.noteLabel1.Text = getString("SDE_4_DATA_WILL");
        }

        #region "Utilities"
        /// <summary>
        /// true disables all of the interval and date controls, and false enables them. The two
        /// history check boxes are not affected.
        /// </summary>
        private void disableUIElements(bool boolDisable)
        {
            this.txtPollInterval1.Enabled = !boolDisable;
            this.selPollIntervalUnits1.Enabled = !boolDisable;
            this.selNextDateDay1.Enabled = !boolDisable;
            this.selNextDateMonth1.Enabled = !boolDisable;
            this.selNextDateYear1.Enabled = !boolDisable;
            this.selNextTimeHour1.Enabled = !boolDisable;
            this.selNextTimeMinute1.Enabled = !boolDisable;
        }

        /// <summary>
        /// The visible controls are always loaded from the fields. With boolLoadHidden set, the
        /// hidden copies are also overwritten, so the kept values become the current fields.
        /// </summary>
        private void setUIElementValues(bool boolLoadHidden)
        {
            txtPollInterval1.Text = m_pollInterval.ToString();
            if (boolLoadHidden == true)
            {
                hidPollInterval1.Value = m_pollInterval.ToString();
            }
            // If no unit item matches, for example Once or Unknown, the previous selection stays
            // as it is.
            if (selPollIntervalUnits1.Items.FindByValue(((int)(m_pollIntervalType)).ToString()) != null)
            {
                selPollIntervalUnits1.ClearSelection();
                selPollIntervalUnits1.Items.FindByValue(((int)(m_pollIntervalType)).ToString()).Selected = true;
            }
            if (boolLoadHidden == true)
            {
                hidPollIntervalUnits1.Value = Convert.ToInt32(m_pollIntervalType).ToString();
            }
            // Day, month, hour and minute map to index = value - 1 or index = value only because
            // Page_Load fills those lists in ascending order starting at 1 or 0. Changing the
            // order or the first item of any list breaks this mapping.
            selNextDateDay1.SelectedIndex = m_nextScheduledDateTime.Day - 1;
            if (boolLoadHidden == true)
            {
                // Setting a drop-down's SelectedIndex outside its item range throws, so this list
                // shows only the current year and the nine after it. A stored date more than nine
                // years ahead, or in a past year, makes the index fall outside 0..9, and the year
                // selection is then left as it is. Example: a 2031 date viewed in 2025 gives
                // index 6, and a 2024 date gives -1.
                hidNextDateDay1.Value = m_nextScheduledDateTime.Day.ToString();
            }
            selNextDateMonth1.SelectedIndex = m_nextScheduledDateTime.Month - 1;
            if (boolLoadHidden == true)
            {
                hidNextDateMonth1.Value = m_nextScheduledDateTime.Month.ToString();
            }
            DateTime l_resultTime = DateTime.Now;
            int l_yearIndex = m_nextScheduledDateTime.Year - l_resultTime.Year;
            if (l_yearIndex >= 0 && l_yearIndex < selNextDateYear1.Items.Count)
            {
                selNextDateYear1.SelectedIndex = l_yearIndex;
            }
            if (boolLoadHidden == true)
            {
                hidNextDateYear1.Value = m_nextScheduledDateTime.Year.ToString();
            }
            selNextTimeHour1.SelectedIndex = m_nextScheduledDateTime.Hour;
            if (boolLoadHidden == true)
            {
                hidNextTimeHour1.Value = m_nextScheduledDateTime.Hour.ToString();
            }
            selNextTimeMinute1.SelectedIndex = m_nextScheduledDateTime.Minute;
            if (boolLoadHidden == true)
            {
                hidNextTimeMinute1.Value = m_nextScheduledDateTime.Minute.ToString();
            }
            if (m_collectPageCountHistory == true)
            {
                chkCollectPageCountHistory1.Checked = true;
                if (boolLoadHidden == true)
                {
                    hidCollectPageCountHistory.Value = bool.TrueString;
                }
            }
            else
            {
                chkCollectPageCountHistory1.Checked = false;
                if (boolLoadHidden == true)
                {
                    hidCollectPageCountHistory.Value = bool.FalseString;
                }
            }
            if (m_collectAlertHistory == true)
            {
                chkCollectAlertHistory1.Checked = true;
                if (boolLoadHidden == true)
                {
                    hidCollectAlertHistory1.Value = bool.TrueString;
                }
            }
            else
            {
                chkCollectAlertHistory1.Checked = false;
                if (boolLoadHidden == true)
                {
                    hidCollectAlertHistory1.Value = bool.FalseString;
                }
            }
        }


        #endregion
    }
}
