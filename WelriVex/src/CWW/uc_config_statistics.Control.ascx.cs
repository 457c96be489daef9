using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
	public partial class uc_config_statistics : CWWBaseControl
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidStatisticsShowParent;

		protected BoundBox boxMain;
		protected BoundBox_Head headTitle;
		
		protected System.Web.UI.WebControls.TableRow tr_radUseParent;
		protected System.Web.UI.WebControls.RadioButton radUseParent;
		
		protected System.Web.UI.WebControls.TableRow tr_radUseSystemDefault;
		protected System.Web.UI.WebControls.RadioButton radUseSystemDefault;
		protected StyledLabel label_UseSysDefault;
		protected StyledLabel lblUseSysDefNoteNumber;
		
		protected System.Web.UI.WebControls.RadioButton radNever;
		
		protected System.Web.UI.WebControls.RadioButton radEvery;
		protected System.Web.UI.WebControls.TextBox txtPollInterval;
		protected System.Web.UI.WebControls.CustomValidator valPollInterval;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidPollInterval;
		protected System.Web.UI.WebControls.DropDownList selPollIntervalUnits;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidPollIntervalUnits;
		protected System.Web.UI.WebControls.DropDownList selNextDateDay;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateDay;
		protected System.Web.UI.WebControls.DropDownList selNextDateMonth;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateMonth;
		protected System.Web.UI.WebControls.DropDownList selNextDateYear;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateYear;
		protected System.Web.UI.WebControls.CustomValidator valNextDate;
		protected System.Web.UI.WebControls.DropDownList selNextTimeHour;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidNextTimeHour;
		protected System.Web.UI.WebControls.DropDownList selNextTimeMinute;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidNextTimeMinute;
		protected System.Web.UI.WebControls.CustomValidator valNextTime;
		
		protected System.Web.UI.WebControls.Table tableCheckOptions;
		protected System.Web.UI.WebControls.CheckBox chkCollectPageCountHistory;
		protected System.Web.UI.WebControls.CustomValidator valCollectPageCountHistory;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidCollectPageCountHistory;
		protected System.Web.UI.WebControls.CheckBox chkCollectAlertHistory;
		protected System.Web.UI.WebControls.CustomValidator valCollectAlertHistory;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidCollectAlertHistory;

		protected BoundBox_Foot footNote;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Foot_Note2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteLabel;

		private bool m_showUseParent;
		private bool m_showUseSystemDefault;
		private enumUserSelection m_scheduleType;
		private int m_pollInterval;
		private IntervalEnum m_pollIntervalType;
		private DateTime m_nextScheduledDateTime;
		private bool m_collectPageCountHistory;
		private bool m_collectAlertHistory;

		private bool m_blShowCheckOptions = true;

		public enum mode
		{
			Unknown,
			Group,
			Directory,
			Server,
            Discovery
        }
		private mode m_mode;

		private int m_iFootNoteNumber = 2;
		private string m_strSectionTitle = "SDE_HISTORY_RETRIEVAL";
		private string m_eventID; 

		private bool m_ForceSetUIElements;
		private bool m_startHidden = true;
		private NamedDiscMethod m_namedMethod;

		public bool ForceSetUIElements
		{
			get
			{
				return m_ForceSetUIElements;
			}
			set
			{
				m_ForceSetUIElements = value;	
			}
		}


		public uc_config_statistics()
		{
			this.Init += new System.EventHandler(Page_Init);
		}

		public string Mode
		{
			set
			{
				this.m_mode = (mode)Enum.Parse(typeof(mode), value);
			}
		}

		public string EventID
		{
			set
			{
				this.m_eventID = value;
			}
			get
			{
				return m_eventID;
			}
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
			get { return this.noteLabel.Text; }
			set { this.noteLabel.Text = value; }
		}

        public string FootNote2
        {
            get { return Foot_Note2.Text; }
            set { Foot_Note2.Text = value; }
        }

		public bool showCheckOptions
		{
			get { return this.m_blShowCheckOptions; }
			set { this.m_blShowCheckOptions = value; }
		}

		public bool showUseParent
		{
			get	{ return this.m_showUseParent; }
			set 
			{ 
				this.m_showUseParent = value;
                this.hidStatisticsShowParent.Value = m_showUseParent ? "1" : "0";
			}
		}
		public bool showUseSystemDefault
		{
			get	{ return this.m_showUseSystemDefault; }
			set { this.m_showUseSystemDefault = value; }
		}
		public enumUserSelection scheduleType
		{
			get	{ return this.m_scheduleType; }
			set { this.m_scheduleType = value; }
		}
		public int pollInterval
		{
			get	{ return this.m_pollInterval; }
			set { this.m_pollInterval = value; }
		}
		public IntervalEnum pollIntervalType
		{
			get	{ return this.m_pollIntervalType; }
			set { this.m_pollIntervalType = value; }
		}
		public DateTime nextScheduledDateTime
		{
			get	{ return this.m_nextScheduledDateTime; }
			set { this.m_nextScheduledDateTime = value; }
		}
		public bool collectPageCountHistory
		{
			get	{ return this.m_collectPageCountHistory; }
			set { this.m_collectPageCountHistory = value; }
		}
		public bool collectAlertHistory
		{
			get	{ return this.m_collectAlertHistory; }
			set { this.m_collectAlertHistory = value; }
		}

		public bool StartHidden
		{
			get { return this.m_startHidden; }
			set { this.m_startHidden = value; }
		}

		public NamedDiscMethod NamedMethod
		{
			get
			{
				return m_namedMethod;
			}
			set
			{
				m_namedMethod = value;
			}
		}
		
		public bool isValid()
		{
			bool blnReturn = true;

			disableUIElements(false);  //NOTE: enables the UI elements

			// Disabled inputs are not posted back, so the last committed schedule is reloaded from
			// the hidden fields first; these are the values kept when the custom schedule is not
			// chosen.
			m_pollInterval = Convert.ToInt32(hidPollInterval.Value);
			m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits.Value);
			// Throws if any hidden field is empty or not a number, or if the parts do not form a
			// real date; unlike ValidPollInterval this method does not catch it.
			m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear.Value),
													Convert.ToInt32(hidNextDateMonth.Value),
													Convert.ToInt32(hidNextDateDay.Value),
													Convert.ToInt32(hidNextTimeHour.Value),
													Convert.ToInt32(hidNextTimeMinute.Value),
													0);


			if ( hidCollectPageCountHistory.Value == Boolean.TrueString )
			{
				m_collectPageCountHistory = true;
			}
			else
			{
				m_collectPageCountHistory = false;
			}
			if ( hidCollectAlertHistory.Value == Boolean.TrueString )
			{
				m_collectAlertHistory = true;
			}
			else
			{
				m_collectAlertHistory = false;
			}

			// Copies the hidden-field values into the visible inputs and back before the checks
			// read them, so a forced refresh checks the last committed schedule.
			if (radEvery.Checked && ForceSetUIElements)
			{
				setUIElementValues(true);
			}

			// The checks run in order and each one runs only if every earlier one passed, so at
			// most one group of messages is shown; a bad interval hides a bad date.
			if (radEvery.Checked)
			{
				int iPollInterval = 0;

				try
				{
					iPollInterval = Convert.ToInt32(txtPollInterval.Text);
				}
				catch (FormatException)
				{
					valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
					valPollInterval.IsValid = false;
					blnReturn = false;
				}
				catch (OverflowException)
				{
					valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
					valPollInterval.IsValid = false;
					blnReturn = false;
				}

				if (blnReturn == true)
				{
					// Zero and negative intervals are refused; the unit is taken from the list
					// only once the number is accepted.
					if (iPollInterval <= 0)
					{
						valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"));
						valPollInterval.IsValid = false;
						blnReturn = false;
					}
					else
					{
						m_pollInterval = iPollInterval;
						m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits.SelectedValue);
					}
				}

				if (blnReturn == true)
				{
					try
					{
						// The day list always runs to 31, so a day past the end of the month (for
						// example 31 in April) fails here and is reported as an invalid date.
						m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue),
																Convert.ToInt32(selNextDateMonth.SelectedValue),
																Convert.ToInt32(selNextDateDay.SelectedValue),
																Convert.ToInt32(selNextTimeHour.SelectedValue),
																Convert.ToInt32(selNextTimeMinute.SelectedValue),
																0);
					}
					catch (ArgumentOutOfRangeException)
					{
						valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
						valNextDate.IsValid = false;
						valNextTime.IsValid = false;
						blnReturn = false;
					}
					catch (FormatException)
					{
						valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
						valNextDate.IsValid = false;
						valNextTime.IsValid = false;
						blnReturn = false;
					}
					catch (OverflowException)
					{
						valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
						valNextDate.IsValid = false;
						valNextTime.IsValid = false;
						blnReturn = false;
					}
				}

				// A start in the past is refused; the comparison uses server local time to the
				// minute, so the current minute itself passes only until the clock moves on.
				if ((blnReturn == true) &&
					(m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0))
				{
					valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"));
					valNextDate.IsValid = false;
					valNextTime.IsValid = false;
					blnReturn = false;
				}

				// At least one kind of history must be collected, but only while the option table
				// is shown; when it is hidden the hidden-field values are kept.
				if ((blnReturn == true) && tableCheckOptions.Visible)
				{
					if ((chkCollectPageCountHistory.Checked == false) &&
						(chkCollectAlertHistory.Checked == false))
					{
						valCollectPageCountHistory.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"));
						valCollectPageCountHistory.IsValid = false;
						valCollectAlertHistory.IsValid = false;
						blnReturn = false;
					}
					else
					{
						m_collectPageCountHistory = chkCollectPageCountHistory.Checked;
						m_collectAlertHistory = chkCollectAlertHistory.Checked;
					}
				}
			}

			// For any choice other than custom, the inputs are reset from the committed values
			// without touching the hidden fields, so a later switch back to custom shows the last
			// saved schedule.
			if (!radEvery.Checked)
			{
				setUIElementValues(false);
			}

			if (radEvery.Checked && ForceSetUIElements)
			{
				setUIElementValues(true);
			}

			// The interval and date inputs stay disabled unless custom is chosen, which keeps them
			// out of the next post.
			disableUIElements(true);  //NOTE: reenables the disabled UI elements

			if (radUseParent.Checked)
			{
				m_scheduleType = enumUserSelection.UseParent;
			}
			else if (radUseSystemDefault.Checked)
			{
				m_scheduleType = enumUserSelection.UseSystemDefault;
			}
			else if (radNever.Checked)
			{
				m_scheduleType = enumUserSelection.DoNotRetrieveOrUpdate;
			}
			else if (radEvery.Checked)
			{
				m_scheduleType = enumUserSelection.CustomSchedule;
				disableUIElements(false);  //NOTE: enables the UI elements
			}

			return blnReturn;

		}

		/// <summary>
		/// Server handler for the interval validator. It repeats the reload and the interval check
		/// from isValid and also writes an accepted interval into the hidden fields; any unexpected
		/// error just marks the entry invalid.
		/// </summary>
		public void ValidPollInterval(object source, ServerValidateEventArgs args)
		{
			try
			{
				disableUIElements(false);  //NOTE: enables the UI elements

				m_pollInterval = Convert.ToInt32(hidPollInterval.Value);
				m_pollIntervalType = (IntervalEnum)Convert.ToInt32(hidPollIntervalUnits.Value);
				m_nextScheduledDateTime = new DateTime(Convert.ToInt32(hidNextDateYear.Value),
														Convert.ToInt32(hidNextDateMonth.Value),
														Convert.ToInt32(hidNextDateDay.Value),
														Convert.ToInt32(hidNextTimeHour.Value),
														Convert.ToInt32(hidNextTimeMinute.Value),
														0);
	
				if ( hidCollectPageCountHistory.Value == Boolean.TrueString )
				{
					m_collectPageCountHistory = true;
				}
				else
				{
					m_collectPageCountHistory = false;
				}
				if ( hidCollectAlertHistory.Value == Boolean.TrueString )
				{
					m_collectAlertHistory = true;
				}
				else
				{
					m_collectAlertHistory = false;
				}

				
				// The check is skipped when the control is hidden, so a hidden panel never blocks
				// the page.
				if (radEvery.Checked && this.Visible)
				{
					int iPollInterval = 0;

					try
					{
						iPollInterval = Convert.ToInt32(txtPollInterval.Text);
					}
					catch
					{
						valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"));
						valPollInterval.IsValid = false;
						args.IsValid = false;
					}

					if (args.IsValid)
					{
						if (iPollInterval <= 0)
						{
							valPollInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"));
							valPollInterval.IsValid = false;
							args.IsValid = false;
						}
						else
						{
							m_pollInterval = iPollInterval;
							m_pollIntervalType = (IntervalEnum)Convert.ToInt32(selPollIntervalUnits.SelectedValue);

							hidPollInterval.Value = m_pollInterval.ToString();
							hidPollIntervalUnits.Value = Convert.ToInt32(m_pollIntervalType).ToString();
						}
					}
				}

				if (!radEvery.Checked)
				{
					setUIElementValues(false);
				}

				if (radEvery.Checked && ForceSetUIElements)
				{
					setUIElementValues(true);
				}

				disableUIElements(true);  //NOTE: reenables the disabled UI elements

				if (radUseParent.Checked)
				{
					m_scheduleType = enumUserSelection.UseParent;
				}
				else if (radUseSystemDefault.Checked)
				{
					m_scheduleType = enumUserSelection.UseSystemDefault;
				}
				else if (radNever.Checked)
				{
					m_scheduleType = enumUserSelection.DoNotRetrieveOrUpdate;
				}
				else if (radEvery.Checked)
				{
					m_scheduleType = enumUserSelection.CustomSchedule;
					disableUIElements(false);  //NOTE: enables the UI elements
				}
			}
			catch (Exception)
			{
				args.IsValid = false;
			}
		}

		/// <summary>
		/// Server handler for the date and time validator; an accepted start is written to the
		/// hidden fields so it survives the next post while the inputs are disabled.
		/// </summary>
		public void ValidNextTime(object source, ServerValidateEventArgs args)
		{
			try
			{
				if (radEvery.Checked && this.Visible)
				{
					try
					{
						m_nextScheduledDateTime = new DateTime(Convert.ToInt32(selNextDateYear.SelectedValue),
																Convert.ToInt32(selNextDateMonth.SelectedValue),
																Convert.ToInt32(selNextDateDay.SelectedValue),
																Convert.ToInt32(selNextTimeHour.SelectedValue),
																Convert.ToInt32(selNextTimeMinute.SelectedValue),
																0);
					}
					catch
					{
						valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATETIME"));
						valNextDate.IsValid = false;
						valNextTime.IsValid = false;
						args.IsValid = false;
					}

					if ( args.IsValid)
					{
						if (m_nextScheduledDateTime.CompareTo(DateTime.Now) < 0)
						{
							valNextDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME1"));
							valNextDate.IsValid = false;
							valNextTime.IsValid = false;
							args.IsValid = false;
						}
						else
						{
							hidNextDateDay.Value = m_nextScheduledDateTime.Day.ToString();
							hidNextDateMonth.Value = m_nextScheduledDateTime.Month.ToString();
							hidNextDateYear.Value = m_nextScheduledDateTime.Year.ToString();
							hidNextTimeHour.Value = m_nextScheduledDateTime.Hour.ToString();
							hidNextTimeMinute.Value = m_nextScheduledDateTime.Minute.ToString();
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
		/// Server handler for the history options; it needs at least one box checked, and only when
		/// the custom schedule is chosen and the options are shown.
		/// </summary>
		public void ValidPageCountHistory(object source, ServerValidateEventArgs args)
		{
			try
			{
				if (radEvery.Checked && tableCheckOptions.Visible)
				{
					if ((chkCollectPageCountHistory.Checked == false) &&
						(chkCollectAlertHistory.Checked == false))
					{
						valCollectPageCountHistory.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DATA_SELECTED"));
						valCollectPageCountHistory.IsValid = false;
						valCollectAlertHistory.IsValid = false;
						args.IsValid = false;
					}
					else
					{
						m_collectPageCountHistory = chkCollectPageCountHistory.Checked;
						m_collectAlertHistory = chkCollectAlertHistory.Checked;
					}
				}
			}
			catch (Exception)
			{
				args.IsValid = false;
			}
		}

		/// <summary>
		/// true disables every schedule input and false enables them; the checkboxes are never
		/// affected.
		/// </summary>
		private void disableUIElements(bool boolDisable)
		{
			this.txtPollInterval.Enabled   = !boolDisable;
			this.selPollIntervalUnits.Enabled = !boolDisable;
			this.selNextDateDay.Enabled = !boolDisable;
			this.selNextDateMonth.Enabled = !boolDisable;
			this.selNextDateYear.Enabled = !boolDisable;
			this.selNextTimeHour.Enabled = !boolDisable;
			this.selNextTimeMinute.Enabled = !boolDisable;
		}

		/// <summary>
		/// Shows the stored schedule in the inputs; with true it also writes the hidden fields,
		/// which are the values read back on the next post.
		/// </summary>
		private void setUIElementValues(bool boolLoadHidden)
		{
			txtPollInterval.Text = m_pollInterval.ToString();
			if (boolLoadHidden == true)
			{
				hidPollInterval.Value = m_pollInterval.ToString();
			}

			// The four unit items are added in Hour, Day, Week, Month order in Page_Load, so these
			// indexes must follow that order; any other interval type leaves the current selection
			// unchanged.
			if (m_pollIntervalType == IntervalEnum.Hour)
			{
				selPollIntervalUnits.SelectedIndex = 0;
			}
			else if (m_pollIntervalType == IntervalEnum.Day)
			{
				selPollIntervalUnits.SelectedIndex = 1;
			}
			else if (m_pollIntervalType == IntervalEnum.Week)
			{
				selPollIntervalUnits.SelectedIndex = 2;
			}
			else if (m_pollIntervalType == IntervalEnum.Month)
			{
				selPollIntervalUnits.SelectedIndex = 3;
			}
			if (boolLoadHidden == true)
			{
				hidPollIntervalUnits.Value  = Convert.ToInt32(this.m_pollIntervalType).ToString();
			}

			// Day, month, hour and minute lists are filled in ascending order from 1, 1, 0 and 0,
			// so the index is the value minus that start; for example day 15 is index 14 and
			// minute 30 is index 30.
			this.selNextDateDay.SelectedIndex = this.m_nextScheduledDateTime.Day - 1;
			if (boolLoadHidden == true)
			{
				hidNextDateDay.Value = m_nextScheduledDateTime.Day.ToString();
			}
			this.selNextDateMonth.SelectedIndex = this.m_nextScheduledDateTime.Month - 1;
			if (boolLoadHidden == true)
			{
				hidNextDateMonth.Value = m_nextScheduledDateTime.Month.ToString();
			}
			// The year list starts at the current year, so the index is the offset from it; a year
			// outside the list leaves the year selection as it is.
			int yearIndex = this.m_nextScheduledDateTime.Year - DateTime.Now.Year;
			if (yearIndex >= 0 && yearIndex < this.selNextDateYear.Items.Count)
			{
				this.selNextDateYear.SelectedIndex = yearIndex;
			}
			if (boolLoadHidden == true)
			{
				hidNextDateYear.Value = m_nextScheduledDateTime.Year.ToString();
			}
			this.selNextTimeHour.SelectedIndex = this.m_nextScheduledDateTime.Hour;
			if (boolLoadHidden == true)
			{
				hidNextTimeHour.Value = m_nextScheduledDateTime.Hour.ToString();
			}
			this.selNextTimeMinute.SelectedIndex = this.m_nextScheduledDateTime.Minute;
			if (boolLoadHidden == true)
			{
				hidNextTimeMinute.Value = m_nextScheduledDateTime.Minute.ToString();
			}

			if (m_collectPageCountHistory == true)
			{
				this.chkCollectPageCountHistory.Checked = true;
				if (boolLoadHidden == true)
				{
					hidCollectPageCountHistory.Value = Boolean.TrueString;
				}
			}
			else
			{
				this.chkCollectPageCountHistory.Checked = false;
				if (boolLoadHidden == true)
				{
					hidCollectPageCountHistory.Value = Boolean.FalseString;
				}
			}

			if (m_collectAlertHistory == true)
			{
				this.chkCollectAlertHistory.Checked = true;
				if (boolLoadHidden == true)
				{
					hidCollectAlertHistory.Value = Boolean.TrueString;
				}
			}
			else
			{
				this.chkCollectAlertHistory.Checked = false;
				if (boolLoadHidden == true)
				{
					hidCollectAlertHistory.Value = Boolean.FalseString;
				}
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (this.Visible == false)
			{
				return;
			}

			// On postback the lists and radios come back from view state, so only the parent
			// option row is kept in step; if that option became hidden while it was selected, the
			// choice falls back to never.
			if (this.IsPostBack == true)
			{
                if (tr_radUseParent.Visible && hidStatisticsShowParent.Value.Equals("0") && radUseParent.Checked)
                {
                    radUseParent.Checked = false;
                    radNever.Checked = true;
                }
                tr_radUseParent.Visible = hidStatisticsShowParent.Value.Equals("1");
                return;
			}

            if (Setup_Control() == false)
            {  
                return;
            }

			this.headTitle.Text = LangObject.getString(LangID, m_strSectionTitle);
			this.label_UseSysDefault.Text = LangObject.getString(LangID, m_strSectionTitle);

			// Inputs start disabled and are enabled below only for a custom schedule.
			this.disableUIElements(true);
			if (m_showUseSystemDefault == false)
			{
				tr_radUseSystemDefault.Visible = false;
			}
			else
			{
				this.label_UseSysDefault.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT");
				this.lblUseSysDefNoteNumber.Text = "[" + m_iFootNoteNumber.ToString() + "]";
			}

            this.tr_radUseParent.Visible = hidStatisticsShowParent.Value.Equals("1");

			if ( !m_blShowCheckOptions )
			{
				this.tableCheckOptions.Visible = false;
			}
			if (m_scheduleType == enumUserSelection.UseParent)
			{
				this.radUseParent.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.UseSystemDefault)
			{
				this.radUseSystemDefault.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.DoNotRetrieveOrUpdate)
			{
				this.radNever.Checked = true;
			}
			else if (m_scheduleType == enumUserSelection.CustomSchedule)
			{
				this.radEvery.Checked = true;
                disableUIElements(false); 
			}


			// The item values are the numeric IntervalEnum values, which isValid casts back; the
			// item order must match the indexes in setUIElementValues.
			this.selPollIntervalUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_HOURS"), Convert.ToInt32(IntervalEnum.Hour).ToString()));
			this.selPollIntervalUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS").Replace("&#237;", "í"), Convert.ToInt32(IntervalEnum.Day).ToString()));
			this.selPollIntervalUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_WEEKS"), Convert.ToInt32(IntervalEnum.Week).ToString()));
			this.selPollIntervalUnits.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MONTHS"), Convert.ToInt32(IntervalEnum.Month).ToString()));

			for (int i = 1; i <= 31; i++)
			{
				this.selNextDateDay.Items.Add(new ListItem(i.ToString(), i.ToString()));
			}

			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
			this.selNextDateMonth.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

			// Ten years from the current one are offered, so a stored start ten or more years
			// ahead has no matching item.
			for (int iIndex = 0; iIndex < 10; iIndex++)
			{
				DateTime dtmDateTime = DateTime.Now;
				dtmDateTime = dtmDateTime.AddYears(iIndex);
				string strYear = dtmDateTime.Year.ToString();
				this.selNextDateYear.Items.Add(new ListItem(strYear, strYear));
			}

			for (int i = 0; i <= 23; i++)
			{
				this.selNextTimeHour.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
			}

			for (int i = 0; i <= 59; i++)
			{
				this.selNextTimeMinute.Items.Add(new ListItem(string.Format("{0:d2}", i), i.ToString()));
			}

			// Runs after the lists are filled, because it selects by index.
			this.setUIElementValues(true);

			if (m_showUseSystemDefault)
			{
				this.noteLabel.Text = "[" + m_iFootNoteNumber.ToString() + "]&nbsp;" + LangObject.getString(LangID, "SDE_SYSTEM_DEFAULT_DEFINED").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Network/statData.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_HISTORICAL_DATA1") + "</a>");
			}

			if (this.noteLabel.Text != "")
			{
				this.footNote.Visible = true;
			}
			if (m_startHidden)
			{
				boxMain.Type = CollapseType.Collapsed;
			}

		}


        private bool Setup_Control()
        {
            // Only change this options for the device discovery tasks
            if (this.m_mode == mode.Discovery)
            {
                // A discovery task with no interval, or one that runs at a set time, is shown as
                // never, with a one-day interval starting at the next full hour as the default
                // should custom be picked; for example 14:37 becomes 15:00 the same day.
                if (this.NamedMethod.Schedule.IntervalType == IntervalEnum.None || this.NamedMethod.Schedule.IntervalType == IntervalEnum.Time)
                {
                    this.m_pollInterval = 1;
                    this.m_pollIntervalType = IntervalEnum.Day;
                    this.m_nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    this.m_nextScheduledDateTime = this.m_nextScheduledDateTime.AddHours(1);
                    this.m_scheduleType = enumUserSelection.DoNotRetrieveOrUpdate;  // default is "Do not update"
                }
                else
                {
                    // The interval is cast to int for the text box.
                    this.m_pollInterval = (int)this.NamedMethod.Schedule.Interval;
                    this.m_pollIntervalType = this.NamedMethod.Schedule.IntervalType;
                    this.m_nextScheduledDateTime = this.NamedMethod.Schedule.NextScheduledTime;
                    this.m_scheduleType = enumUserSelection.CustomSchedule;
                }
            }

            return true;
        }

        public override bool OnApply()
        {
            // OnApply only valid for Discovery tab
            if (m_mode == mode.Discovery)
            {
                // Choosing never still saves an event, with IntervalEnum.None and the current
                // interval and start values.
                SchedulerEvent schedule = Common.CreateSchedulerEvent(this.GS, NamedMethod.Name, EventType.Discovery, this.pollInterval, (radNever.Checked) ? IntervalEnum.None : this.pollIntervalType, this.m_nextScheduledDateTime);

                NamedMethod.Schedule = schedule;
            }

            return true;
        }

		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
		}
	}
}
