using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Drawing;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;
using System.Data.Linq;
using System.Web.UI.WebControls.Expressions;

namespace Obrefen.CWW
{
	/// <summary>
	/// User control that edits the scheduler event for one graph report; the event is keyed by
	/// report ID and mode, and OnApply saves it or deletes it.
	/// </summary>
	public class reportGraphScheduleSettings : CWWBaseControl
	{
		public enum Modes
		{
			ReportGraphs
		}

		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected System.Web.UI.WebControls.CustomValidator valInvalidSchedule;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table Table1;
		protected System.Web.UI.WebControls.RadioButton rbNever;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected System.Web.UI.WebControls.RadioButton rbOnce;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected System.Web.UI.WebControls.RadioButton rbHourly;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected System.Web.UI.WebControls.DropDownList ddlHours;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected System.Web.UI.WebControls.RadioButton rbDaily;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected System.Web.UI.WebControls.DropDownList ddlDays;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected System.Web.UI.WebControls.RadioButton rbWeekly;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
		protected System.Web.UI.WebControls.DropDownList ddlWeeks;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected System.Web.UI.WebControls.RadioButton rbMonthly;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
		protected System.Web.UI.WebControls.DropDownList ddlMonths;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
		protected System.Web.UI.WebControls.DropDownList ddlDate;
		protected System.Web.UI.WebControls.Panel pnlScheduler;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ctrlCalendarBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headNextScheduled;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected System.Web.UI.WebControls.Table Table2;
		protected System.Web.UI.WebControls.TableRow trDailyScheduler;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
		protected UpdatePanel UpdatePanelcal;
		protected System.Web.UI.WebControls.Calendar calNextDate;
		protected System.Web.UI.WebControls.TableRow trMonthlyScheduler;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
		protected System.Web.UI.WebControls.DropDownList ddlNextMonth;
		protected System.Web.UI.WebControls.DropDownList ddlNextYear;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
		protected System.Web.UI.WebControls.DropDownList ddlNextHour;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slTimeSeparator;
		protected System.Web.UI.WebControls.DropDownList ddlNextMinute;


		private int _eventID = 1;
		private Modes _mode;
		private int _category;
		private string _reportTypeText = "";
		private string _scheduleKey;
		private SchedulerEvent _event;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Both query values are required; a missing or non-numeric reportID or category throws
			// here before any control is set up.
			_eventID = Int32.Parse(Request.QueryString["reportID"]);
			_category = Int32.Parse(Request.QueryString["category"]);
			if (!Page.IsPostBack)
			{
				rbNever.Checked = true;
				SetupControlText();
				LoadControlsFromSchedule();
			}

			//If Scheduler is setup then only register Day rendering.
			if (this.SchedulerEvent.Exists && this.SchedulerEvent.NextScheduledTime != DateTime.MinValue)
			{
				calNextDate.DayRender += new DayRenderEventHandler(this.calNextDate_DayRender);
			}


			// Runs on every request, including postbacks, so the enabled and hidden state always
			// follows the radio button that is currently checked.
			SetupControlVisibility();
			((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)headNextScheduled).Text = getString("SDE_NEXT_SCHEDULED");
		}

		//Redner the calendar properly based on the scheduled time.
		private void calNextDate_DayRender(Object sender, DayRenderEventArgs e)
		{
			Calendar cal = ((Calendar)sender);

			if (this.SchedulerEvent.NextScheduledTime == cal.SelectedDate)
			{
				if (e.Day.Date.Day == this.SchedulerEvent.NextScheduledTime.Day)
				{
					if (e.Day.Date.Month == this.SchedulerEvent.NextScheduledTime.Month)
					{
						e.Cell.BackColor = System.Drawing.Color.Navy;
						e.Cell.ForeColor = System.Drawing.Color.White;
						e.Cell.Font.Bold = true;
					}
				}

			}

		}

		public int EventID
		{
			get { return _eventID; }
			set
			{
				// Clearing the cached event forces SchedulerEvent to reload under the new ID
				// instead of editing the previous report's schedule.
				if (value != _eventID)
				{
					// Make sure the right _event object is loaded based on any new EventID

					_event = null;
				}

				_eventID = value;
			}
		}

		private string EventName
		{
			get
			{
				// Scheduler key: for report 5 in ReportGraphs mode this gives "5-ReportGraphing".
				string eventName = _eventID.ToString();

				if (this._mode == Modes.ReportGraphs)
				{
					eventName += "-ReportGraphing";
				}

				return eventName;
			}
		}

		public SchedulerEvent SchedulerEvent
		{
			get
			{
				// Built once per request and cached. Assembly, class and Param are filled in only
				// for a new event, so an existing event keeps the values it was saved with.
				if (_event == null)
				{
					_event = new SchedulerEvent(GS, this.EventName);
					if (!_event.Exists) // New Event
					{
						_event.AssemblyName = "GraphReporting";
						_event.NameSpace = "Obrefen.CWW.CWWLib.Reporting.Graphs";
						// Param is "id;category;reportType", for example "5;2;ColorUsage".
						// _reportTypeText is read when the event is first built, so ReportTypeText
						// must be set before the first access.
						_event.Param = String.Format("{0};{1};{2}", _eventID.ToString(), _category.ToString(), _reportTypeText);
						if (this._mode == Modes.ReportGraphs)
						{
							_event.ClassName = "SchedReportGraphs";
						}
					}
				}

				return _event;
			}
		}

		public Modes Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		public string ReportTypeText
		{
			get { return _reportTypeText; }
			set { _reportTypeText = value; }
		}

		protected void ValidateSchedule(object source, ServerValidateEventArgs args)
		{
			// The validator also copies the control values into SchedulerEvent, so validation has
			// side effects on the event.
			args.IsValid = this.LoadScheduleFromControls();
		}

		private void OnBoundBoxErrorPreRender(object sender, System.EventArgs e)
		{
			System.Web.UI.Control c = (System.Web.UI.Control)sender;

			if (c is BoundBox_Head)
			{
				((WidgetWithSkin_Text)((BoundBox_Head)c)).Text += "&nbsp;<span style=\"color: red; font-weight: bold;\">*</span>";
			}
		}

		public override bool OnApply()
		{
			if (!this.LoadScheduleFromControls())
			{
				return false;
			}

			// Choosing Never removes the stored event instead of saving one with a Never interval.
			if (this.SchedulerEvent.IntervalType == IntervalEnum.Never)
			{
				this.SchedulerEvent.Delete();
			}
			else
			{
				this.SchedulerEvent.Save();
			}

			return true;
		}


		private bool LoadScheduleFromControls()
		{
			IntervalEnum intervalType = IntervalEnum.Never;
			// Once and Never keep the default interval of 1; only the repeating options read a
			// count from their dropdown.
			long interval = 1;

			if (rbOnce.Checked)
			{
				intervalType = (IntervalEnum.Once);
			}
			else if (rbHourly.Checked)
			{
				intervalType = IntervalEnum.Hourly;
				interval = Int32.Parse(ddlHours.SelectedValue);
			}
			else if (rbDaily.Checked)
			{
				intervalType = IntervalEnum.Daily;
				interval = Int32.Parse(ddlDays.SelectedValue);
			}
			else if (rbWeekly.Checked)
			{
				intervalType = IntervalEnum.Weekly;
				interval = Int32.Parse(ddlWeeks.SelectedValue);
			}
			else if (rbMonthly.Checked)
			{
				intervalType = IntervalEnum.Monthly;
				interval = Int32.Parse(ddlMonths.SelectedValue);
			}

			if (intervalType == IntervalEnum.Never)
			{
				// Never skips the date checks and leaves the stored interval and next time
				// unchanged.
				this.SchedulerEvent.IntervalType = intervalType;
				return true;
			}

			Int32 year = -1;
			Int32 month = -1;
			Int32 day = -1;
			Int32 hour = -1;
			Int32 minute = -1;

			// Monthly takes its date from the year, month and day dropdowns; every other type
			// takes it from the calendar. The hour and minute always come from their dropdowns.
			if (intervalType != IntervalEnum.Monthly)
			{
				year = calNextDate.SelectedDate.Year;
				month = calNextDate.SelectedDate.Month;
				day = calNextDate.SelectedDate.Day;
				hour = Int32.Parse(ddlNextHour.SelectedValue);
				minute = Int32.Parse(ddlNextMinute.SelectedValue);
			}
			else
			{
				year = Int32.Parse(ddlNextYear.SelectedValue);
				month = Int32.Parse(ddlNextMonth.SelectedValue);
				day = Int32.Parse(ddlDate.SelectedValue);
				hour = Int32.Parse(ddlNextHour.SelectedValue);
				minute = Int32.Parse(ddlNextMinute.SelectedValue);
			}

			DateTime nextScheduled = DateTime.MinValue;

			try
			{
				nextScheduled = new DateTime(year, month, day, hour, minute, 0);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				valInvalidSchedule.ErrorMessage = this.genErrorText(this.getString("SDE_DATE_ENTERED_INVALID"), IconType.Error);
				valInvalidSchedule.IsValid = false;
				return false;
			}

			// Compared against server local time. A start even one minute in the past is rejected,
			// and the box heading is marked with an asterisk.
			if (nextScheduled < DateTime.Now)
			{

				valInvalidSchedule.ErrorMessage = this.genErrorText(this.LangObject.getString(this.LangID, "SDE_SCHEDULED_DATE_TIME"), IconType.Error);
				valInvalidSchedule.IsValid = false;
				headNextScheduled.PreRender += new System.EventHandler(this.OnBoundBoxErrorPreRender);
				return false;
			}

			this.SchedulerEvent.IntervalType = intervalType;
			this.SchedulerEvent.Interval = interval;
			this.SchedulerEvent.NextScheduledTime = nextScheduled;

			return true;
		}

		private void SetupControlText()
		{
			int i;
			// ddlHours starts at 1 because an interval of 0 hours is meaningless; ddlNextHour
			// needs every hour from 0 to 23.
			for (i = 0; i <= 23; i++)
			{
				if (i > 0)
				{
					ddlHours.Items.Add(i.ToString());
				}
				ddlNextHour.Items.Add(i.ToString());
			}

			for (i = 1; i <= 31; i++)
			{
				ddlDays.Items.Add(i.ToString());
				ddlDate.Items.Add(i.ToString());
			}

			for (i = 1; i <= 4; i++)
			{
				ddlWeeks.Items.Add(i.ToString());
			}

			for (i = 1; i <= 12; i++)
			{
				ddlMonths.Items.Add(i.ToString());
			}

			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
			this.ddlNextMonth.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

			// The default month is the current month. LoadControlsFromSchedule may override it
			// afterwards.
			this.ddlNextMonth.SelectedValue = DateTime.Now.Month.ToString();

			Int32 year = DateTime.Now.Year;
			// Offers the current year and the nine after it, for example 2030 to 2039 when the
			// current year is 2030.
			for (i = 0; i < 10; i++)
			{
				this.ddlNextYear.Items.Add((year + i).ToString());
			}

			// Text "00" with value "0", so that Util.setSelected with a whole minute of 0 can
			// match it. Only quarter-hour minutes can be chosen.
			ddlNextMinute.Items.Add(new ListItem("00", "0"));
			ddlNextMinute.Items.Add("15");
			ddlNextMinute.Items.Add("30");
			ddlNextMinute.Items.Add("45");
			((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)slTimeSeparator).Text = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator;

		}


		private void LoadControlsFromSchedule()
		{

			if (this.SchedulerEvent.Exists)
			{
				switch (this.SchedulerEvent.IntervalType)
				{
					case IntervalEnum.Once:
						rbOnce.Checked = true;
						rbNever.Checked = false;
						break;
					case IntervalEnum.Hourly:
						rbHourly.Checked = true;
						rbNever.Checked = false;
						Util.setSelected(this.SchedulerEvent.Interval, this.ddlHours);
						break;
					case IntervalEnum.Daily:
						rbDaily.Checked = true;
						rbNever.Checked = false;
						Util.setSelected(this.SchedulerEvent.Interval, this.ddlDays);
						break;
					case IntervalEnum.Weekly:
						rbWeekly.Checked = true;
						rbNever.Checked = false;
						Util.setSelected(this.SchedulerEvent.Interval, this.ddlWeeks);
						break;
					case IntervalEnum.Monthly:
						rbMonthly.Checked = true;
						rbNever.Checked = false;
						Util.setSelected(this.SchedulerEvent.Interval, this.ddlMonths);
						// For monthly events the day of the month comes from the stored next run
						// time rather than from the interval.
						Util.setSelected(this.SchedulerEvent.NextScheduledTime.Day, this.ddlDate);
						break;
				}
			}

			// Default start is the next whole hour. For example, 14:37 becomes 15:00 on the same
			// day, or 00:00 the next day when it is 23:xx.
			DateTime nextScheduled = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
			nextScheduled = nextScheduled.AddHours(1);

			if (this.SchedulerEvent.NextScheduledTime != DateTime.MinValue)
			{
				nextScheduled = this.SchedulerEvent.NextScheduledTime;
				calNextDate.SelectedDate = this.SchedulerEvent.NextScheduledTime;
				calNextDate.SelectedDayStyle.BackColor = System.Drawing.Color.Navy;
			}

			// Applied last so the calendar shows either the stored next run or the default start.
			// VisibleDate moves the calendar to that month.
			calNextDate.SelectedDate = nextScheduled;
			calNextDate.VisibleDate = nextScheduled;

			Util.setSelected(nextScheduled.Year, this.ddlNextYear);
			Util.setSelected(nextScheduled.Month, this.ddlNextMonth);
			Util.setSelected(nextScheduled.Hour, this.ddlNextHour);
			// A stored minute that is not 0, 15, 30 or 45 has no matching item in the minute
			// dropdown.
			Util.setSelected(nextScheduled.Minute, this.ddlNextMinute);
		}

		private void SetupControlVisibility()
		{
			ddlHours.Enabled = rbHourly.Checked;
			ddlDays.Enabled = rbDaily.Checked;
			ddlWeeks.Enabled = rbWeekly.Checked;
			ddlMonths.Enabled = rbMonthly.Checked;
			ddlDate.Enabled = rbMonthly.Checked;

			if (rbNever.Checked)
			{
				pnlScheduler.Style["display"] = "none";
			}
			else
			{
				pnlScheduler.Style["display"] = "inline";
			}

			// Monthly shows the year, month and day dropdowns in place of the calendar row; the
			// two rows are never shown together.
			if (!rbMonthly.Checked)
			{
				trMonthlyScheduler.Style["display"] = "none";
				trDailyScheduler.Style["display"] = "inline";
			}
			else
			{
				trMonthlyScheduler.Style["display"] = "inline";
				trDailyScheduler.Style["display"] = "none";
			}

		}

		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this._scheduleKey = this.ClientID + "_Key";
		}
	}
}
