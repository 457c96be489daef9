namespace Obrefen.CWW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;  
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    using Obrefen.CWW.CWWLib;
    using Obrefen.Scheduler;
    using Obrefen.Gardetra.WidgetsServerControls;
    using MimeZo.SecurityProvider;
  
    using FeaturelLicensingDM = MimeZo.FeatureLicensing.Lib;
    
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "User Control extends .ascx")]
    public class Networkuc_config_statistics : CWWBaseControl
    {
        #region CtrlModes
        public enum mode
        {
            Unknown = 0,
            Group = 1,
            Directory = 2,
            Server = 3,
            Discovery = 4
        }
        #endregion

        #region Controls
        protected HtmlInputHidden hidStatisticsShowParent1;
        protected BoundBox boxMain;
        protected BoundBox_Head headTitle;
        protected System.Web.UI.WebControls.Table Table1;
        protected TableRow tr_radUseParent1;
        protected RadioButton radUseParent1;
        protected TableRow tr_radUseSystemDefault1;
        protected RadioButton radUseSystemDefault1;
        protected StyledLabel label_UseSysDefault;
        protected StyledLabel lblUseSysDefNoteNumber;
        protected RadioButton radNever1;
        protected RadioButton radEvery1;
        protected TextBox txtPollInterval1;
        protected CustomValidator valPollInterval1;
        protected HtmlInputHidden hidPollInterval1;
        protected DropDownList selPollIntervalUnits1;
        protected HtmlInputHidden hidPollIntervalUnits1;
        protected DropDownList selNextDateDay1;
        protected HtmlInputHidden hidNextDateDay1;
        protected DropDownList selNextDateMonth1;
        protected HtmlInputHidden hidNextDateMonth1;
        protected DropDownList selNextDateYear1;
        protected HtmlInputHidden hidNextDateYear1;
        protected CustomValidator valNextDate1;
        protected DropDownList selNextTimeHour1;
        protected HtmlInputHidden hidNextTimeHour1;
        protected DropDownList selNextTimeMinute1;
        protected HtmlInputHidden hidNextTimeMinute1;
        protected CustomValidator valNextTime1;
        protected System.Web.UI.WebControls.Table tableCheckOptions;
        protected StyledLabel StyledLabel6;
        protected CheckBox chkCollectPageCountHistory1;
        protected CustomValidator valCollectPageCountHistory1;
        protected HtmlInputHidden hidCollectPageCountHistory;
        protected CheckBox chkCollectAlertHistory1;
        protected CustomValidator valCollectAlertHistory1;
        protected HtmlInputHidden hidCollectAlertHistory1;
        protected BoundBox_Foot footNote1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note Foot_Note2;
        protected BoundBox_Foot_Note noteLabel;
        #endregion

        #region privates

        private bool m_showUseParent;
        private bool m_showUseSystemDefault;

        private enumUserSelection m_scheduleType;
        private int m_pollInterval;
        private IntervalEnum m_pollIntervalType;
        private DateTime m_nextScheduledDateTime;
        private bool m_collectPageCountHistory;
        private bool m_collectAlertHistory;

        private mode m_mode = mode.Unknown;
        private string m_eventID; 

        private bool m_blShowCheckOptions = true;
        private int m_iFootNoteNumber = 2; //There are always two footnotes, one optional footnote2.

        private string m_strSectionTitle = "SDE_HISTORY_RETRIEVAL"; //section title can be different.

        private bool m_startHidden = true;
        private bool m_ForceSetUIElements; // added to handle issue with setting UI elements 

        public bool ForceSetUIElements
        {
            get
            {
                return this.m_ForceSetUIElements;
            }

            set
            {
                this.m_ForceSetUIElements = value;
            }
        }

        private NamedDiscMethod m_namedMethod; // added for Discovery Settings Control
        #endregion
        
        #region Constructor + Page_Init
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "mode", Justification = "N/A")]
        public string Mode { set { m_mode = (mode)Enum.Parse(typeof(mode), value); } }
        public string EventID { get { return m_eventID; } set { m_eventID = value; } }

        public Networkuc_config_statistics()
        {
            // Page_Init is attached in the constructor so that InitializeComponent runs during
            // Init, before Page_Load reads tableCheckOptions.Visible and the footnote.
            base.Init += Page_Init;
        }

        public string SectionTitle
        {
            get { return m_strSectionTitle; }
            set { m_strSectionTitle = value; }
        }

        public int FootNoteNumber
        {
            get { return m_iFootNoteNumber; }
            set { m_iFootNoteNumber = value; }
        }

        public string FootNote
        {
            get { return noteLabel.Text; }
            set { noteLabel.Text = value; }
        }

        public string FootNote2
        {
            get { return Foot_Note2.Text; }
            set { Foot_Note2.Text = value; }
        }

        public bool showCheckOptions
        {
            get { return m_blShowCheckOptions; }
            set { m_blShowCheckOptions = value; }
        }

        public bool showUseParent
        {
            get { return m_showUseParent; }
            set {
                m_showUseParent = value;
                // The choice is also kept in a hidden field, because on postback Page_Load takes
                // the row's visibility from that field and not from this property.
                hidStatisticsShowParent1.Value = m_showUseParent ? "1" : "0";
            }
        }

        public bool showUseSystemDefault
        {
            get { return m_showUseSystemDefault; }
            set { m_showUseSystemDefault = value; }
        }

        public enumUserSelection scheduleType
        {
            get { return m_scheduleType; }
            set { m_scheduleType = value; }
        }

        public int pollInterval
        {
            get { return m_pollInterval; }
            set { m_pollInterval = value; }
        }

        public IntervalEnum pollIntervalType
        {
            get { return m_pollIntervalType; }
            set { m_pollIntervalType = value; }
        }

        public DateTime nextScheduledDateTime
        {
            get { return m_nextScheduledDateTime; }
            set { m_nextScheduledDateTime = value; }
        }

        public bool collectPageCountHistory
        {
            get { return m_collectPageCountHistory; }
            set { m_collectPageCountHistory = value; }
        }

        public bool collectAlertHistory
        {
            get { return m_collectAlertHistory; }
            set { m_collectAlertHistory = value; }
        }

        public bool StartHidden
        {
            get
            {
                return m_startHidden;
            }

            set
            {
                m_startHidden = value;
            }
        }

        public NamedDiscMethod NamedMethod // added for Discovery Settings Control
        {
            get { return m_namedMethod;  }
            set { m_namedMethod = value; }
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Server-side check for the whole schedule. It returns false and marks the matching
        /// validators when the input is rejected. The fields are always filled from the hidden
        /// fields first. Only when "Every" is chosen and each check passes are they overwritten
        /// with what the user entered. Whatever the outcome, m_scheduleType is set from the checked
        /// radio button.
        /// </summary>
        public bool isValid()
        {
            bool result = true;

            disableUIElements(false); //Need to reenable the pk_schedule_interval and class_selectedDate controls to read their values. Attempts to read their values have -1 (???) as the selected value.
 
            int parsedInterval; int parsedUnits; int parsedYear; int parsedMonth; int parsedDay; int parsedHour; int parsedMinute;
            // Every hidden value must pass the request-data check before any of them is parsed. If
            // a single one fails, the fields keep their previous values and the DateTime
            // constructor is never reached with that input.
            if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedInterval, hidPollInterval1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedUnits, hidPollIntervalUnits1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedYear, hidNextDateYear1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedMonth, hidNextDateMonth1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedDay, hidNextDateDay1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedHour, hidNextTimeHour1.Value) &&
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedMinute, hidNextTimeMinute1.Value))
            {
                m_pollInterval = Convert.ToInt32(hidPollInterval1.Value); //These values will be reset to the entered data in a moment. Get this data first.
                m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits1.Value);
			    m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear1.Value),
				    Convert.ToInt32(hidNextDateMonth1.Value),
				    Convert.ToInt32(hidNextDateDay1.Value),
				    Convert.ToInt32(hidNextTimeHour1.Value),
				    Convert.ToInt32(hidNextTimeMinute1.Value),
                    0);                
            }

            // The hidden field holds bool.TrueString or bool.FalseString. Any other text,
            // including an empty value, counts as false.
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

            // Singapore Changes for when "Every" is selected , to set up the UI elements
            if (radEvery1.Checked && ForceSetUIElements)
            {
                setUIElementValues(true);
            }

            if (radEvery1.Checked)
            {  //need to revalidate the data in here, since the client side validators will never fire.
                int pollInterval = 0; //verify that the poll interval is a valid integer with a value greater than zero - but the value must be less than 32,767.
				try
				{
                    // Convert.ToInt32 runs only when the check passes. A FormatException or
                    // OverflowException is caught below and reported as an invalid interval.
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out pollInterval, txtPollInterval1.Text))
                    {
                        pollInterval = Convert.ToInt32(txtPollInterval1.Text);
                    }
				}
				catch (FormatException)
				{
					valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"), IconType.ERROR);
					valPollInterval1.IsValid = false;
					result = false;
				}
				catch (OverflowException)
				{
					valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"), IconType.ERROR);
					valPollInterval1.IsValid = false;
					result = false;
				}
                // Zero and negative values are rejected with a separate message from the parse
                // failures.
                if (result && pollInterval <= 0)
                {
                    valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"), IconType.ERROR);
                    valPollInterval1.IsValid = false;
                    result = false;
                }
                // The entered values replace the stored ones only when the interval passed. On
                // failure the hidden-field values read earlier are kept.
                if (result)
                {
                    m_pollInterval = pollInterval;
                    m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits1.SelectedValue);
                }

                if (result)
                {
                    try
                    {
                        // The DateTime constructor throws ArgumentOutOfRangeException for a day
                        // the month does not have. For example, 31 with month 2 is caught below as
                        // an invalid date and time.
                        m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear1.SelectedValue),
                            Convert.ToInt32(selNextDateMonth1.SelectedValue),
                            Convert.ToInt32(selNextDateDay1.SelectedValue),
                            Convert.ToInt32(selNextTimeHour1.SelectedValue),
                            Convert.ToInt32(selNextTimeMinute1.SelectedValue),
                            0);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
					    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.ERROR);
					    valNextDate1.IsValid = false;
					    valNextTime1.IsValid = false;
					    result = false;
                    }
                    catch (FormatException) 
                    { 
					    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.ERROR);
					    valNextDate1.IsValid = false;
					    valNextTime1.IsValid = false;
					    result = false;
                    }
                    catch (OverflowException) 
                    { 
					    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.ERROR);
					    valNextDate1.IsValid = false;
					    valNextTime1.IsValid = false;
					    result = false;
                    }
                }

                // Compared with local DateTime.Now, so a start time earlier than the current
                // server time is rejected.
                if (result && m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
                {
                    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), IconType.ERROR);
                    valNextDate1.IsValid = false;
                    valNextTime1.IsValid = false;
                    result = false;
                }// It must be later than NOW.

                // The "at least one kind of history" rule applies only when the checkbox table is
                // visible. When it is hidden, the flags keep the values read from the hidden
                // fields.
                if (result && tableCheckOptions.Visible)
                {
                    if (!chkCollectPageCountHistory1.Checked && !chkCollectAlertHistory1.Checked)
                    {
                        valCollectPageCountHistory1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"), IconType.ERROR);
                        valCollectPageCountHistory1.IsValid = false;
                        valCollectAlertHistory1.IsValid = false;
                        result = false;
                    }
                    else
                    {
                        m_collectPageCountHistory = chkCollectPageCountHistory1.Checked;
                        m_collectAlertHistory = chkCollectAlertHistory1.Checked;
                    }
                }
            }

            // For any choice other than "Every", the visible controls are put back to the stored
            // schedule. The hidden fields are left as they were.
            if (!radEvery1.Checked)
            {
                setUIElementValues(false); //this reset has to happend when validate is clicked. User may select 'use system default' or 'never' to override what they set with the 'every' setting.
            }

            // Singapore Changes for when "Every" is selected , to set up the UI elements
            if (radEvery1.Checked && ForceSetUIElements)
            {
                setUIElementValues(true);
            }

            // After this call the controls stay disabled unless "Every" is checked, in which case
            // they are enabled again below.
            disableUIElements(true);  //Need to disable the disabled HTML_SELECT controls again after reading their values. If they are left enabled, the app will bomb during viewstate generation. Very odd behaviour.

            if (radUseParent1.Checked)
            {
                m_scheduleType = enumUserSelection.useParent;
            }
            else if (radUseSystemDefault1.Checked)
            {
                m_scheduleType = enumUserSelection.useSys;
            }
            else if (radNever1.Checked)
            {
                m_scheduleType = enumUserSelection.never;
            }
            else if (radEvery1.Checked)
            {
                m_scheduleType = enumUserSelection.every;
                disableUIElements(false);
            }            

            return result;
        }

        /// <summary>
        /// Validator handler for the interval. Apart from validating, it also loads the stored
        /// schedule from the hidden fields and sets m_scheduleType. Any exception marks the input
        /// invalid rather than propagating.
        /// </summary>
        public void ValidPollInterval1(object source, ServerValidateEventArgs args)
        {
            try
            {
                disableUIElements(false); //Need to reenable the pk_schedule_interval and class_selectedDate controls to read their values. Attempts to read their values have -1 (???) as the selected value.

                int parsedInterval; int parsedUnits; int parsedYear; int parsedMonth; int parsedDay; int parsedHour; int parsedMinute;
                if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedInterval, hidPollInterval1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedUnits, hidPollIntervalUnits1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedYear, hidNextDateYear1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedMonth, hidNextDateMonth1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedDay, hidNextDateDay1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedHour, hidNextTimeHour1.Value) &&
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out parsedMinute, hidNextTimeMinute1.Value))
                {
                    m_pollInterval = Convert.ToInt32(hidPollInterval1.Value); //These values will be reset to the entered data in a moment. Get this data first.
                    m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits1.Value);
                    m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear1.Value),
				        Convert.ToInt32(hidNextDateMonth1.Value),
				        Convert.ToInt32(hidNextDateDay1.Value),
				        Convert.ToInt32(hidNextTimeHour1.Value),
				        Convert.ToInt32(hidNextTimeMinute1.Value),
                        0);
                }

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

                // The check runs only while the control is visible, so a hidden panel never fails
                // validation.
                if (radEvery1.Checked && Visible)
                {
                    int pollInterval = 0; //verify that the poll interval is a valid integer with a value greater than zero - but the value must be less than 32,767.
                    try
                    {
                        if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out pollInterval, txtPollInterval1.Text))
                        {
                            pollInterval = Convert.ToInt32(txtPollInterval1.Text);
                        }
                    }
                    catch
                    {
                        valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"), IconType.ERROR);
                        valPollInterval1.IsValid = false;
                        args.IsValid = false;
                    }
                    if (args.IsValid && pollInterval <= 0)
                    {
                        valPollInterval1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"), IconType.ERROR);
                        valPollInterval1.IsValid = false;
                        args.IsValid = false;
                    }       
                    if (args.IsValid)
                    {
                        m_pollInterval = pollInterval;
                        m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits1.SelectedValue);
                        // The accepted interval is written back to the hidden fields, so the next
                        // postback reads it as the stored value.
                        hidPollInterval1.Value = m_pollInterval.ToString();
                        hidPollIntervalUnits1.Value = Convert.ToInt32(m_pollIntervalType).ToString();
                    }
                }

                if (!radEvery1.Checked)
                {
                    setUIElementValues(false); //this reset has to happend when validate is clicked. User may select 'use system default' or 'never' to override what they set with the 'every' setting.
                }

                // Singapore Changes for when "Every" is selected , to set up the UI elements
                if (radEvery1.Checked && ForceSetUIElements)
                {
                    setUIElementValues(true);
                }

                disableUIElements(true);  //Need to disable the disabled HTML_SELECT controls again after reading their values. If they are left enabled, the app will bomb during viewstate generation. Very odd behaviour.

                if (radUseParent1.Checked)
                {
                    m_scheduleType = enumUserSelection.useParent;
                }
                else if (radUseSystemDefault1.Checked)
                {
                    m_scheduleType = enumUserSelection.useSys;
                }
                else if (radNever1.Checked)
                {
                    m_scheduleType = enumUserSelection.never;
                }
                else if (radEvery1.Checked)
                {
                    m_scheduleType = enumUserSelection.every;
                    disableUIElements(false);
                }
            }
            catch (Exception)
            {
                args.IsValid = false;
            }
        }

        /// <summary>
        /// Validator handler for the start date and time. It runs only when "Every" is checked and
        /// the control is visible. A parse or range error and a past time each mark both date
        /// validators invalid.
        /// </summary>
        public void ValidNextTime1(object source, ServerValidateEventArgs args)
        {
            try
            {
                if (radEvery1.Checked && this.Visible)
                {
                    try
                    {
                        m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear1.SelectedValue),
                            Convert.ToInt32(selNextDateMonth1.SelectedValue),
                            Convert.ToInt32(selNextDateDay1.SelectedValue),
                            Convert.ToInt32(selNextTimeHour1.SelectedValue),
                            Convert.ToInt32(selNextTimeMinute1.SelectedValue),
                            0);
                    }
                    catch
                    {
					    valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.ERROR);
					    valNextDate1.IsValid = false;
					    valNextTime1.IsValid = false;
					    args.IsValid = false;
                    }

                    if (args.IsValid)
                    {
                        if (m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
                        {
                            valNextDate1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), IconType.ERROR);
                            valNextDate1.IsValid = false;
                            valNextTime1.IsValid = false;
                            args.IsValid = false;
                        }// It must be later than NOW.
                        else
                        {
                            // An accepted date and time is written back to the hidden fields, so
                            // it survives the next postback.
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

        /// <summary>
        /// Validator handler that requires at least one kind of history to be checked. It applies
        /// only to "Every" with the checkbox table shown.
        /// </summary>
        public void ValidPageCountHistory1(object source, ServerValidateEventArgs args)
        {
            try
            {
                if (radEvery1.Checked && tableCheckOptions.Visible)
                {
                    if (!chkCollectPageCountHistory1.Checked && !chkCollectAlertHistory1.Checked)
                    {
                        valCollectPageCountHistory1.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"), IconType.ERROR);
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

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns the interval text box and the five schedule dropdowns on or off together. The
        /// hidden fields are not touched, so the stored schedule is kept even while the visible
        /// controls are disabled.
        /// </summary>
        private void disableUIElements(bool boolDisable)
        {
            txtPollInterval1.Enabled = !boolDisable;
            selPollIntervalUnits1.Enabled = !boolDisable;
            selNextDateDay1.Enabled = !boolDisable;
            selNextDateMonth1.Enabled = !boolDisable;
            selNextDateYear1.Enabled = !boolDisable;
            selNextTimeHour1.Enabled = !boolDisable;
            selNextTimeMinute1.Enabled = !boolDisable;
        }

        /// <summary>
        /// Copies the fields into the visible controls. With boolLoadHidden true it also writes the
        /// hidden fields, which the validators read back as the stored schedule on the next
        /// postback. With false only the visible controls change, so the stored values stay as they
        /// were.
        /// </summary>
        private void setUIElementValues(bool boolLoadHidden)
        {
            txtPollInterval1.Text = m_pollInterval.ToString();
            if (boolLoadHidden) {hidPollInterval1.Value = m_pollInterval.ToString();}

            // The units list is looked up by value rather than by index, because its values are
            // the IntervalEnum numbers and not positions. If no item matches, the current
            // selection is left unchanged.
            if (selPollIntervalUnits1.Items.FindByValue(((int)m_pollIntervalType).ToString()) != null)
            {
                selPollIntervalUnits1.ClearSelection();
                selPollIntervalUnits1.Items.FindByValue(((int)m_pollIntervalType).ToString()).Selected = true;
            }
            if (boolLoadHidden) { hidPollIntervalUnits1.Value = Convert.ToInt32(m_pollIntervalType).ToString(); }

            // The day list holds 1..31 in order, so the index is the day minus one. For example,
            // day 15 selects index 14.
            selNextDateDay1.SelectedIndex = m_nextScheduledDateTime.Day - 1;
            if (boolLoadHidden) { hidNextDateDay1.Value = m_nextScheduledDateTime.Day.ToString(); }
            // The month list is built as 1..12 in order, so March (3) is index 2.
            selNextDateMonth1.SelectedIndex = m_nextScheduledDateTime.Month - 1;
            if (boolLoadHidden) { hidNextDateMonth1.Value = m_nextScheduledDateTime.Month.ToString(); }
            // The year list starts at the current year and holds ten entries. A date two years
            // ahead therefore selects index 2. A year before the current one, or ten or more
            // years ahead, gives an index outside the list, and the year selection is then left
            // as it is.
            int yearIndex = m_nextScheduledDateTime.Year - DateTime.Now.Year;
            if (yearIndex >= 0 && yearIndex < selNextDateYear1.Items.Count)
            {
                selNextDateYear1.SelectedIndex = yearIndex;
            }
            if (boolLoadHidden) { hidNextDateYear1.Value = m_nextScheduledDateTime.Year.ToString(); }
            // The hour list holds 0..23, so the hour value is also its index. For example, 14:00
            // selects index 14.
            selNextTimeHour1.SelectedIndex = m_nextScheduledDateTime.Hour;
            if (boolLoadHidden) { hidNextTimeHour1.Value = m_nextScheduledDateTime.Hour.ToString();  }
            // The minute list holds 0..59, so the minute value is also its index.
            selNextTimeMinute1.SelectedIndex = m_nextScheduledDateTime.Minute;
            if (boolLoadHidden) { hidNextTimeMinute1.Value = m_nextScheduledDateTime.Minute.ToString(); }

            if (m_collectPageCountHistory)
            {
                chkCollectPageCountHistory1.Checked = true;
                if (boolLoadHidden) { hidCollectPageCountHistory.Value = bool.TrueString; }
            }
            else
            {
                chkCollectPageCountHistory1.Checked = false;
                if (boolLoadHidden) { hidCollectPageCountHistory.Value = bool.FalseString; }
            }

            if (m_collectAlertHistory)
            {
                chkCollectAlertHistory1.Checked = true;
                if (boolLoadHidden) { hidCollectAlertHistory1.Value = bool.TrueString; }
            }
            else
            {
                chkCollectAlertHistory1.Checked = false;
                if (boolLoadHidden) { hidCollectAlertHistory1.Value = bool.FalseString; }
            }
        }

        #endregion

        #region Page_Load
        /// <summary>
        /// Builds the lists and selects the stored schedule only on the first load. Postbacks only
        /// reconcile the "use parent" row and return before any list is filled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (IsPostBack)
                {
                    // If the "use parent" option was selected but is now flagged hidden, "Never"
                    // is selected instead. This keeps the hidden row from staying the chosen
                    // option.
                    if (tr_radUseParent1.Visible && hidStatisticsShowParent1.Value.Equals("0") && radUseParent1.Checked)
                    {
                        radNever1.Checked = true;
                    }

                    // The visibility of the "use parent" row comes from the hidden field, which
                    // the showUseParent setter writes as "1" or "0".
                    tr_radUseParent1.Visible = hidStatisticsShowParent1.Value.Equals("1");
                    return;
                }   
                // Setup_Control as shown always returns true. The early return is only taken if it
                // reports a failure.
                if (!Setup_Control())
                    return;//we dnt want to continue, since we already prompted a message.

                this.headTitle.Text = LangObject.getString(LangID, m_strSectionTitle);
                label_UseSysDefault.Text = LangObject.getString(LangID, m_strSectionTitle);
                //The defaults for the selects are set by the .aspx. Disable the pk_schedule_interval and class_selectedDate controls if the radio defaults to something other than radEvery.
                disableUIElements(true);
                if (!m_showUseSystemDefault)
                {
                    tr_radUseSystemDefault1.Visible = false;
                }
                else
                {
                    label_UseSysDefault.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT");
                    lblUseSysDefNoteNumber.Text = "[" + m_iFootNoteNumber.ToString() + "]";
                }

                tr_radUseParent1.Visible = hidStatisticsShowParent1.Value.Equals("1");

                if (!m_blShowCheckOptions) 
                {
                    tableCheckOptions.Visible = false;
                }
                if (m_scheduleType == enumUserSelection.useParent)
                {
                    radUseParent1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.useSys)
                {
                    radUseSystemDefault1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.never)
                {
                    radNever1.Checked = true;
                }
                else if (m_scheduleType == enumUserSelection.every)
                {
                    radEvery1.Checked = true;
                    disableUIElements(false);
                }

                // Each unit item's value is the IntervalEnum number, which isValid casts straight
                // back to IntervalEnum.
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS"), Convert.ToInt32(IntervalEnum.DAYS).ToString()));
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_WEEKS"), Convert.ToInt32(IntervalEnum.WEEKS).ToString()));
                selPollIntervalUnits1.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MONTHS"), Convert.ToInt32(IntervalEnum.MONTHS).ToString()));

                //Build the dropdown list data for the next date
                int i;
        		for (i=1; i <= 31; i++)
		        {
    		        selNextDateDay1.Items.Add(new ListItem(i.ToString(), i.ToString()));
		        }

                //We build the months manually.
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                selNextDateMonth1.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

                // The ten years run from the current year. setUIElementValues depends on this
                // start when it computes the selected index.
                for (i=0; i < 10; i++)
		        {
                    DateTime Now = DateTime.Now;
                    Now = Now.AddYears(i);
			        string year = Now.Year.ToString();
    		        selNextDateYear1.Items.Add(new ListItem(year, year));
		        }

                for (i=0; i <= 23; i++)
		        {
    		        selNextTimeHour1.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
		        }
                for (i=0; i <= 59; i++)
		        {
    		        selNextTimeMinute1.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));
		        }

                // Must run after every list is filled, because it selects items by index and by
                // value.
                setUIElementValues(true);

                if (m_showUseSystemDefault)
                {
                    // Produces "[n]&nbsp;" followed by the localized text, where %s is replaced by
                    // a link to the statistics data page. For example, with the default footnote
                    // number this begins "[2]&nbsp;".
                    noteLabel.Text = "[" + m_iFootNoteNumber.ToString() + "]&nbsp;" + LangObject.getString(LangID, "SDE_SYSTEM_DEFAULT_DEFINED").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Network/statData.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_HISTORICAL_DATA1") + "</a>");
                }

                if (noteLabel.Text != "")
                {
                    footNote1.Visible = true;
                }

                if (m_startHidden)
                {
                    boxMain.Type = CollapseType.collapsed;
                }
            }
        }
        #endregion

        /// <summary>
        /// In Discovery mode, seeds the schedule from NamedMethod. Other modes leave the fields as
        /// set by their properties.
        /// </summary>
        private bool Setup_Control()
        {
            if (this.m_mode == mode.Discovery)
            {
                
                //Crossing "system default"(Manual) call . With "NAMED" version. which differ a bit
                if ((this.NamedMethod.Schedule.IntervalType == IntervalEnum.MANUAL) || (this.NamedMethod.Schedule.IntervalType == IntervalEnum.MANUAL_MANDATORY))
                {
                

                    //Poll time is set to next hour
                    this.m_pollInterval = 1;
                    this.m_pollIntervalType = IntervalEnum.DAYS;
                    // The time is truncated to the hour before adding one. For example, 14:37
                    // becomes 14:00 and then 15:00, which is always in the future.
                    this.m_nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    this.m_nextScheduledDateTime = this.m_nextScheduledDateTime.AddHours(1);

                    //The next Discovery will clash with the Device Event if we leave it at "every"
                    this.m_scheduleType = enumUserSelection.never;
                }
                else
                {

                    // The cast to int drops any fractional part of Interval.
                    this.m_pollInterval = (int)this.NamedMethod.Schedule.Interval;
                    this.m_pollIntervalType = this.NamedMethod.Schedule.IntervalType;
                    this.m_nextScheduledDateTime = this.NamedMethod.Schedule.NextScheduledTime;

                    //Discovery wont be run at creation, and it is scheduled to run,
                    //per definition
                    this.m_scheduleType = enumUserSelection.every;

                }
            }

            return true;
            
        }
       

        /// <summary>
        /// Saves the schedule. When "Every" is not checked the event is stored as MANUAL, but the
        /// interval and next time are still written from the fields.
        /// </summary>
        public override bool OnApply()
        {          
            SchedulerEvent tmpEvent = new SchedulerEvent(GS, string.IsNullOrEmpty(m_eventID) ? "PrinterExtendedSecurityData" : m_eventID, false);

            tmpEvent.IntervalType = radEvery1.Checked ? m_pollIntervalType : IntervalEnum.MANUAL;
            tmpEvent.Interval = m_pollInterval;
            tmpEvent.IncludeInSummary = true;
            tmpEvent.NextScheduledTime = m_nextScheduledDateTime;

            tmpEvent.Save();

            return true;
        }
        #region Page_Init
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the checkbox table by default. While it stays hidden, the "at least one history
        /// type" checks are skipped and the history flags come only from the hidden fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableCheckOptions.Visible = false; // Widget Not required for page_stat_data.aspx
            this.FootNote = getString("SDE_DATA_WILL_ONLY");
        }
        #endregion
    }
}
