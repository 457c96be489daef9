using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Edits one scheduled event, named by Event, as a "Never" or "Every" radio choice, an interval
	/// with a unit, and a next run date and time built from five dropdowns.
	/// </summary>
	public class scheduleGeneric : CWWBaseControl
	{
        protected RadioButton radNever;
        protected RadioButton radEvery;
        protected TextBox interval_textbox;
        protected CustomValidator invalidInterval;
        protected DropDownList frequency_dropdown;
        protected DropDownList day_dropdown;
        protected DropDownList month_dropdown;
        protected DropDownList year_dropdown;
        protected DropDownList hour_dropdown;
        protected DropDownList minute_dropdown;
        protected CustomValidator invalidTime;

        private DateTime _nextSchedTime;
        private bool _enableDiscovery;
        private int _interval;
        private int _intervalType;

        public scheduleGeneric()
        {
            this.Init += new EventHandler(Page_Init);
        }

        /// <summary>
        /// When false, getScheduleForEvent returns at once, and the host page must fill the control
        /// through the public properties.
        /// </summary>
        public bool LoadYourOwndata
        {
            get { return mLoadYourOwnData; }
            set { mLoadYourOwnData = value; }
        }


        bool mLoadYourOwnData = true;

        public bool Never
        {
            set
            {
                if (value)
                    radNever.Checked = true;
                else
                    radEvery.Checked = true;
            }
            get { return radNever.Checked; }
        }

        public bool Enabled
        {
            set
            {
                 interval_textbox.Enabled = value;
                 day_dropdown.Enabled = value;
                minute_dropdown.Enabled = value;
                 month_dropdown.Enabled = value;
                  year_dropdown.Enabled = value;
                 hour_dropdown.Enabled = value;
                    frequency_dropdown.Enabled = value;
            }
        }

        public string Javascript_OnScheduleTypeChange()
        {

            return "scheduled_find_checkbox_checkedchanged();";

        }



		public string InvalidIntervalError
		{
			set
			{
				invalidInterval.IsValid = false;
				// The value is a string key that is looked up through LangObject, not the message
				// text itself.
				invalidInterval.ErrorMessage = genErrorText(LangObject.getString(LangID,value), IconType.Warning);
			}
		}



				


        /// <summary>
        /// Checks the input only when "Every" is chosen. A date error and an interval error can
        /// both be flagged in one call. Also stores the parsed time and interval in the fields.
        /// </summary>
        public bool isValid()
        {
            bool valid = true;

            if (!Never)
            {
                try
                {
                    // Day 31 is always offered, so impossible dates such as 30 February make
                    // DateTime throw ArgumentOutOfRangeException, which the ArgumentException
                    // catch handles.
                    _nextSchedTime = new DateTime(Int32.Parse(year_dropdown.SelectedItem.Value), Int32.Parse(month_dropdown.SelectedItem.Value), Int32.Parse(day_dropdown.SelectedItem.Value), Int32.Parse(hour_dropdown.SelectedItem.Value), Int32.Parse(minute_dropdown.SelectedItem.Value), 0);
                }
                catch ( System.ArgumentException)
                {
                    valid = false;

                    invalidTime.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"), IconType.Warning);
                }
                catch (System.FormatException)
                {
                    valid = false;

                    invalidTime.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"), IconType.Warning);
                }
                catch (System.OverflowException)
                {
                    valid = false;

                    invalidTime.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATE"), IconType.Warning);
                }

                // The past-time check runs only if the date parsed, so it never overwrites the
                // date error message.
                if (valid && _nextSchedTime.CompareTo(System.DateTime.Now) < 0)
                {
                    valid = false;

                    invalidTime.IsValid = false;
                    invalidTime.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NEXT_SCHEDULED_DATETIME"), IconType.Warning);
                }

                try
                {
                    _interval = Int32.Parse(interval_textbox.Text);
                }
                catch (ArgumentException)
                {
                    valid = false;

                    invalidInterval.IsValid = false;
                    invalidInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FREQUENCY_MUST_BE"), IconType.Warning);
                }
                catch (FormatException)
                {
                    valid = false;

                    invalidInterval.IsValid = false;
                    invalidInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FREQUENCY_MUST_BE"), IconType.Warning);
                }
                catch (OverflowException)
                {
                    valid = false;

                    invalidInterval.IsValid = false;
                    invalidInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FREQUENCY_MUST_BE"), IconType.Warning);
                }

                // An interval of zero or less parses but is rejected with its own message.
                if (valid && _interval < 1)
                {
                    valid = false;

                    invalidInterval.IsValid = false;
                    invalidInterval.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_FREQUENCY_MUST_BE1"), IconType.Warning);
                }
            }

            return valid;
        }

        public DateTime nextSchedTime
        {
            // If the dropdowns don't form a valid date, this returns whatever was last stored in
            // _nextSchedTime.
            get
            {
                try
                {
                    _nextSchedTime = new DateTime(Int32.Parse(year_dropdown.SelectedItem.Value), Int32.Parse(
                        month_dropdown.SelectedItem.Value), Int32.Parse(day_dropdown.SelectedItem.Value),
                        Int32.Parse(hour_dropdown.SelectedItem.Value), Int32.Parse(minute_dropdown.SelectedItem.Value), 0);
                }
                catch (System.ArgumentException)
                {
                    return _nextSchedTime;
                }
                catch (System.FormatException)
                {
                    return _nextSchedTime;
                }
                catch (System.OverflowException)
                {
                    return _nextSchedTime;
                }


                return _nextSchedTime;
            }
            set
            {
                // The year list has only the current and the next year. Any year up to now selects
                // index 0, and any later year selects index 1, so a date two years ahead shows as
                // next year.
                year_dropdown.SelectedIndex = ((value.Year - System.DateTime.Now.Year) < 1) ? 0 : 1;
                // Month and day items start at 1, so their index is the value minus 1. Hour and
                // minute items start at 0, so their index equals the value.
                month_dropdown.SelectedIndex = (value.Month - 1);
                day_dropdown.SelectedIndex = (value.Day - 1);
                hour_dropdown.SelectedIndex = (value.Hour);
                minute_dropdown.SelectedIndex = (value.Minute);
            }
        }

        public bool enableDiscovery
        {
            get
            {
                if (radEvery.Checked)
                    _enableDiscovery = true;
                else
                    _enableDiscovery = false;

                return _enableDiscovery;
            }
            // True only checks "Every" and leaves the inputs as they are. False also disables
            // them.
            set
            {
                if (value)
                    radEvery.Checked = true;
                else
                {
                    radNever.Checked = true;
                    interval_textbox.Enabled = false;
                    frequency_dropdown.Enabled = false;
                    day_dropdown.Enabled = false;
                    month_dropdown.Enabled = false;
                    year_dropdown.Enabled = false;
                    hour_dropdown.Enabled = false;
                    minute_dropdown.Enabled = false;
                }
            }
        }

        public int intervalType
        {
            get
            {
                if (Never)
                    _intervalType = (int)IntervalEnum.None;
                else
                    _intervalType = Int32.Parse(frequency_dropdown.SelectedItem.Value) + 3;
                return _intervalType;
            }
            set
            {
                // This is the inverse of the getter. Any value below 3 falls back to the first
                // unit, "Hours".
                frequency_dropdown.SelectedIndex = (value < 3) ? 0 : value - 3;
            }
        }

        /// <summary>
        /// Returns 0 for text that is empty, not numeric, too large or negative.
        /// </summary>
        public int interval
        {
            get
            {
                try
                {
                    _interval = Int32.Parse(interval_textbox.Text);
                }
                catch (ArgumentException)
                {
                    return 0;
                }
                catch (FormatException)
                {
                    return 0;
                }
                catch (OverflowException)
                {
                    return 0;
                }

                if (_interval < 0)
                    return 0;

                return _interval;
            }
            set
            {
                interval_textbox.Text = (value).ToString();
            }
        }

        #region Event Handlers
        /// <summary>
        /// Called on the radio change. Keeps the inputs enabled only while "Every" is checked.
        /// </summary>
        protected void scheduled_find_checkbox_checkedchanged(Object sender, EventArgs e)
        {
            bool TF = radEvery.Checked;
            interval_textbox.Enabled = TF;
            frequency_dropdown.Enabled = TF;
            day_dropdown.Enabled = TF;
            month_dropdown.Enabled = TF;
            year_dropdown.Enabled = TF;
            hour_dropdown.Enabled = TF;
            minute_dropdown.Enabled = TF;
        }
        #endregion

		public String Event
		{
			get{ return m_event; }
			set{ m_event = value; }
		}

		String m_event;

		public void getScheduleForEvent()
		{
            if ( !mLoadYourOwnData )
                return;

			BradaVia cxs = getScheduler();

			if(cxs != null)
			{
				IntervalEnum type = IntervalEnum.None;
				long interval = 0;

				// The default next run is the top of the next hour, so 14:37 gives 15:00. It is
				// passed by ref, so the scheduler may replace it.
				_nextSchedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
				_nextSchedTime = _nextSchedTime.AddHours(1);

				cxs.GetScheduleForEvent(m_event, ref type, ref interval, ref _nextSchedTime);

				if (type == IntervalEnum.None || type == IntervalEnum.Once)
				{
					enableDiscovery = false;
					// For NONE or ONCE, the form shows "Days" (4, which is index 1) with an
					// interval of 1 as a starting point.
					intervalType = 4;
					// This sets the local variable, not the property. Line 337 writes it to the
					// textbox.
					interval = 1;
				}
				else
				{
					enableDiscovery = true;
					intervalType = (int)type;
				}

				this.interval = (int)interval;

                // A stored time already in the past is replaced by the next full hour, so that
                // isValid won't reject the form when it is saved unchanged.
                if (_nextSchedTime.CompareTo(System.DateTime.Now) < 0)
                {
                    nextSchedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                    nextSchedTime = nextSchedTime.AddHours(1);
                }
                else
				    nextSchedTime = _nextSchedTime;
			}
		}

        /// <summary>
        /// When "Never" is chosen, this saves NONE with interval 1 and the current time without
        /// validating. Returns false, and saves nothing, only when "Every" input fails isValid.
        /// </summary>
        public bool Save()
        {
            long interval = 1;
            IntervalEnum type = IntervalEnum.None;
            DateTime nextTime = DateTime.Now;
            bool valid = true;

            if (enableDiscovery)
            {
                if (isValid())
                {
                    interval = this.interval;
                    type = (IntervalEnum)this.intervalType;
                    nextTime = this.nextSchedTime;
                }
                else
                    valid = false;
            }

            if (valid)
            {
                BradaVia cxs = getScheduler();

                if (cxs != null)
                    cxs.SetScheduleForEvent(m_event, type, interval, nextTime);
            }

            return valid;
	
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

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Loaded only on the first request. On postback, view state keeps the user's
                // edits.
                getScheduleForEvent();
            }

            // Makes sure one radio is always selected, so Never and enableDiscovery agree.
            if (!radEvery.Checked && !radNever.Checked)
                radNever.Checked = true;
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();

            // The lists are filled only on the first request and come back from view state on
            // postback. Init runs before Load, so the lists exist before getScheduleForEvent sets
            // their indexes.
            if (!this.IsPostBack)
            {
                int i;
                DateTime todaysDate = System.DateTime.Now;
                String nextYearText;
                DateTime nextYear;

                nextYear = todaysDate.AddYears(1);
                nextYearText = nextYear.Year.ToString();

                frequency_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_HOURS"), "0"));
                frequency_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DAYS"), "1"));
                frequency_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_WEEKS"), "2"));
                frequency_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MONTHS"), "3"));

                for (i = 1; i <= 31; i++)
                    day_dropdown.Items.Add(new ListItem(i.ToString(), i.ToString()));

                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
                month_dropdown.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));

                year_dropdown.Items.Add(new ListItem(todaysDate.Year.ToString(), todaysDate.Year.ToString()));
                year_dropdown.Items.Add(new ListItem(nextYearText, nextYearText));

                for (i = 0; i <= 23; i++)
                    hour_dropdown.Items.Add(new ListItem(String.Format("{0:d2}", i), i.ToString()));

                for (i = 0; i <= 59; i++)
                    minute_dropdown.Items.Add(new ListItem(String.Format("{0:d2}",i), i.ToString()));
            }
        }

	}
}
