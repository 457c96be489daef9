using System;
using System.Web.UI.WebControls;
using Obrefen.Scheduler;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for statData.
	/// </summary>
	public class statData : CWWBasePage
	{
		/// <summary>
		/// Admin page for history collection schedule, retention period and clearing. State travels
		/// between postbacks in hidden fields, because disabled controls do not post their values
		/// back.
		/// </summary>
		protected MasterPageAdmin MasterPage;
		protected uc_config_statistics uc_config_statistics1;
		protected System.Web.UI.WebControls.RadioButton radio_retain_forever;
		protected System.Web.UI.WebControls.RadioButton radio_retain_for;
		protected System.Web.UI.WebControls.TextBox text_retain_interval;
		protected System.Web.UI.WebControls.CustomValidator val_retain_interval;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_retain_interval;
		protected System.Web.UI.WebControls.DropDownList sel_retain_interval_units;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_retain_interval_units;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_clear;
		protected System.Web.UI.WebControls.RadioButton radio_clear_all;
		protected System.Web.UI.WebControls.RadioButton radio_clear_before;
		protected System.Web.UI.WebControls.DropDownList sel_clear_day;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_clear_day;
		protected System.Web.UI.WebControls.DropDownList sel_clear_month;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_clear_month;
		protected System.Web.UI.WebControls.DropDownList sel_clear_year;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hid_clear_year;
		protected System.Web.UI.WebControls.CustomValidator val_clear_date;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot manClearFootNote;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Foot_Note;
		protected int intRetain;
		protected int intRetain_interval;
		protected CWWLib.HistoryRetainIntervalType intRetain_interval_type;
		protected int intClear;
		protected DateTime datetimeClear_before;
		
		/// <summary>
		/// Captured once per request; the year list and the default clear date both use it, so they
		/// stay consistent within one request.
		/// </summary>
		protected DateTime dateTimeNow = DateTime.Now;

		public statData ()
		{
			// Page_Init is hooked in the constructor, so InitializeComponent runs before
			// Page_Load.
			Page.Init += new EventHandler (Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(IsPostBack == false)
			{
				GS.Refresh();
				if(CWWPro)
				{
					uc_config_statistics1.FootNote = LangObject.getString(LangID, "SDE_JOB_ACCOUNTING_DATA");
					uc_config_statistics1.FootNote2 = LangObject.getString(LangID, "SDE_HISTORICAL_DATA_INCLUDES1");
					manClearFootNote.Visible = true;
				}
				Read_FromDB();
			}
			// These handlers are attached on every request, postbacks included. Otherwise the Save
			// and Apply clicks would not be raised.
			MasterPage.SaveClick += new EventHandler(Masterpageadmin_SaveClick);
			MasterPage.ApplyButton = true;
			MasterPage.ApplyClick += new EventHandler(MasterPage_ApplyClick);
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Validates the clear section before moving to the confirm page. The selectors are
		/// re-enabled first so their posted values are read and kept on redisplay.
		/// </summary>
		protected bool validClear()
		{
			bool isValid = true;
			loadMembersFromHidden();
			text_retain_interval.Enabled = true;
			sel_retain_interval_units.Enabled = true;
			sel_clear_day.Enabled = true;
			sel_clear_month.Enabled = true;
			sel_clear_year.Enabled = true;
			// Only "clear before" needs a date. Anything else sets intClear to 0, which the
			// confirm page treats as clear all.
			if(radio_clear_before.Checked)
			{
				intClear = 1;
				try
				{
					if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int Y, sel_clear_year.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int M, sel_clear_month.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int D, sel_clear_day.SelectedValue))
					{
						// Throws ArgumentOutOfRangeException for a day the month lacks, for
						// example 31 with month 2. That is caught below as ArgumentException.
						datetimeClear_before = new System.DateTime(Y, M, D, 0, 0, 0);
					}
				}
				catch(System.ArgumentException)
				{
					val_clear_date.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), CWWLib.IconType.Error);
					val_clear_date.IsValid = false;
					isValid = false;
				}
				catch(System.FormatException)
				{
					val_clear_date.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), CWWLib.IconType.Error);
					val_clear_date.IsValid = false;
					isValid = false;
				}
				catch(System.OverflowException)
				{
					val_clear_date.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), CWWLib.IconType.Error);
					val_clear_date.IsValid = false;
					isValid = false;
				}
			}
			else
			{
				intClear = 0;
			}
			// With "clear all", the date selectors are disabled and redrawn from the stored date
			// without touching the hidden fields.
			if(radio_clear_all.Checked)
			{
				sel_clear_day.Enabled = false;
				sel_clear_month.Enabled = false;
				sel_clear_year.Enabled = false;
				setUIClearElementValues(false);
			}
			return isValid;
		}

		/// <summary>
		/// Server-side validator for the clear date. It gives the same result as validClear but
		/// reports it through args for Page.IsValid.
		/// </summary>
		public void ValidClearDate(object source, ServerValidateEventArgs args)
		{
			if(radio_clear_before.Checked)
			{
				intClear = 1;
				try
				{
					if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int Y, sel_clear_year.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int M, sel_clear_month.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int D, sel_clear_day.SelectedValue))
					{
						datetimeClear_before = new DateTime(Y, M, D, 0, 0, 0);
					}
				}
				catch
				{
					val_clear_date.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_DATE"), CWWLib.IconType.Error);
					val_clear_date.IsValid = false;
					args.IsValid = false;
				}
			}
		}

		/// <summary>
		/// Server-side validator for the retention period. It must be greater than zero, and a year
		/// unit also limits it to 1 to 9.
		/// </summary>
		public void ValidRetainInterval(object source, ServerValidateEventArgs args)
		{
			if(radio_retain_for.Checked)
			{
				try
				{
					if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int I, text_retain_interval.Text))
					{
						intRetain_interval = I;
					}
					// If the text does not parse, intRetain_interval keeps its earlier value. So
					// an invalid entry is judged on the previous number, not rejected for format.
					if(intRetain_interval <= 0)
					{
						val_retain_interval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE"), CWWLib.IconType.Error);
						val_retain_interval.IsValid = false;
						args.IsValid = false;
					}
					// Compares the raw list value with 3. This assumes the years item carries the
					// value 3 as added in Read_FromDB.
					if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int V, sel_retain_interval_units.SelectedValue) && V == 3) //year
					{
						if(intRetain_interval < 1 || intRetain_interval > 9)
						{
							val_retain_interval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_LPAREN2"), CWWLib.IconType.Error);
							val_retain_interval.IsValid = false;
							args.IsValid = false;
						}
					}
				}
				catch
				{
					val_retain_interval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INTERVAL_MUST_BE1"), CWWLib.IconType.Error);
					val_retain_interval.IsValid = false;
					args.IsValid = false;
				}
			}
		}

		/// <summary>
		/// Restores retention and clear-date members from hidden fields. A member is overwritten
		/// only when its value parses.
		/// </summary>
		protected void loadMembersFromHidden()
		{
			if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int I, hid_retain_interval.Value))
			{
				intRetain_interval = I;
			}
			if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int V, hid_retain_interval_units.Value))
			{
				intRetain_interval_type = (CWWLib.HistoryRetainIntervalType)V;
			}
			if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int Y, hid_clear_year.Value) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int M, hid_clear_month.Value) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out int D, hid_clear_day.Value))
			{
				datetimeClear_before = new DateTime(Y, M, D, 0, 0, 0);
			}
		}

		/// <summary>
		/// Copies the retention members to the controls. With boolLoadHidden it also writes the
		/// hidden fields, which is only wanted on first load.
		/// </summary>
		private void setUIRetainElementValues(bool boolLoadHidden)
		{
			text_retain_interval.Text = intRetain_interval.ToString();
			if(boolLoadHidden)
			{
				hid_retain_interval.Value = intRetain_interval.ToString();
			}
			switch(intRetain_interval_type)
			{
				// Days and weeks both select the first item, because the list has only weeks,
				// months and years.
				case CWWLib.HistoryRetainIntervalType.days:
				case CWWLib.HistoryRetainIntervalType.weeks:
					sel_retain_interval_units.SelectedIndex = 0;
					break;
				case CWWLib.HistoryRetainIntervalType.months:
					sel_retain_interval_units.SelectedIndex = 1;
					break;
				case CWWLib.HistoryRetainIntervalType.years:
					sel_retain_interval_units.SelectedIndex = 2;
					break;
			}
			if(boolLoadHidden)
			{
				hid_retain_interval_units.Value = ((int)intRetain_interval_type).ToString();
			}
		}

		/// <summary>
		/// Selects the clear date in the three dropdowns. The day and month lists must already hold
		/// 31 and 12 items in order, since the index is the value minus 1.
		/// </summary>
		private void setUIClearElementValues(bool boolLoadHidden)
		{
			sel_clear_day.SelectedIndex = datetimeClear_before.Day - 1;
			if(boolLoadHidden)
			{
				hid_clear_day.Value = datetimeClear_before.Day.ToString();
			}

			sel_clear_month.SelectedIndex = datetimeClear_before.Month - 1;
			if(boolLoadHidden)
			{
				hid_clear_month.Value = datetimeClear_before.Month.ToString();
			}

			// Years listed run from two years back, or from the stored year if that is older, up
			// to the current year. Example: now 2024 and stored 2019 gives 2019 to 2024; stored
			// 2023 gives 2022 to 2024.
			int yearLow;
			int yearHigh;
			if(datetimeClear_before.Year == dateTimeNow.Year)
			{
				yearLow = dateTimeNow.Year - 2;
				yearHigh = dateTimeNow.Year;
			}
			else
			{
				if((dateTimeNow.Year - datetimeClear_before.Year) > 2)
				{
					yearLow = datetimeClear_before.Year;
				}
				else
				{
					yearLow = dateTimeNow.Year - 2;
				}
				yearHigh = dateTimeNow.Year;
			}
			// Items are appended, so this must run only once per page build or the years would
			// repeat.
			for(int i=yearLow; i<=yearHigh; i++)
			{
				sel_clear_year.Items.Add(new ListItem(i.ToString(), i.ToString()));
				if(i == datetimeClear_before.Year)
				{
					sel_clear_year.SelectedIndex = i - yearLow;
					if(boolLoadHidden)
					{
						hid_clear_year.Value = i.ToString();
					}
				}
			}
		}

		protected void btn_clear_onclick(Object sender, System.EventArgs e)
		{
			if(validClear())
			{
				if(Page.IsValid)
				{
					Apply();
					OnApply();
				}
				// The redirect happens even when Page.IsValid is false. The confirm page receives
				// clear, day, month and year in the query string, and only acts on the date fields
				// when clear is 1.
				Response.Redirect("statDataClear.aspx?clear=" + intClear + "&day=" + datetimeClear_before.Day + "&month=" + datetimeClear_before.Month + "&year=" + datetimeClear_before.Year);
			}
		}

		private void Read_FromDB()
		{
			BradaVia scheduler = getScheduler();

			// Default used when no scheduler is available. Minutes 0 and start now then feed the
			// statistics control.
			IntervalEnum IntervalType = (IntervalEnum)1;
			Int64 liPollPeriodMinutes = 0;
			DateTime datetimePollStartTime = DateTime.Now;
			if(scheduler != null)
			{
				scheduler.GetScheduleForEvent("History", ref IntervalType, ref liPollPeriodMinutes, ref datetimePollStartTime);
			}

			uc_config_statistics1.pollInterval = Convert.ToInt32(liPollPeriodMinutes);
			if(IntervalType == IntervalEnum.Disabled)
			{
				uc_config_statistics1.scheduleType = CWWLib.enumUserSelection.Never_Collect;
				uc_config_statistics1.pollIntervalType = IntervalEnum.Hours;
				// When collection is disabled, the next run is shown as the start of the next
				// whole hour. Example: 14:37 becomes 15:00.
				uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
				uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);
			}
			else
			{
				uc_config_statistics1.scheduleType = CWWLib.enumUserSelection.Specify_Schedule;
				uc_config_statistics1.pollIntervalType = IntervalType;
				uc_config_statistics1.nextScheduledDateTime = datetimePollStartTime;
			}

			if(IntervalType != IntervalEnum.Disabled)
			{
				// Bit 1 means collect page counts and bit 2 means collect alerts. OnApply rebuilds
				// the same mask.
				int intHistorySettings = GS.gs_historySettings;
				if((intHistorySettings & 1) > 0)
				{
					uc_config_statistics1.collectPageCountHistory = true;
				}
				else
				{
					uc_config_statistics1.collectPageCountHistory = false;
				}
				if((intHistorySettings & 2) > 0)
				{
					uc_config_statistics1.collectAlertHistory = true;
				}
				else
				{
					uc_config_statistics1.collectAlertHistory = false;
				}
			}

			// List values are the enum numbers converted to strings, so SelectedValue can be cast
			// straight back to HistoryRetainIntervalType.
			sel_retain_interval_units.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID, "SDE_WEEKS")), Convert.ToInt32(CWWLib.HistoryRetainIntervalType.weeks).ToString()));
			sel_retain_interval_units.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID, "SDE_MONTHS")), Convert.ToInt32(CWWLib.HistoryRetainIntervalType.months).ToString()));
			sel_retain_interval_units.Items.Add(new ListItem(Server.HtmlDecode(LangObject.getString(LangID, "SDE_YEARS")), Convert.ToInt32(CWWLib.HistoryRetainIntervalType.years).ToString()));
			intRetain_interval = GS.gs_historyRetainInterval;
			intRetain_interval_type = (CWWLib.HistoryRetainIntervalType)GS.gs_historyRetainIntervalType;
			// gs_historyRetain 0 means history is kept forever, so the interval controls start
			// disabled.
			if(GS.gs_historyRetain == 0)
			{
				radio_retain_forever.Checked = true;
				text_retain_interval.Enabled = false;
				sel_retain_interval_units.Enabled = false;
			}
			else
			{
				radio_retain_for.Checked = true;
				text_retain_interval.Enabled = true;
				sel_retain_interval_units.Enabled = true;
			}

			for (int i = 1; i <= 31; i++)
			{
				sel_clear_day.Items.Add(new ListItem(i.ToString(), i.ToString()));
			}
			DateTime ClearBefore;
			if(CWWLib.Common.isNull(GS.gs_historyClearBefore))
			{
				ClearBefore = dateTimeNow;
			}
			else
			{
				ClearBefore = GS.gs_historyClearBefore;
			}
			datetimeClear_before = ClearBefore; 

			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
			sel_clear_month.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
			// gs_historyClear 0 means the last clear was of everything, so the date selectors
			// start disabled.
			if(GS.gs_historyClear == 0)
			{
				radio_clear_all.Checked = true;
				sel_clear_day.Enabled = false;
				sel_clear_month.Enabled = false;
				sel_clear_year.Enabled = false;
			}
			else
			{
				radio_clear_before.Checked = true;
				sel_clear_day.Enabled = true;
				sel_clear_month.Enabled = true;
				sel_clear_year.Enabled = true;
			}
			setUIRetainElementValues(true);
			setUIClearElementValues(true);
		}

		#region Web Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		private void MasterPage_ApplyClick(object sender, EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if (Page.IsValid)
			{
				Apply();
				OnApply();
			}
		}

		/// <summary>
		/// Saves all history settings and reschedules the "History" event. Members are first
		/// reloaded from hidden fields so disabled controls still give their values.
		/// </summary>
		private bool OnApply()
		{
			int intParsedInterval = 0;
			int intParsedUnits = 0;

			loadMembersFromHidden();
			if(radio_retain_for.Checked)
			{
				intRetain = 1;
				text_retain_interval.Enabled = true;
				sel_retain_interval_units.Enabled = true;
				if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intParsedInterval, text_retain_interval.Text))
				{
					intRetain_interval = intParsedInterval;
				}
				if(MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intParsedUnits, sel_retain_interval_units.SelectedValue))
				{
					intRetain_interval_type = (CWWLib.HistoryRetainIntervalType)intParsedUnits;
				}
			}
			else
			{
				intRetain = 0;
			}

			int intHistorySettings = 0;
			if(uc_config_statistics1.collectPageCountHistory == true)
			{
				intHistorySettings += 1;
			}
			if(uc_config_statistics1.collectAlertHistory == true)
			{
				intHistorySettings += 2;
			}

			int intC_Yr = 0;
			int intC_Mo = 0;
			int intC_Dy = 0;

			GS.gs_historySettings			= intHistorySettings;
			GS.gs_historyRetain				= intRetain;
			GS.gs_historyRetainInterval		= intRetain_interval;
			GS.gs_historyRetainIntervalType = Convert.ToInt32(intRetain_interval_type);
			// The clear date is stored only when all three selectors parse. Otherwise the previous
			// gs_historyClearBefore is kept.
			if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intC_Yr, sel_clear_year.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intC_Mo, sel_clear_month.SelectedValue) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out intC_Dy, sel_clear_day.SelectedValue))
			{
				GS.gs_historyClearBefore = new DateTime(intC_Yr, intC_Mo, intC_Dy, 0, 0, 0);
			}
			datetimeClear_before = GS.gs_historyClearBefore;

			BradaVia scheduler = getScheduler();

			DateTime UTCptime = uc_config_statistics1.nextScheduledDateTime;
			IntervalEnum IntervalType = IntervalEnum.Disabled;
			int pollInterval = uc_config_statistics1.pollInterval;
			// Any other schedule choice leaves the interval Disabled.
			if (uc_config_statistics1.scheduleType == CWWLib.enumUserSelection.Never_Collect)
			{
				IntervalType = IntervalEnum.Disabled;
			}
			else if (uc_config_statistics1.scheduleType == CWWLib.enumUserSelection.Specify_Schedule)
			{
				IntervalType = uc_config_statistics1.pollIntervalType;
			}
			if (scheduler != null)
			{
				scheduler.SetScheduleForEvent("History", IntervalType, Convert.ToInt64(pollInterval), UTCptime);
			}

			CWWLib.ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_HISTORICAL_DATA", "SDE_HISTORICAL_DATA_SETTINGS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[] { });
			return true;
		}

		private void Masterpageadmin_SaveClick(object sender, System.EventArgs e)
		{
			MasterPage.DisableSmartNav = true;
			if(Page.IsValid)
			{
				Apply();
				OnApply();
				Response.Redirect(MasterPage.ReturnURL);
			}
		}


	}
}
