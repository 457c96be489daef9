using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen;
using Obrefen.Scheduler;
using System.Data.SqlTypes;

namespace WelriVex.Controls
{
    public class uc_SchedulerEvent_Custom : CWWBaseControl
    {
        protected System.Web.UI.ScriptManager ScriptManager2;
        protected HtmlInputHidden hidDataExportShowParent;
        protected System.Web.UI.UpdatePanel UpdatePanel;
        protected BoundBox bndBoxSecurityCompData;
        protected BoundBox_Head headTitle;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.RadioButton radNever;
        protected System.Web.UI.WebControls.RadioButton radEvery;
        protected System.Web.UI.WebControls.TableCell IntervalSection;
        protected System.Web.UI.WebControls.TextBox txtPollInterval1;
        protected HtmlInputHidden hidPollInterval1;
        protected System.Web.UI.WebControls.DropDownList selPollIntervalUnits1;
        protected HtmlInputHidden hidPollIntervalUnits1;
        protected System.Web.UI.WebControls.TableRow trNextScheduledDate;
        protected StyledLabel lblScheduledDate;
        protected System.Web.UI.WebControls.DropDownList selNextDateDay;
        protected HtmlInputHidden hidNextDateDay;
        protected System.Web.UI.WebControls.DropDownList selNextDateMonth;
        protected HtmlInputHidden hidNextDateMonth;
        protected System.Web.UI.WebControls.DropDownList selNextDateYear;
        protected HtmlInputHidden hidNextDateYear;
        protected System.Web.UI.WebControls.CustomValidator valNextDate;
        protected System.Web.UI.WebControls.TableRow trNextScheduledTime;
        protected StyledLabel lblScheduledTime;
        protected System.Web.UI.WebControls.DropDownList selSchedNextTimeHour;
        protected HtmlInputHidden hidSchedNextTimeHour;
        protected System.Web.UI.WebControls.DropDownList selSchedNextTimeMinute;
        protected HtmlInputHidden hidNextTimeMinute;
        protected System.Web.UI.WebControls.CustomValidator valNextSchedTime;
        protected System.Web.UI.WebControls.TableRow trNextScheduleLbl;
        protected StyledLabel lblNextScheduledDateTime;
        protected System.Web.UI.WebControls.PlaceHolder additionalContentPlaceholder;
        protected BoundBox_Foot footNote;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteLabel;

        #region Event Handlers

        /// <summary>
        /// The lists are filled on the first request and again on every async postback.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();

            if (!Page.IsPostBack)
            {
                InitializeControls();
            }

            if (ScriptManager.GetCurrent(this.Page) != null && ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack == true)
            {
                InitializeControls();
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected void InitializeControls()
        {
            // Days run from 1 to 31 for every month. A date such as 31 for month 2 makes
            // ScheduleDateTime throw.
            for (int i = 1; i <= 31; i++)
            {
                selNextDateDay.Items.Add(new ListItem(i.ToString(), i.ToString()));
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

            string strYear;
            DateTime typeDate; 

            // The year list starts at the current year, so index i stands for the current year
            // plus i; for example, in 2030 the list runs 2030 to 2039. ScheduleDateTime's setter
            // depends on this layout.
            for (int i = 0; i < 10; i++)
            {
                typeDate = System.DateTime.Now;
                typeDate = typeDate.AddYears(i);
                strYear = typeDate.Year.ToString();
                selNextDateYear.Items.Add(new ListItem(strYear, strYear));
            }

            for (int i = 0; i <= 23; i++)
            {
                selSchedNextTimeHour.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
            }

            for (int i = 0; i <= 59; i++)
            {
                selSchedNextTimeMinute.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
            }

        }

        protected void InitializeComponent()
        {
        }
        #endregion

        #region Methods

        private void DisableUIElements(bool boolDisable)
        {
            selSchedNextTimeHour.Enabled = !boolDisable;
            selSchedNextTimeMinute.Enabled = !boolDisable;
        }
        #endregion

        #region Properties

        public bool IntervalVisible
        {
            get { return IntervalSection.Visible; }
            set { IntervalSection.Visible = value; }
        }

        /// <summary>
        /// Built from the selected values of the dropdowns, with seconds always 0. It throws when
        /// the day does not exist in the chosen month.
        /// </summary>
        public DateTime ScheduleDateTime
        {
            get
            {
                return new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue), Convert.ToInt32(selNextDateMonth.SelectedValue), Convert.ToInt32(selNextDateDay.SelectedValue),
                    Convert.ToInt32(selSchedNextTimeHour.SelectedValue), Convert.ToInt32(selSchedNextTimeMinute.SelectedValue), 0);
            }
            set
            {
                // Minimum values are taken to mean no schedule, so the current selection is kept.
                if (value == DateTime.MinValue || value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    return;

                // These index lookups rely on the list order set in InitializeControls: day d at
                // index d-1, month m at index m-1, hour and minute at their own numbers.
                selNextDateDay.SelectedIndex = value.Day - 1;
                selNextDateMonth.SelectedIndex = value.Month - 1;

                try
                {
                    // Years before the current year or more than 9 years after it give an index
                    // out of range, and the year falls back to the first item.
                    selNextDateYear.SelectedIndex = value.Year - System.DateTime.Now.Year;
                }
                catch (FormatException)
                {
                    if (selNextDateYear.Items.Count > 0)
                        selNextDateYear.SelectedIndex = 0;
                }
                catch (ArgumentException)
                {
                    if (selNextDateYear.Items.Count > 0)
                        selNextDateYear.SelectedIndex = 0;
                }
                catch (InvalidCastException)
                {
                    if (selNextDateYear.Items.Count > 0)
                        selNextDateYear.SelectedIndex = 0;
                }
                catch (InvalidOperationException)
                {
                    if (selNextDateYear.Items.Count > 0)
                        selNextDateYear.SelectedIndex = 0;
                }
                selSchedNextTimeHour.SelectedIndex = value.Hour;
                selSchedNextTimeMinute.SelectedIndex = value.Minute;
            }
        }

        public enumUserSelection ScheduleType
        {
            get
            {
                return radEvery.Checked ? enumUserSelection.EveryX : enumUserSelection.Never;
            }
            set
            {
                radEvery.Checked = value == enumUserSelection.EveryX;
                radNever.Checked = value == enumUserSelection.Never;
                if (radEvery.Checked)
                {
                    selSchedNextTimeHour.Enabled = true;
                    selSchedNextTimeMinute.Enabled = true;
                }
                else
                {
                    selSchedNextTimeHour.Enabled = false;
                    selSchedNextTimeMinute.Enabled = false;
                }
            }
        }

        public string NextScheduledDateTimeLabel
        {
            get { return lblNextScheduledDateTime.Text; }
            set { lblNextScheduledDateTime.Text = value; }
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

        /// <summary>
        /// Kept in ViewState; the field only answers when the ViewState entry is missing.
        /// </summary>
        IntervalEnum intervalType;
        public IntervalEnum IntervalType
        {
            set
            {
                intervalType = value;
                ViewState.Add("IntervalType", (int)intervalType);
                // Only MINUTELY selects "Every"; every other value selects "Never" and disables
                // the time dropdowns.
                if (intervalType == IntervalEnum.Minutes)
                {
                    radEvery.Checked = true;
                    radNever.Checked = false;
                }
                else
                {
                    radNever.Checked = true;
                    radEvery.Checked = false;
                    DisableUIElements(true);
                }
            }
            get
            {
                if (ViewState["IntervalType"] != null)
                    return (IntervalEnum)((int)ViewState["IntervalType"]);
                else
                    return this.intervalType;
            }
        }

        public bool NextScheduledTimeVisible
        {
            set
            {
                trNextScheduledTime.Visible = value;
            }
        }

        public bool NextScheduledDateVisible
        {
            set
            {
                trNextScheduledDate.Visible = value;
            }
        }

        public bool NextScheduledLabelVisible
        {
            set
            {
                trNextScheduleLbl.Visible = value;
            }
        }

        /// <summary>
        /// Works out the next run from the chosen hour and minute and shows its date as MM/dd/yyyy.
        /// </summary>
        protected void scheduledTimeChanged(Object sender, EventArgs e)
        {
            DateTime idatetime = CalculateNextScheduledDatetIme();
            ScheduleDateTime = idatetime;

            lblNextScheduledDateTime.Text = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + idatetime.ToString("MM/dd/yyyy");

        }

        public bool EnableDisableControl
        {
            get
            {
                return bndBoxSecurityCompData.Enabled;
            }
            set
            {
                bndBoxSecurityCompData.Enabled = value;
            }
        }

        /// <summary>
        /// Only the hour and minute of the current selection are passed on. The result is written
        /// back to the dropdowns as well as returned.
        /// </summary>
        public DateTime CalculateNextScheduledDatetIme()
        {
            DateTime idatetime = Common.GetNextScheduleDate(Convert.ToInt32(selSchedNextTimeHour.SelectedValue), Convert.ToInt32(selSchedNextTimeMinute.SelectedValue));
            ScheduleDateTime = idatetime;
            return idatetime;
        }
        /// <summary>
        /// Checks the schedule only when "Every" is selected. An impossible date, or a time earlier
        /// than now, marks the validator and args invalid; any other exception is reported through
        /// valNextDate.
        /// </summary>
        public bool ValidNextTime(ServerValidateEventArgs args)
        {
            try
            {
                if (radEvery.Checked)
                {
                    DateTime sention = DateTime.MinValue;
                    try
                    {
                        sention = ScheduleDateTime;
                    }
                    catch
                    {
                        valNextSchedTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.Error);
                        valNextSchedTime.IsValid = false;
                        valNextSchedTime.IsValid = false;
                        args.IsValid = false;
                        return false;
                    }
                    if (sention.CompareTo(System.DateTime.Now) < 0)
                    {
                        valNextSchedTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"), IconType.Error);
                        valNextSchedTime.IsValid = false;
                        valNextSchedTime.IsValid = false;
                        args.IsValid = false;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"), IconType.Error);
                valNextDate.IsValid = false;
                valNextSchedTime.IsValid = false;
                args.IsValid = false;
                return false;
            }
        }
        #endregion

        #region Other Event Handlers

        /// <summary>
        /// The next run time is recalculated in both branches. The time dropdowns are enabled only
        /// for "Every", and IntervalType is set to match the selection.
        /// </summary>
        protected void radScheduleType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radEvery.Checked)
            {
                CalculateNextScheduledDatetIme();
                selSchedNextTimeHour.Enabled = true;
                selSchedNextTimeMinute.Enabled = true;
                IntervalType = IntervalEnum.Minutes;
            }
            else
            {
                CalculateNextScheduledDatetIme();
                selSchedNextTimeHour.Enabled = false;
                selSchedNextTimeMinute.Enabled = false;
                IntervalType = IntervalEnum.None;
            }
        }

        #endregion
    }
}
