using System;
using System.ComponentModel;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;

namespace Obrefen.CWW
{
	public partial class reportGraphParameters : CWWBaseControl
	{
        public int ReportGraphID
        {
            get { return _reportGraphID; }
            set { _reportGraphID = value;  }
        }

        public GraphReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        public ReportGraph ReportGraph
        {
            get { return _reportGraphObj; }
            set { _reportGraphObj = value; }
        }

        /// <summary>
        /// Page_Init is attached in the constructor so it runs during the control's Init phase.
        /// </summary>
        public reportGraphParameters()
        {
            Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// Server validator for the period size. It only checks when the control is visible and
        /// "previous" is selected, and the value must be a whole number above zero.
        /// </summary>
        protected void isPeriodSizeValid(Object source, ServerValidateEventArgs args)
        {
            if (Visible == false)
                return;

            // ReportType is read back from _reportGraphObj through its string form. This needs
            // _reportGraphObj to be set whenever the control is visible.
            this._reportType = (GraphReportType)Enum.Parse(typeof(GraphReportType), this._reportGraphObj.ReportType.ToString());

            // check to see if our control is valid first
            if (Page.IsValid == true && previousRadio.Checked == true)
            {
                string checkValue;
                CustomValidator valObj = (CustomValidator)source;

                // int.Parse throws on text that is not a number or is too large for an int. The
                // catch turns that into the same "period must be" message as a blank or
                // non-positive entry.
                try
                {
                    // check period size only if previous is selected
                    checkValue = this.periodSizeBox.Text;

                    // if entry is blank, it's invalid
                    if (checkValue.Length == 0)
                    {
                        valObj.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"),
                            IconType.Warning);

                        args.IsValid = false;
                    }
                    else if (int.Parse(checkValue) <= 0)
                    {
                        valObj.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"),                          
                            IconType.Warning);

                        args.IsValid = false;
                    }
                }
                catch (Exception e)
                {
                    e.StackTrace.ToString();

                    valObj.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"),
                        IconType.Warning);

                    args.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Server validator for the start date. It only runs when "fixed dates" is selected and the
        /// page is still valid.
        /// </summary>
        protected void isValidstartDate(Object source, ServerValidateEventArgs args)
        {
            // we only care about dates if that this fixed dates was selected
            if (fixedDatesRadio.Checked == false)
                return;

            // check to see if our control is valid first
            if (Page.IsValid == true)
            {
                int startYear = Convert.ToInt32(this.startYear.SelectedValue);
                int startMonth = Convert.ToInt32(this.startMonth.SelectedValue);
                int startDay = Convert.ToInt32(this.startDay.SelectedValue);
                int startHour = Convert.ToInt32(this.startHour.SelectedValue);
                int startMinute = Convert.ToInt32(this.startMinute.SelectedValue);

                // The DateTime constructor throws ArgumentOutOfRangeException for impossible
                // combinations such as 31 April, which the day list allows.
                try
                {
                    DateTime startDate = new DateTime(startYear, startMonth, startDay, startHour, startMinute, 0);

                }
                catch (System.ArgumentOutOfRangeException eObj)
                {
                    eObj.StackTrace.ToString();
                    validstartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"),
                        IconType.Warning);

                    args.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Server validator for the end date. It rejects an impossible end date first and only then
        /// checks the order, so the comparison never builds an invalid end date.
        /// </summary>
        protected void isValidendDate(Object source, ServerValidateEventArgs args)
        {
            // we only care about dates if that this fixed dates was selected
            if (fixedDatesRadio.Checked == false)
                return;

            // check to see if our control is valid first
            if (Page.IsValid == true)
            {
                int endYear = Convert.ToInt32(this.endYear.SelectedValue);
                int endMonth = Convert.ToInt32(this.endMonth.SelectedValue);
                int endDay = Convert.ToInt32(this.endDay.SelectedValue);
                int endHour = Convert.ToInt32(this.endHour.SelectedValue);
                int endMinute = Convert.ToInt32(this.endMinute.SelectedValue);

                int startYear = Convert.ToInt32(this.startYear.SelectedValue);
                int startMonth = Convert.ToInt32(this.startMonth.SelectedValue);
                int startDay = Convert.ToInt32(this.startDay.SelectedValue);
                int startHour = Convert.ToInt32(this.startHour.SelectedValue);
                int startMinute = Convert.ToInt32(this.startMinute.SelectedValue);

                try
                {
                    // if this is checked, end date should come AFTER start date
                    DateTime endDate = new DateTime(endYear, endMonth, endDay, endHour, endMinute, 0);
                }
                catch (System.ArgumentOutOfRangeException eObj)
                {
                    eObj.StackTrace.ToString();
                    validendDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"),
                        IconType.Warning);

                    args.IsValid = false;
                    // Returning here skips the order check, because the end date cannot be built.
                    return;
                }

                if (args.IsValid == true)
                {
                    DateTime endDate = new DateTime(endYear, endMonth, endDay, endHour, endMinute, 0);
                    DateTime startDate = new DateTime(startYear, startMonth, startDay, startHour, startMinute, 0);

                    // Equal start and end dates pass, since only a start after the end is
                    // rejected.
                    if (startDate > endDate)
                    {
                        validendDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST"),
                            IconType.Warning);

                        args.IsValid = false;
                    }
                }
            }
        }

        // this will set the combo boxes for selecting periods
        private void Construct_Period()
        {
            // Each item's value is the TimeSpanType name, which SaveReportParameters and Page_Load
            // rely on for the round trip.
            periodDropDown.Items.Add(new ListItem(getString("SDE_HOURS"), TimeSpanType.Hours.ToString()));
            periodDropDown.Items.Add(new ListItem(getString("SDE_DAYS"), TimeSpanType.Days.ToString()));
            periodDropDown.Items.Add(new ListItem(getString("SDE_WEEKS"), TimeSpanType.Weeks.ToString()));
            periodDropDown.Items.Add(new ListItem(getString("SDE_MONTHS"), TimeSpanType.Months.ToString()));
            periodDropDown.Items.Add(new ListItem(getString("SDE_YEARS"), TimeSpanType.Years.ToString()));        
        }

        // this will set the combo boxes for fixed start and end dates
        private void Construct_Date()
        {
            // The date is read once, so every default below is based on the same day.
            DateTime currentDate = DateTime.Today;

            startDay.Items.Clear();
            endDay.Items.Clear();
            // Every month offers days 1 to 31. Impossible dates such as 30 February are rejected
            // by the date validators, not by these lists.
            for (int day = 1; day <= 31; day++)
            {
                startDay.Items.Add(day.ToString());
                endDay.Items.Add(day.ToString());
            }

            startMonth.Items.Clear();
            endMonth.Items.Clear();
            for (int month = 1; month <= 12; month++)
            {
                switch (month)
                {
                    case 1:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                        break;
                    case 2:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                        break;
                    case 3:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                        break;
                    case 4:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                        break;
                    case 5:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                        break;
                    case 6:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                        break;
                    case 7:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                        break;
                    case 8:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                        break;
                    case 9:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                        break;
                    case 10:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                        break;
                    case 11:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                        break;
                    case 12:
                        startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
                        endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
                        break;
                }
            }

            startHour.Items.Clear();
            endHour.Items.Clear();
            for (int hour = 0; hour < 24; hour++)
            {
                startHour.Items.Add(String.Format("{0:d2}", hour));
                endHour.Items.Add(String.Format("{0:d2}", hour));
            }

            startMinute.Items.Clear();
            endMinute.Items.Clear();
            for (int minute = 0; minute <= 59; minute++)
            {
                startMinute.Items.Add(String.Format("{0:d2}", minute));
                endMinute.Items.Add(String.Format("{0:d2}", minute));
            }

            bool fixedDateSelected = false;
            if (this._reportGraphObj != null)
            {
                if ((TimeSpanType)Enum.Parse(typeof(TimeSpanType), _reportGraphObj.PeriodType.ToString()) ==
                    TimeSpanType.FixedDates)
                {
                    fixedDateSelected = true;
                }
            }


            if (fixedDateSelected == true)
            {
                // set the combo boxes to valid date range
                startYear.Items.Clear();
                endYear.Items.Clear();
                // The year list runs from one year before the saved start year up to the current
                // year. Each year's text is also its value, which lets FindByValue below look up
                // the item by year.
                for (int year = (this._reportGraphObj.StartDate.Year - 1); year <= currentDate.Year; year++)
                {
                    startYear.Items.Add(year.ToString());
                    endYear.Items.Add(year.ToString());
                }

                // The day, month, hour and minute lists were filled in order from 1, 1, 0 and 0,
                // so an item's index is the day minus 1, the month minus 1, the hour and the
                // minute. For example, 15 March at 09:05 selects indexes 14, 2, 9 and 5.
                startDay.SelectedIndex = _reportGraphObj.StartDate.Day - 1;
                startMonth.SelectedIndex = (_reportGraphObj.StartDate.Month - 1);
                startYear.SelectedIndex = startYear.Items.IndexOf(startYear.Items.FindByValue((_reportGraphObj.StartDate.Year).ToString()));

                endDay.SelectedIndex = _reportGraphObj.EndDate.Day - 1;
                endMonth.SelectedIndex = (_reportGraphObj.EndDate.Month - 1);
                endYear.SelectedIndex = endYear.Items.IndexOf(endYear.Items.FindByValue((_reportGraphObj.EndDate.Year).ToString()));

                startHour.SelectedIndex = _reportGraphObj.StartDate.Hour;
                endHour.SelectedIndex = _reportGraphObj.EndDate.Hour;

                startMinute.SelectedIndex = _reportGraphObj.StartDate.Minute;
                endMinute.SelectedIndex = _reportGraphObj.EndDate.Minute;
            }
            else
            {
                // set the combo boxes to valid date range
                for (int year = currentDate.Year - 1; year <= currentDate.Year; year++)
                {
                    startYear.Items.Add(year.ToString());
                    endYear.Items.Add(year.ToString());
                }

                // AddMonths clamps to the end of the shorter month. On 31 March the default start
                // is therefore the 28th or 29th of February.
                DateTime dtPrevMonth = currentDate.AddMonths(-1);

                startDay.SelectedIndex = dtPrevMonth.Day - 1;
                startMonth.SelectedIndex = (dtPrevMonth.Month - 1);
                // This is index 0 when the previous month falls in last year and 1 otherwise. For
                // example, in January 2024 the previous month is December 2023, giving 1 - 1 = 0.
                startYear.SelectedIndex = 1 - (currentDate.Year - dtPrevMonth.Year);

                endDay.SelectedIndex = currentDate.Day - 1;
                endMonth.SelectedIndex = (currentDate.Month - 1);
                endYear.SelectedIndex = 1;

                startHour.SelectedIndex = 0;
                // The default range ends at 23:00 today, with the minute index 0 meaning :00.
                endHour.SelectedIndex = 23;

                startMinute.SelectedIndex = 0;
                endMinute.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the selected range into reportObj. If no radio button is checked, the range is
        /// saved as AllData. Period size and dates are only written for the option that uses them;
        /// other fields keep their old values.
        /// </summary>
        public void SaveReportParameters(ref ReportGraph reportObj)
        {
            TimeSpanType timeSpanType = TimeSpanType.AllData;
            // The same size goes into both the interval size and the period size, so the two stay
            // equal.
            if (periodSizeBox.Text.Length > 0 && previousRadio.Checked == true)
            {
                reportObj.Interval.IntervalSize = int.Parse(periodSizeBox.Text);
                reportObj.PeriodSize = int.Parse(periodSizeBox.Text);
            }

            if (allDataRadio.Checked == true)
            {
                timeSpanType = TimeSpanType.AllData;
            }
            else if (latestDataRadio.Visible == true && latestDataRadio.Checked == true)
            {
                timeSpanType = TimeSpanType.Latest;
            }
            else if (previousRadio.Checked == true)
            {
                // The drop-down values are TimeSpanType names set in Construct_Period, so
                // Enum.Parse maps them straight back.
                timeSpanType = (TimeSpanType)Enum.Parse(typeof(TimeSpanType), periodDropDown.SelectedItem.Value);
            }
            else if (fixedDatesRadio.Checked == true)
            {
                timeSpanType = TimeSpanType.FixedDates;

                // These parses assume the date validators have already accepted the fields. An
                // impossible date such as 30 February would throw here.
                string startDay = this.startDay.SelectedItem.Value.ToString();
                string startMonth = this.startMonth.SelectedItem.Value.ToString();
                string startYear = this.startYear.SelectedItem.Value.ToString();
                string startHour = this.startHour.SelectedItem.Value.ToString();
                string startMinute = this.startMinute.SelectedItem.Value.ToString();

                string endDay = this.endDay.SelectedItem.Value.ToString();
                string endMonth = this.endMonth.SelectedItem.Value.ToString();
                string endYear = this.endYear.SelectedItem.Value.ToString();
                string endHour = this.endHour.SelectedItem.Value.ToString();
                string endMinute = this.endMinute.SelectedItem.Value.ToString();

                var startDate = new DateTime(Convert.ToInt32(startYear), Convert.ToInt32(startMonth), Convert.ToInt32(startDay), Convert.ToInt32(startHour), Convert.ToInt32(startMinute), 0);
                var endDate = new DateTime(Convert.ToInt32(endYear), Convert.ToInt32(endMonth), Convert.ToInt32(endDay), Convert.ToInt32(endHour), Convert.ToInt32(endMinute), 0);

                reportObj.StartDate = startDate;
                reportObj.EndDate = endDate;
            }
            // PeriodType is stored as the enum's integer value. Page_Load and Construct_Date turn
            // it back into a TimeSpanType through its string form.
            reportObj.PeriodType = Convert.ToInt32(timeSpanType);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Visible == false)
                return;

            if (IsPostBack == false)
            {
                // The period list is filled before the saved setting is applied, because setting
                // periodDropDown.SelectedValue needs the matching item to exist already.
                Construct_Period();

                if (_reportGraphObj != null)
                {
                    TimeSpanType tsType = (TimeSpanType)Enum.Parse(typeof(TimeSpanType), _reportGraphObj.PeriodType.ToString());

                    periodSizeBox.Text = _reportGraphObj.PeriodSize.ToString();

                    // This runs before the switch so a saved period whose radio button is hidden
                    // is turned into one that can be shown. It also writes the adjusted type back
                    // to the report object, which Construct_Date reads below.
                    isValidPeriodSelection(ref tsType);

                    switch (tsType)
                    {
                        case TimeSpanType.AllData:
                            allDataRadio.Checked = true;
                            break;
                        case TimeSpanType.Latest:
                            latestDataRadio.Checked = true;
                            break;
                        case TimeSpanType.Hours:
                        case TimeSpanType.Days:
                        case TimeSpanType.Weeks:
                        case TimeSpanType.Months:
                        case TimeSpanType.Years:
                            previousRadio.Checked = true;
                            periodDropDown.SelectedValue = tsType.ToString();
                            break;
                        case TimeSpanType.FixedDates:
                            fixedDatesRadio.Checked = true;
                            break;
                    }
                }

                // The separator between the hour and minute lists follows the current culture.
                slTimeSep1.Text = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
                slTimeSep2.Text = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;

                // Construct_Date runs after isValidPeriodSelection, so it sees the adjusted
                // PeriodType when choosing between the saved fixed dates and the default range.
                Construct_Date();
            }

            // This runs on every load, postbacks included, so the enabled inputs always follow the
            // radio button currently checked. Only the inputs of the checked option stay editable.
            if (allDataRadio.Checked == true || latestDataRadio.Checked == true)
            {
                periodSizeBox.Enabled = false;

                periodDropDown.Enabled = false;

                startDay.Enabled = false;
                startMonth.Enabled = false;
                startYear.Enabled = false;
                startHour.Enabled = false;
                startMinute.Enabled = false;

                endDay.Enabled = false;
                endMonth.Enabled = false;
                endYear.Enabled = false;
                endHour.Enabled = false;
                endMinute.Enabled = false;
            }
            else if (previousRadio.Checked == true)
            {
                periodSizeBox.Enabled = true;

                periodDropDown.Enabled = true;

                startDay.Enabled = false;
                startMonth.Enabled = false;
                startYear.Enabled = false;
                startHour.Enabled = false;
                startMinute.Enabled = false;

                endDay.Enabled = false;
                endMonth.Enabled = false;
                endYear.Enabled = false;
                endHour.Enabled = false;
                endMinute.Enabled = false;
            }
            else
            {
                periodSizeBox.Enabled = false;

                periodDropDown.Enabled = false;

                startDay.Enabled = true;
                startMonth.Enabled = true;
                startYear.Enabled = true;
                startHour.Enabled = true;
                startMinute.Enabled = true;

                endDay.Enabled = true;
                endMonth.Enabled = true;
                endYear.Enabled = true;
                endHour.Enabled = true;
                endMinute.Enabled = true;
            }
        }

        /// <summary>
        /// Maps a saved period type to one the visible radio buttons can show. A hidden option
        /// falls back to FixedDates, and a hidden FixedDates falls back to AllData. The result goes
        /// back to the caller and into _reportGraphObj.PeriodType, so the page and the report
        /// object agree.
        /// </summary>
        private void isValidPeriodSelection(ref TimeSpanType periodType)
        {
            switch (periodType)
            {
                case TimeSpanType.AllData:
                    if (allDataRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.AllData;
                    break;

                case TimeSpanType.Latest:
                    if (latestDataRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Latest;
                    break;

                case TimeSpanType.Hours:
                    if (previousRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Hours;
                    break;

                case TimeSpanType.Days:
                    if (previousRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Days;
                    break;

                case TimeSpanType.Weeks:
                    if (previousRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Weeks;
                    break;

                case TimeSpanType.Months:
                    if (previousRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Months;
                    break;

                case TimeSpanType.Years:
                    if (previousRadio.Visible == false)
                        periodType = TimeSpanType.FixedDates;
                    else
                        periodType = TimeSpanType.Years;
                    break;

                case TimeSpanType.FixedDates:
                    if (fixedDatesRadio.Visible == false)
                        periodType = TimeSpanType.AllData;
                    else
                        periodType = TimeSpanType.FixedDates;
                    break;
            }

            // _reportGraphObj must be set here, since the only caller checks it first.
            this._reportGraphObj.PeriodType = (int)periodType;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.TableRow allDataRow;
        protected System.Web.UI.WebControls.RadioButton allDataRadio;
        protected System.Web.UI.WebControls.TableRow latestDataRow;
        protected System.Web.UI.WebControls.RadioButton latestDataRadio;
        protected System.Web.UI.WebControls.TableRow previousDataRow;
        protected System.Web.UI.WebControls.RadioButton previousRadio;
        protected System.Web.UI.WebControls.TextBox periodSizeBox;
        protected System.Web.UI.WebControls.CustomValidator validPeriodSize;
        protected System.Web.UI.WebControls.CustomValidator validPeriodSize2;
        protected System.Web.UI.WebControls.DropDownList periodDropDown;
        protected System.Web.UI.WebControls.TableRow fixedDatesRow;
        protected System.Web.UI.WebControls.RadioButton fixedDatesRadio;
        protected System.Web.UI.WebControls.DropDownList startDay;
        protected System.Web.UI.WebControls.DropDownList startMonth;
        protected System.Web.UI.WebControls.DropDownList startYear;
        protected System.Web.UI.WebControls.DropDownList startHour;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slTimeSep1;
        protected System.Web.UI.WebControls.DropDownList startMinute;
        protected System.Web.UI.WebControls.CustomValidator validstartDate;
        protected System.Web.UI.WebControls.DropDownList endDay;
        protected System.Web.UI.WebControls.DropDownList endMonth;
        protected System.Web.UI.WebControls.DropDownList endYear;
        protected System.Web.UI.WebControls.DropDownList endHour;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slTimeSep2;
        protected System.Web.UI.WebControls.DropDownList endMinute;
        protected System.Web.UI.WebControls.CustomValidator validendDate;

        private int _reportGraphID;
        private GraphReportType _reportType;
        private ReportGraph _reportGraphObj;
	}
}
