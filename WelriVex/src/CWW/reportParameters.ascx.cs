using System;
using System.Linq;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    ///		Summary description for reportParameters.
    /// </summary>
    public class reportParameters : CWWBaseControl
    {
        //controls added to the page begin                
        protected TableRow allDataRow;
        protected RadioButton allDataRadio;
        protected TableRow latestDataRow;
        protected RadioButton latestDataRadio;
        protected TableRow previousDataRow;
        protected RadioButton previousRadio;
        protected TextBox periodSizeBox;
        protected CustomValidator validPeriodSize;
        protected CustomValidator validPeriodSize2;
        protected DropDownList periodDropDown;
        protected TableRow fixedDatesRow;
        protected RadioButton fixedDatesRadio;
        protected DropDownList startDay;
        protected DropDownList startMonth;
        protected DropDownList startYear;
        protected DropDownList startHour;
        protected StyledLabel slTimeSep1;
        protected DropDownList startMinute;
        protected CustomValidator validstartDate;
        protected DropDownList endDay;
        protected DropDownList endMonth;
        protected DropDownList endYear;
        protected DropDownList endHour;
        protected StyledLabel slTimeSep2;
        protected DropDownList endMinute;
        protected CustomValidator validendDate;
        //controls added to the page end                       

        // parameters to the class
        public int reportID;
        public ReportType reportType;
        public report reportObj;

        public reportParameters()
        {
            // Init is wired in the constructor so the handler is attached before the page raises
            // the event.
            Init += Page_Init;
        }

        #region Validation methods        

        /******************************************************************************/
        /* Function        : void isPeriodSizeValid( object source, ServerValidateEventArgs args )*/
        /* Description     : Server side validation for period size box.                                            */
        /* Parameters      : object source, ServerValidateEventArgs args                                            */
        /* Return Value    : void                                                                                                                      */
        /*******************************************************************************/
        protected void isPeriodSizeValid(object source, ServerValidateEventArgs args)
        {
            // On a postback Page_Load does not set reportType, so the validator derives it again
            // from the report before using it.
            reportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());

            // Checks stop once an earlier validator has failed, and they apply only when the
            // relative period option is chosen.
            if (Page.IsValid == true && previousRadio.Checked == true)
            {
                CustomValidator vSource = (CustomValidator)source;
                try
                {
                    string sPeriodSize = periodSizeBox.Text;
                    if (sPeriodSize.Length == 0)
                    {
                        vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"), IconType.Error);
                        args.IsValid = false;
                    }
                    else
                    {
                        // A non-numeric or out-of-range entry throws here and is reported by the
                        // catch below with the same message as an empty entry.
                        int numSize = int.Parse(sPeriodSize);
                        // Checking continues after this failure, so a table list message set below
                        // replaces this one.
                        if (numSize <= 0)
                        {
                            vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"), IconType.Error);
                            args.IsValid = false;
                        }

                        // Table lists cap the relative span at 30 days, 4 weeks or 1 month. Years
                        // are never offered for this report type.
                        if (reportType == ReportType.tableList)
                        {
                            // The selected item's display text is compared with the localised
                            // label, not with its value, so the labels here must match the ones
                            // built in Construct_Period.
                            if (periodDropDown.SelectedItem.Text == getString("SDE_DAYS") && numSize > 30)
                            {
                                vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TIME_SPAN_CANNOT"), IconType.Error);
                                args.IsValid = false;
                            }
                            else if (periodDropDown.SelectedItem.Text == getString("SDE_WEEKS") && numSize > 4)
                            {
                                vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TIME_SPAN_CANNOT"), IconType.Error);
                                args.IsValid = false;
                            }
                            else if (periodDropDown.SelectedItem.Text == getString("SDE_MONTHS") && numSize > 1)
                            {
                                vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TIME_SPAN_CANNOT"), IconType.Error);
                                args.IsValid = false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    string sTemp;
                    sTemp = e.StackTrace.ToString();
                    vSource.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PERIOD_MUST_BE"), IconType.Error);
                    args.IsValid = false;
                }
            }
        }

        /******************************************************************************/
        /* Function        : void isValidstartDate( object source, ServerValidateEventArgs args )*/
        /* Description     : Server side validation for start date.                                                         */
        /* Parameters        : object source, ServerValidateEventArgs args                                                          */
        /* Return Value     : void                                                                                                                                  */
        /*******************************************************************************/
        protected void isValidstartDate(object source, ServerValidateEventArgs args)
        {
            // validation only applies to date parameters
            if (fixedDatesRadio.Checked != true)
                return;

            if (Page.IsValid == true)
            {
                // The lists only hold numeric values, so these conversions sit outside the try.
                int Year = Convert.ToInt32(startYear.SelectedValue);
                int Month = Convert.ToInt32(startMonth.SelectedValue);
                int Day = Convert.ToInt32(startDay.SelectedValue);
                int Hour = Convert.ToInt32(startHour.SelectedValue);
                int Minute = Convert.ToInt32(startMinute.SelectedValue);

                try
                {
                    // The constructor throws ArgumentOutOfRangeException when the day does not
                    // exist in the chosen month. The day list always offers 31, so 31 with a
                    // 30-day month, or 29 February in a non-leap year, ends here.
                    DateTime d = new DateTime(Year, Month, Day, Hour, Minute, 0);
                }
                catch (System.ArgumentOutOfRangeException e)
                {
                    string sTemp;
                    sTemp = e.StackTrace.ToString();
                    validstartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error);
                    args.IsValid = false;
                }
            }
        }

        /******************************************************************************/
        /* Function        : void isValidendDate( object source, ServerValidateEventArgs args )*/
        /* Description     : Server side validation for end date.                                            				*/
        /* Parameters      : object source, ServerValidateEventArgs args                         					*/
        /* Return Value    : void                                                                               				                        */
        /*******************************************************************************/
        protected void isValidendDate(object source, ServerValidateEventArgs args)
        {
            // validation only applies to date parameters
            if (fixedDatesRadio.Checked != true)
                return;

            if (Page.IsValid == true)
            {
                int EndYear = Convert.ToInt32(endYear.SelectedValue);
                int EndMonth = Convert.ToInt32(endMonth.SelectedValue);
                int EndDay = Convert.ToInt32(endDay.SelectedValue);
                int EndHour = Convert.ToInt32(endHour.SelectedValue);
                int EndMinute = Convert.ToInt32(endMinute.SelectedValue);

                int StartYear = Convert.ToInt32(startYear.SelectedValue);
                int StartMonth = Convert.ToInt32(startMonth.SelectedValue);
                int StartDay = Convert.ToInt32(startDay.SelectedValue);
                int StartHour = Convert.ToInt32(startHour.SelectedValue);
                int StartMinute = Convert.ToInt32(startMinute.SelectedValue);

                try
                {
                    // This is the same existence check for the end date. The value is built again
                    // below, once it is known to be valid.
                    DateTime end = new DateTime(EndYear, EndMonth, EndDay, EndHour, EndMinute, 0);
                }
                catch (System.ArgumentOutOfRangeException e)
                {
                    string sTemp;
                    sTemp = e.StackTrace.ToString();
                    validendDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error);
                    args.IsValid = false;
                }

                // args.IsValid is false here only when the end date failed to build.
                if (args.IsValid) //only if dates were valid, then carry on.
                {
                    DateTime end = new DateTime(EndYear, EndMonth, EndDay, EndHour, EndMinute, 0);
                    DateTime start = new DateTime(StartYear, StartMonth, StartDay, StartHour, StartMinute, 0);

                    // end date can not be smaller than start date
                    if (start > end)
                    {
                        validendDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST"), IconType.Error);
                        args.IsValid = false;
                    }
                }
            }
        }
        #endregion Validation end

        #region Construct Period START
        /// <summary>
        ///  constructs the period drop down menu object
        /// </summary>         
        private void Construct_Period()
        {
            if (reportType == ReportType.tableList)
            {
                // Each item's value is the enum name, so SaveReportParameters can map the
                // selection back with Enum.Parse.
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_DAYS"), ReportPeriodType.Days.ToString()));
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_WEEKS"), ReportPeriodType.Weeks.ToString()));
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_MONTHS"), ReportPeriodType.Months.ToString()));
            }
            else
            {
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_DAYS"), ReportPeriodType.Days.ToString()));
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_WEEKS"), ReportPeriodType.Weeks.ToString()));
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_MONTHS"), ReportPeriodType.Months.ToString()));
                periodDropDown.Items.Add(new ListItem(getStringUncoded("SDE_YEARS"), ReportPeriodType.Years.ToString()));
            }
        }
        #endregion Construct Period end

        #region Construct Date START        
        /// <summary>
        ///  constructs the date drop down menu object
        /// </summary>         
        private void Construct_Date()
        {
            DateTime now = System.DateTime.Today;

            //days
            startDay.Items.Clear();
            endDay.Items.Clear();
            // Every month gets 31 day entries, and impossible combinations are caught by the date
            // validators. The day index therefore equals the day minus one.
            for (int day = 1; day <= 31; day++)
            {
                startDay.Items.Add(day.ToString());
                endDay.Items.Add(day.ToString());
            }

            //months
            startMonth.Items.Clear();
            endMonth.Items.Clear();
            for (int month = 1; month <= 12; month++)
            {
                switch (month)
                {
                    case 1:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), month.ToString()));
                            break;
                        }
                    case 2:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_FEBRUARY"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_FEBRUARY"), month.ToString()));
                            break;
                        }
                    case 3:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_MARCH"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_MARCH"), month.ToString()));
                            break;
                        }
                    case 4:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), month.ToString()));
                            break;
                        }
                    case 5:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), month.ToString()));
                            break;
                        }
                    case 6:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), month.ToString()));
                            break;
                        }
                    case 7:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), month.ToString()));
                            break;
                        }
                    case 8:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_AUGUST"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_AUGUST"), month.ToString()));
                            break;
                        }
                    case 9:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), month.ToString()));
                            break;
                        }
                    case 10:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), month.ToString()));
                            break;
                        }
                    case 11:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), month.ToString()));
                            break;
                        }
                    case 12:
                        {
                            startMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_DECEMBER"), month.ToString()));
                            endMonth.Items.Add(new ListItem(LangObject.getStringUncoded(LangID, "SDE_DECEMBER"), month.ToString()));
                            break;
                        }
                }
            }

            //hours
            startHour.Items.Clear();
            endHour.Items.Clear();
            for (int hour = 0; hour < 24; hour++)
            {
                // Two-digit text such as "00" or "23" still converts back to the plain number. The
                // index equals the hour because the list starts at zero.
                startHour.Items.Add(string.Format("{0:d2}", hour));
                endHour.Items.Add(string.Format("{0:d2}", hour));
            }

            //minutes
            startMinute.Items.Clear();
            endMinute.Items.Clear();
            for (int minute = 0; minute <= 59; minute++)
            {
                startMinute.Items.Add(string.Format("{0:d2}", minute));
                endMinute.Items.Add(string.Format("{0:d2}", minute));
            }

            bool bUseCollectionTimeInterval = false;

            if (reportObj != null)
            {
                ReportPeriodType periodType;

                periodType = (ReportPeriodType)Enum.Parse(typeof(ReportPeriodType), reportObj.iPeriodType.ToString());

                if (periodType == ReportPeriodType.FixedDates)
                {
                    bUseCollectionTimeInterval = true;
                }
            }

            // A report with stored fixed dates gets a year range wide enough to show its own start
            // date. Other reports get only the last two years.
            if (bUseCollectionTimeInterval == true)
            {
                // loop through just one year does not work when year span is on all collections
                startYear.Items.Clear();
                endYear.Items.Clear();

                // The list runs from one year before the report's start year up to the current
                // year.
                for (int year = (reportObj.startDate.Year - 1); year <= now.Year; year++)
                {
                    startYear.Items.Add(year.ToString());
                    endYear.Items.Add(year.ToString());
                }

                //start period
                startDay.SelectedIndex = reportObj.startDate.Day - 1;
                startMonth.SelectedIndex = reportObj.startDate.Month - 1;
                startYear.SelectedIndex = startYear.Items.IndexOf(startYear.Items.FindByValue(reportObj.startDate.Year.ToString()));

                //end period
                endDay.SelectedIndex = reportObj.endDate.Day - 1;
                endMonth.SelectedIndex = reportObj.endDate.Month - 1;
                endYear.SelectedIndex = endYear.Items.IndexOf(endYear.Items.FindByValue(reportObj.endDate.Year.ToString()));

                //start period
                startHour.SelectedIndex = reportObj.startDate.Hour;
                endHour.SelectedIndex = reportObj.endDate.Hour;

                startMinute.SelectedIndex = reportObj.startDate.Minute;
                endMinute.SelectedIndex = reportObj.endDate.Minute;
            }
            else
            {
                for (int year = (now.Year - 1); year <= now.Year; year++)
                {
                    startYear.Items.Add(year.ToString());
                    endYear.Items.Add(year.ToString());
                }

                // AddMonths keeps the day where it can and otherwise clamps to the last day of the
                // shorter month. For example, the 31st of a month becomes the 30th of a 30-day
                // month before it, so the default start day always exists.
                DateTime lastmonth = now.AddMonths(-1);

                // set defaults
                startDay.SelectedIndex = lastmonth.Day - 1;
                startMonth.SelectedIndex = lastmonth.Month - 1;
                // The year lists hold only the previous and current year, so index 1 is the
                // current year and index 0 the previous one. Subtracting the year gap gives 1 for
                // most months and 0 in January, when one month back falls in December of the
                // previous year.
                startYear.SelectedIndex = 1 - (now.Year - lastmonth.Year); //if statDate.Year = today.Year then startYear.SelectedIndex = 1 else startYear.SelectedIndex = 0

                endDay.SelectedIndex = now.Day - 1;
                endMonth.SelectedIndex = now.Month - 1;
                // Index 1 is the current year in the two-entry list built just above.
                endYear.SelectedIndex = 1; //current year

                // The start time starts from 00:00 and the end time goes up to 23:59
                startHour.SelectedIndex = 0;
                endHour.SelectedIndex = 23;

                startMinute.SelectedIndex = 0;
                endMinute.SelectedIndex = 59;
            }
        }
        #endregion Construct Date end

        #region Support Methods START
        /// <summary>
        ///  Saves the report parameters that are on the Form.
        /// </summary>        
        /// <remarks>
        ///  Begin 
        ///  @returns void. N/A
        ///  @Compute : Set Members variables: periodSize, periodType
        ///  @throws
        ///  End
        /// </remarks>
        public void SaveReportParameters(ref report reportObj)
        {
            // This stays All when no option is checked.
            ReportPeriodType iPeriodType = ReportPeriodType.All;

            // save period size if the period is relative.
            if (periodSizeBox.Text.Length > 0 && previousRadio.Checked == true)
                reportObj.periodSize = int.Parse(periodSizeBox.Text);

            // set relative period type
            if (allDataRadio.Checked == true)
                iPeriodType = ReportPeriodType.All;
            else if (latestDataRadio.Visible == true && latestDataRadio.Checked == true)
                iPeriodType = ReportPeriodType.LatestData;
            else if (previousRadio.Checked == true)
                iPeriodType = (ReportPeriodType)Enum.Parse(typeof(ReportPeriodType), periodDropDown.SelectedItem.Value);
            else if (fixedDatesRadio.Checked == true)
            {
                iPeriodType = ReportPeriodType.FixedDates;

                if (reportType != ReportType.usage && reportType != ReportType.obrefenStatistics && reportType != ReportType.cumulative && reportType != ReportType.billingCounters || reportType != ReportType.billing)
                {
                    //set the dates only if needed                
                    string startDayValue = startDay.SelectedItem.Value.ToString();
                    string startMonthValue = startMonth.SelectedItem.Value.ToString();
                    string startYearValue = startYear.SelectedItem.Value.ToString();
                    string startHourValue = startHour.SelectedItem.Value.ToString();
                    string startMinuteValue = startMinute.SelectedItem.Value.ToString();

                    string endDayValue = endDay.SelectedItem.Value.ToString();
                    string endMonthValue = endMonth.SelectedItem.Value.ToString();
                    string endYearValue = endYear.SelectedItem.Value.ToString();
                    string endHourValue = endHour.SelectedItem.Value.ToString();
                    string endMinuteValue = endMinute.SelectedItem.Value.ToString();

                    DateTime startDate = new DateTime(Convert.ToInt32(startYearValue),
                                                      Convert.ToInt32(startMonthValue),
                                                      Convert.ToInt32(startDayValue),
                                                      Convert.ToInt32(startHourValue),
                                                      Convert.ToInt32(startMinuteValue),
                                                      0);

                    DateTime endDate = new DateTime(Convert.ToInt32(endYearValue),
                                                    Convert.ToInt32(endMonthValue),
                                                    Convert.ToInt32(endDayValue),
                                                    Convert.ToInt32(endHourValue),
                                                    Convert.ToInt32(endMinuteValue),
                                                    0);

                    reportObj.startDate = startDate;
                    reportObj.endDate = endDate;
                }
            }

            // The report stores the period type as its integer value.
            reportObj.iPeriodType = Convert.ToInt32(iPeriodType);
            // This marks the report as filled from this form.
            reportObj.fromReportUI = true;
        }
        #endregion Support Methods end

        /******************************************************************************/
        /* Function        : void Page_Load( object sender, System.EventArgs e )*/
        /* Description     : Event handler for the Load event of the Page.                           */
        /* Parameters      :                                                                               */
        /* Return Value     :                                                                               */
        /*******************************************************************************/
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A hidden control skips all setup and enabling logic.
            if (Visible == false)
            {
                return;
            }

            // The lists and the initial selection are built only on the first request. On
            // postbacks, view state keeps them.
            if (Page.IsPostBack == false)
            {
                //Construct the dropdown list 
                if (reportObj != null)
                    reportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());
                Construct_Period();

                if (reportObj != null)
                {
                    reportType = (ReportType)Enum.Parse(typeof(ReportType), reportObj.iType.ToString());
                    ReportPeriodType iPeriodType = (ReportPeriodType)Enum.Parse(typeof(ReportPeriodType), reportObj.iPeriodType.ToString());

                    // The stored size is shown even when another option is checked, so switching
                    // to the relative option starts from it.
                    periodSizeBox.Text = reportObj.periodSize.ToString();

                    switch (reportType)
                    {
                        case ReportType.log:
                        case ReportType.tableList:
                        case ReportType.setupLog:
                        case ReportType.statusLog:
                        case ReportType.versionLog:
                        case ReportType.usage:
                        case ReportType.cumulative:
                        case ReportType.obrefenStatistics:
                            // The latest data option is shown only for these report types. Its row
                            // is hidden for all others.
                            latestDataRow.Visible = true;
                            break;
                    }

                    //check to see if the period type is valid for the given report type
                    isValidPeriodSelection(ref iPeriodType, reportType);

                    switch (iPeriodType)
                    {
                        case ReportPeriodType.All:
                            allDataRadio.Checked = true;
                            break;
                        case ReportPeriodType.LatestData:
                            latestDataRadio.Checked = true;
                            break;
                        case ReportPeriodType.Days:
                        case ReportPeriodType.Weeks:
                        case ReportPeriodType.Months:
                        case ReportPeriodType.Years:
                            previousRadio.Checked = true;
                            periodDropDown.SelectedValue = iPeriodType.ToString();
                            // The choice is kept so PreRender can restore it when the drop-down is
                            // disabled.
                            ViewState.Add("periodType", iPeriodType.ToString());
                            break;
                        case ReportPeriodType.FixedDates:
                            fixedDatesRadio.Checked = true;
                            break;
                    }
                }

                // Setup the time separator for times.                
                slTimeSep1.Text = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;
                slTimeSep2.Text = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;

                //Construct Date
                Construct_Date();
            }

            // For table lists the date pickers start disabled. If fixed dates are checked, the
            // final branch below enables them again.
            if (reportType == ReportType.tableList)
            {
                fixedDatesRadio.Enabled = true;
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

            // This runs on every request, so the enabled state always follows the radio button
            // that is currently checked.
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
        ///  Checks whether the period type can be shown for the report; if its option
        ///     is not visible, another visible period type is chosen instead.
        ///  The resulting period type is stored in the report.
        /// </summary>   
        /// <param name="periodType"></param>
        /// <param name="reportType"></param>
        private void isValidPeriodSelection(ref ReportPeriodType periodType, ReportType reportType)
        {
            // The fallback order is All, then Latest data, then Months for trending reports or
            // Years for the rest, then Fixed dates, then back to All. Each step is taken only
            // while the option at that step is hidden.
            switch (periodType)
            {
                case ReportPeriodType.All:
                    if (allDataRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.All;
                    }
                    else
                        goto case ReportPeriodType.LatestData;
                    break;
                case ReportPeriodType.LatestData:
                    if (latestDataRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.LatestData;
                    }
                    else if (reportType == ReportType.trending)
                        goto case ReportPeriodType.Months;
                    else
                        goto case ReportPeriodType.Years;
                    break;
                case ReportPeriodType.Days:
                    if (previousRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.Days;
                    }
                    else
                        goto case ReportPeriodType.FixedDates;
                    break;
                case ReportPeriodType.Weeks:
                    if (previousRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.Weeks;
                    }
                    else
                        goto case ReportPeriodType.FixedDates;
                    break;
                case ReportPeriodType.Months:
                    if (previousRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.Months;
                    }
                    else
                        goto case ReportPeriodType.FixedDates;
                    break;
                case ReportPeriodType.Years:
                    if (previousRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.Years;
                    }
                    else
                        goto case ReportPeriodType.FixedDates;
                    break;
                case ReportPeriodType.FixedDates:
                    if (fixedDatesRadio.Visible == true)
                    {
                        periodType = ReportPeriodType.FixedDates;
                    }
                    else
                        goto case ReportPeriodType.All;
                    break;
            }

            // The adjusted type is stored on the report, not just returned to the caller.
            reportObj.iPeriodType = (int)periodType;
        }

        /******************************************************************************/
        /* Function        : void Page_Init( object sender, System.EventArgs e )*/
        /* Description     : Event handler for the Init event of the Page.                           */
        /* Parameters      :                                                                               */
        /* Return Value     :                                                                               */
        /*******************************************************************************/
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // An empty box is filled again with the report's stored size before rendering.
            if (periodSizeBox.Text == "")
            {
                periodSizeBox.Text = reportObj.periodSize.ToString();
            }

            // If the period drop down box is not enabled then we need to keep the seletion.
            if (periodDropDown.Enabled == false && this.ViewState["periodType"] != null)
            {
                periodDropDown.SelectedValue = this.ViewState["periodType"].ToString();
            }
        }

        #region Web Form Designer generated code
        /******************************************************************************/
        /* Function        : void InitializeComponent()                                              */
        /* Parameters      :                                                   								*/
        /* Return Value     :                                                  								*/
        /*******************************************************************************/
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
