using System;
using System.Web.UI;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;

namespace Obrefen.CWW
{
    public class Controls_AjaxDateRangeCtrl : CWWBaseControl
    {
        #region Web Designer Attributes
        protected BoundBox boxMain;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected StyledLabel StyledLabel1;
        protected DropDownList _DdStartDay;
        protected DropDownList _DdStartMonth;
        protected DropDownList _DdStartYear;
        protected CustomValidator _ValStartDate;
        protected StyledLabel StyledLabel2;
        protected DropDownList _DdEndDay;
        protected DropDownList _DdEndMonth;
        protected DropDownList _DdEndYear;
        protected CustomValidator _ValEndDate;
        protected BoundBox_Foot footMain;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteOne;
        #endregion

        /// <summary>
        /// Required field validator
        /// </summary>
        private CustomValidator _CustomValidator = new CustomValidator();

        /// <summary>
        /// hepler note
        /// </summary>
        public string Note
        {
            set
            {
                // Passing null throws here. An empty string hides the footer.
                footMain.Visible = (value.Length > 0);
                noteOne.Text = value;
            }
        }

        private DateTime _StartDate;
        private DateTime _EndDate;

        /// <summary>
        /// start date
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Reading re-parses the drop-downs, so the value returned is the one posted. If
                // parsing fails, the last value stays and the validator is marked invalid.
                do_isValidStartDate(null);
                return _StartDate;
            }
            set
            {
                // The start is truncated to midnight, and the end below is set to 23:59:59, so the
                // whole range covers both end days.
                _StartDate = new DateTime(value.Year, value.Month, value.Day, 0, 0, 0);

                // SelectedValue throws if the year is missing from the list. Only last year and
                // this year are offered.
                _DdStartYear.SelectedValue = value.Year.ToString();
                _DdStartMonth.SelectedValue = value.Month.ToString();
                _DdStartDay.SelectedValue = value.Day.ToString();
            }
        }

        /// <summary>
        /// end date
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                do_isValidEndDate(null);
                return _EndDate;
            }
            set
            {
                _EndDate = new DateTime(value.Year, value.Month, value.Day, 23, 59, 59);

                _DdEndYear.SelectedValue = value.Year.ToString();
                _DdEndMonth.SelectedValue = value.Month.ToString();
                _DdEndDay.SelectedValue = value.Day.ToString();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            // The validator has to be in the control tree for page validation to invoke it.
            Controls.Add(_CustomValidator);

            _ValStartDate.ServerValidate += new ServerValidateEventHandler(_ValStartDate_ServerValidate);
            _ValEndDate.ServerValidate += new ServerValidateEventHandler(_ValEndDate_ServerValidate);

            string[] months = {
                                    "SDE_JANUARY",
                                    "SDE_FEBRUARY",
                                    "SDE_MARCH",
                                    "SDE_APRIL",
                                    "SDE_MAY",
                                    "SDE_JUNE",
                                    "SDE_JULY",
                                    "SDE_AUGUST",
                                    "SDE_SEPTEMBER",
                                    "SDE_OCTOBER",
                                    "SDE_NOVEMBER",
                                    "SDE_DECEMBER"
                                };

            // Days 1–31 are offered for every month. An impossible date such as Feb 30 surfaces as
            // ArgumentOutOfRangeException during validation.
            for (int dd = 1; dd <= 31; dd++)
            {
                _DdStartDay.Items.Add(new ListItem(dd.ToString(), dd.ToString()));
                _DdEndDay.Items.Add(new ListItem(dd.ToString(), dd.ToString()));
            }

            for (int mm = 0; mm < months.Length; mm++)
            {
                // The option values are 1–12, so they parse straight into DateTime month numbers.
                _DdStartMonth.Items.Add(new ListItem(getString(months[mm]), (mm + 1).ToString()));
                _DdEndMonth.Items.Add(new ListItem(getString(months[mm]), (mm + 1).ToString()));
            }

            // Only the previous and current calendar years can be chosen. For example, in 2024 the
            // options are 2023 and 2024.
            int yyyy = DateTime.Today.Year;
            _DdStartYear.Items.Add(new ListItem((yyyy - 1).ToString(), (yyyy - 1).ToString()));
            _DdEndYear.Items.Add(new ListItem((yyyy - 1).ToString(), (yyyy - 1).ToString()));
            _DdStartYear.Items.Add(new ListItem(yyyy.ToString(), yyyy.ToString()));
            _DdEndYear.Items.Add(new ListItem(yyyy.ToString(), yyyy.ToString()));
        }
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            do_isValidStartDate(args);
            do_isValidEndDate(args);
        }
        private void _ValStartDate_ServerValidate(object source, ServerValidateEventArgs args)
        {
            do_isValidStartDate(args);
        }
        private void _ValEndDate_ServerValidate(object source, ServerValidateEventArgs args)
        {
            do_isValidEndDate(args);
        }

        /// <summary>
        /// check the veracity of start time, invalid set the error message
        /// </summary>
        /// <param name="args"></param>
        protected void do_isValidStartDate(ServerValidateEventArgs args)
        {
            // Parse the Start Date drop-downs and make sure it is valid...
            DateTime dateResult;
            try
            {
                // args is null when this is called from the property getters. Then only the
                // validator controls record the failure.
                dateResult = new DateTime(int.Parse(_DdStartYear.SelectedValue), int.Parse(_DdStartMonth.SelectedValue), int.Parse(_DdStartDay.SelectedValue), 0, 0, 0);
                _StartDate = dateResult;
            }
            catch (System.ArgumentNullException) { if (args != null) args.IsValid = false; _ValStartDate.IsValid = false; _ValStartDate.Text = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error); }
            catch (System.ArgumentOutOfRangeException) { if (args != null) args.IsValid = false; _ValStartDate.IsValid = false; _ValStartDate.Text = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error); }
            catch (System.FormatException) { if (args != null) args.IsValid = false; _ValStartDate.IsValid = false; _ValStartDate.Text = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error); }
            catch (System.OverflowException) { if (args != null) args.IsValid = false; _ValStartDate.IsValid = false; _ValStartDate.Text = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error); }
            catch (System.InvalidCastException) { if (args != null) args.IsValid = false; _ValStartDate.IsValid = false; _ValStartDate.Text = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.Error); }
        }

        /// <summary>
        /// check the veracity of end date,if invalid set the error message
        /// </summary>
        /// <param name="args"></param>
        protected void do_isValidEndDate(ServerValidateEventArgs args)
        {
            // Parse the End Date drop-downs and make sure it is valid...
            DateTime dateResult;
            try
            {
                dateResult = new DateTime(int.Parse(_DdEndYear.SelectedValue), int.Parse(_DdEndMonth.SelectedValue), int.Parse(_DdEndDay.SelectedValue), 23, 59, 59);
                _EndDate = dateResult;
            }
            catch (System.ArgumentNullException) { if (args != null) args.IsValid = false; _ValEndDate.IsValid = false; _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error); }
            catch (System.ArgumentOutOfRangeException) { if (args != null) args.IsValid = false; _ValEndDate.IsValid = false; _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error); }
            catch (System.FormatException) { if (args != null) args.IsValid = false; _ValEndDate.IsValid = false; _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error); }
            catch (System.OverflowException) { if (args != null) args.IsValid = false; _ValEndDate.IsValid = false; _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error); }
            catch (System.InvalidCastException) { if (args != null) args.IsValid = false; _ValEndDate.IsValid = false; _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.Error); }

            // Verify the End Date is > the Start Date...
            if (_ValEndDate.IsValid)
            {
                // End equal to start passes. With 23:59:59 against 00:00:00, a single-day range is
                // valid.
                if (_EndDate.CompareTo(_StartDate) < 0)
                {
                    if (args != null) args.IsValid = false;
                    _ValEndDate.IsValid = false;
                    _ValEndDate.Text = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_SHOULD"), IconType.Error);
                }
            }
        }
    }
}
