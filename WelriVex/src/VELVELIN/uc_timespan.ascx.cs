namespace Obrefen.VELVELIN
{
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using System;
    using System.Web;
    using System.Data.SqlClient;
    using System.Web.Security;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using MimeZo.SecurityProvider;
    using Common = Obrefen.CWW.CWWLib.Common;

	
	/// <summary>
	///	Summary description for uc_timespan.
	/// </summary>
	public class uc_timespan	: CWW.CWWBaseControl
	{
        #region Web Form Designer Methods
        protected HtmlInputHidden hid_SecondsMin;
        protected HtmlInputHidden hid_SecondsMax;
        protected HtmlInputHidden hid_MinutesMin;
        protected HtmlInputHidden hid_MinutesMax;
        protected HtmlInputHidden hid_HoursMin;
        protected HtmlInputHidden hid_HoursMax;
        protected HtmlInputHidden hid_DaysMin;
        protected HtmlInputHidden hid_DaysMax;
        protected HtmlInputHidden hid_WeeksMin;
        protected HtmlInputHidden hid_WeeksMax;
        protected HtmlInputHidden hid_MonthsMin;
        protected HtmlInputHidden hid_MonthsMax;
        protected HtmlInputHidden hid_YearsMin;
        protected HtmlInputHidden hid_YearsMax;
        protected StyledLabel lbl_Label;
        protected System.Web.UI.WebControls.TextBox txt_Value;
        protected System.Web.UI.WebControls.CustomValidator val_Validator;
        protected DropDownList ddl_Units;
        #endregion

        /// <summary>
        /// Selects the unit on first load only if that unit is also enabled; otherwise the list
        /// keeps its default first item.
        /// </summary>
        private TimeSpanUnits m_timeSpanUnits = TimeSpanUnits.Minutes;	 // The initial value DDL is set to.
		private bool m_boolSecondsEnabled = false;	// Do not add Seconds to units (default).
		private bool m_boolMinutesEnabled = true;	// Add the Minutes units (default).
		private bool m_boolHoursEnabled = true;		// Add the Hours units (default).
		private bool m_boolDaysEnabled = true;		// Add the Days units (default).
		private bool m_boolWeeksEnabled  = false;	// Do not add Weeks to units (default).
		private bool m_boolMonthsEnabled = false;	// Do not add Months to units (default).
		private bool m_boolYearsEnabled = false;	// Do not add Years to units (default).
		/// <summary>
		/// The range is inclusive on both ends: with Hours at 1..24, 24 passes and 25 fails.
		/// </summary>
		private int m_intSecondsMin	  = 1;	// SECONDS	   - default lowest realistic value expected.
		private int m_intSecondsMax   = 60;	// SECONDS	   - default highest universal value expected.
		private int m_intMinutesMin	  = 1;	// MINUTES	   - default lowest realistic value expected.
		private int m_intMinutesMax   = 60;	// MINUTES	   - default highest universal value expected.
		private int m_intHoursMin	  = 1;	// HOURS	   - default lowest realistic value expected.
		private int m_intHoursMax     = 24;	//	HOURS	   - default highest universal value expected.
		private int m_intDaysMin	  = 1;	// DAYS		   - default lowest realistic value expected.
		private int m_intDaysMax     = 30;	// DAYS		   - default highest universal value expected.
		private int m_intWeeksMin    = 1;	// WEEKS	   - default lowest realistic value expected.
		private int m_intWeeksMax    = 52;  // WEEKS	   - default highest universal value expected.
		private int m_intMonthsMin   = 1;	// MONTHS	   - default lowest realistic value expected.
		private int m_intMonthsMax   = 12;	// MONTHS	   - default highest universal value expected.
		private int m_intYearsMin    = 1;	// YEARS	   - default lowest realistic value expected.
		private int m_intYearsMax    = 2;	// YEARS	   - default highest universal value expected.

		#region Properties

		public string Label
		{
			set 
			{
				lbl_Label.Text = value;
			}
		}
		public bool SecondsEnabled
		{
			set 
			{
				m_boolSecondsEnabled = value;
			}
		}
		public int SecondsMin
		{
			set 
			{
				m_intSecondsMin = value;
			}
		}
		public int SecondsMax
		{
			set 
			{
				m_intSecondsMax = value;
			}
		}
		public bool MinutesEnabled
		{
			set 
			{
				m_boolMinutesEnabled = value;
			}
		}
		public int MinutesMin
		{
			set 
			{
				m_intMinutesMin = value;
			}
		}
		public int MinutesMax
		{
			set 
			{
				m_intMinutesMax = value;
			}
		}
		public bool HoursEnabled
		{
			set 
			{
				m_boolHoursEnabled = value;
			}
		}
		public int HoursMin
		{
			set 
			{
				m_intHoursMin = value;
			}
		}
		public int HoursMax
		{
			set 
			{
				m_intHoursMax = value;
			}
		}
		public bool DaysEnabled
		{
			set 
			{
				m_boolDaysEnabled = value;
			}
		}
		public int DaysMin
		{
			set 
			{
				m_intDaysMin = value;
			}
		}
		public int DaysMax
		{
			set 
			{
				m_intDaysMax = value;
			}
		}
		public bool WeeksEnabled
		{
			set 
			{
				m_boolWeeksEnabled = value;
			}
		}
		public int WeeksMin
		{
			set 
			{
				m_intWeeksMin = value;
			}
		}
		public int WeeksMax
		{
			set 
			{
				m_intWeeksMax = value;
			}
		}
		public bool MonthsEnabled
		{
			set 
			{
				m_boolMonthsEnabled = value;
			}
		}
		public int MonthsMin
		{
			set 
			{
				m_intMonthsMin = value;
			}
		}
		public int MonthsMax
		{
			set 
			{
				m_intMonthsMax = value;
			}
		}
		public bool YearsEnabled
		{
			set 
			{
				m_boolYearsEnabled = value;
			}
		}
		public int YearsMin
		{
			set 
			{
				m_intYearsMin = value;
			}
		}
		public int YearsMax
		{
			set 
			{
				m_intYearsMax = value;
			}
		}
		public string ValueAsString
		{
			get 
			{
				return txt_Value.Text;
			}
			set 
			{
				txt_Value.Text = value;
			}
		}
		/// <summary>
		/// Empty, non-numeric or out-of-Int32 text all read as 0, so 0 cannot be told apart from
		/// bad input here; use IsValid to check.
		/// </summary>
		public int ValueAsInt
		{
			get 
			{
				int intValue = 0;
                if (txt_Value.Text != null && txt_Value.Text.Length > 0)
                {
                    try
                    {
                        intValue = Convert.ToInt32(txt_Value.Text);
                    }
                    catch (FormatException) { intValue = 0; }
                    catch (System.OverflowException) { intValue = 0; }
                }
                else
                {
                    intValue = 0;
                }
                return intValue;
			}
			set 
			{
				txt_Value.Text = value.ToString();
			}
		}
		/// <summary>
		/// Reading this property also sets val_Validator.IsValid and its message on failure, so it
		/// changes validator state as well as reporting.
		/// </summary>
		public bool IsValid
		{
			get 
			{
				// Throws if the list is empty, because an empty SelectedValue does not convert to
				// an integer; at least one unit must be enabled.
				TimeSpanUnits	timeSpanUnits = (TimeSpanUnits) Convert.ToInt32(ddl_Units.SelectedValue);
				int	intMin = 0;
				int	intMax = 0;
				int[] intBounds = (int[]) ViewState["TimeSpanBounds"];

				// A unit value outside the listed cases leaves min and max at 0, so only 0 passes.
				switch (timeSpanUnits)
				{
					// The bounds come from view state saved on first load; a missing entry
					// throws here rather than failing validation.
					case TimeSpanUnits.Seconds:	intMin = intBounds[0];
												intMax = intBounds[1];
												break;
					case TimeSpanUnits.Minutes:	intMin = intBounds[2];
												intMax = intBounds[3];
												break;
					case TimeSpanUnits.Hours:	intMin = intBounds[4];
												intMax = intBounds[5];
												break;
					case TimeSpanUnits.Days:	intMin = intBounds[6];
												intMax = intBounds[7];
												break;
					case TimeSpanUnits.Weeks:	intMin = intBounds[8];
												intMax = intBounds[9];
												break;
					case TimeSpanUnits.Months:	intMin = intBounds[10];
												intMax = intBounds[11];
												break;
					case TimeSpanUnits.Years:	intMin = intBounds[12];
												intMax = intBounds[13];
												break;
				}

				int	intValue = 0;
                if (txt_Value.Text != null && txt_Value.Text.Length > 0)
                {
                    try
                    {
                        intValue = Convert.ToInt32(txt_Value.Text);
                    }
                    catch (FormatException)
                    {
                        // Every failure path uses the same message, which shows the label and the
                        // allowed range, so the user sees the bounds whatever the cause.
                        val_Validator.IsValid = false;
                        val_Validator.ErrorMessage = genErrorText(
                            getString("SDE_PCTMUST_BE_INTEGER").Replace("%s1", lbl_Label.Text).
                            Replace("%s2", intMin.ToString()).Replace("%s3", intMax.ToString()), IconType.Bad);
                        return false;
                    }
                    catch (System.OverflowException)
                    {
                        val_Validator.IsValid = false;
                        val_Validator.ErrorMessage = genErrorText(
                            getString("SDE_PCTMUST_BE_INTEGER").Replace("%s1", lbl_Label.Text).
                            Replace("%s2", intMin.ToString()).Replace("%s3", intMax.ToString()), IconType.Bad);
                        return false;
                    }

                    // Example: with Days at 1..30, "0" and "31" fail and "30" passes.
                    if (intValue < intMin || intValue > intMax)
                    {
                        val_Validator.IsValid = false;
                        val_Validator.ErrorMessage = genErrorText(
                            getString("SDE_PCTMUST_BE_INTEGER").Replace("%s1", lbl_Label.Text).
                            Replace("%s2", intMin.ToString()).Replace("%s3", intMax.ToString()), IconType.Bad);
                        return false;
                    }
                    return true;
                }
                else
                {
                    val_Validator.IsValid = false;
                    val_Validator.ErrorMessage = genErrorText(
                            getString("SDE_PCTMUST_BE_INTEGER").Replace("%s1", lbl_Label.Text).
                            Replace("%s2", intMin.ToString()).Replace("%s3", intMax.ToString()), IconType.Bad);
                    return false;
                }
			}
		}
		/// <summary>
		/// The getter reads the posted list selection, while the setter only stores the initial
		/// selection applied on first load, so setting it after load has no visible effect.
		/// </summary>
		public TimeSpanUnits Units
		{
			get 
			{
				return (TimeSpanUnits) Convert.ToInt32(ddl_Units.SelectedValue);
			}
			set 
			{
				m_timeSpanUnits = value;
			}
		}
		
		#endregion

		#region Initialization
        /// <summary>
        /// uc_timespan
        /// </summary>		
		public uc_timespan()
		{
			this.Init += new System.EventHandler(this.Page_Init);
		}
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The list items and hidden bounds are built once; on postback they come back from
			// view state and form fields, which is why property changes made after first load do
			// not apply.
			if(!this.Page.IsPostBack)
			{
                // A Label set in markup or code wins over the default interval text.
                if (lbl_Label.Text == null || lbl_Label.Text.Length <= 0)
                {
                    lbl_Label.Text = getString("SDE_INTERVAL");
                }

				// Items are added in fixed order from smallest to largest unit, whatever order the
				// flags were set in.
				if (m_boolSecondsEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Seconds)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Seconds).ToString())));
				}

				if (m_boolMinutesEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Minutes)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Minutes).ToString())));
				}

				if (m_boolHoursEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Hours)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Hours).ToString())));
				}

				if (m_boolDaysEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Days)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Days).ToString())));
				}

				if (m_boolWeeksEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Weeks)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Weeks).ToString())));
				}

				if (m_boolMonthsEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Months)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Months).ToString())));
				}

				if (m_boolYearsEnabled)
				{
					ddl_Units.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Common.TimeSpanUnitsToString(LangObject, LangID, TimeSpanUnits.Years)), 
						SanitizerCenter.GetSafeHtmlFragment(((int)TimeSpanUnits.Years).ToString())));
				}

				// Matches on the numeric enum value stored as the item value; with no match
				// SelectedIndex stays at the first item.
				for (int intCounter = 0; intCounter < ddl_Units.Items.Count; intCounter++)
				{
					if (ddl_Units.Items[intCounter].Value ==  ((int) m_timeSpanUnits).ToString())
					{
						ddl_Units.SelectedIndex = intCounter;
						break;
					}
				}

				hid_SecondsMin.Value = m_intSecondsMin.ToString();
				hid_SecondsMax.Value = m_intSecondsMax.ToString();

				hid_MinutesMin.Value = m_intMinutesMin.ToString();
				hid_MinutesMax.Value = m_intMinutesMax.ToString();

				hid_HoursMin.Value = m_intHoursMin.ToString();
				hid_HoursMax.Value = m_intHoursMax.ToString();

				hid_DaysMin.Value = m_intDaysMin.ToString();
				hid_DaysMax.Value = m_intDaysMax.ToString();

				hid_WeeksMin.Value = m_intWeeksMin.ToString();
				hid_WeeksMax.Value = m_intWeeksMax.ToString();

				hid_MonthsMin.Value = m_intMonthsMin.ToString();
				hid_MonthsMax.Value = m_intMonthsMax.ToString();

				hid_YearsMin.Value = m_intYearsMin.ToString();
				hid_YearsMax.Value = m_intYearsMax.ToString();

				ViewState["TimeSpanBounds"] = new int[] { m_intSecondsMin, m_intSecondsMax,
					m_intMinutesMin, m_intMinutesMax, m_intHoursMin, m_intHoursMax,
					m_intDaysMin, m_intDaysMax, m_intWeeksMin, m_intWeeksMax,
					m_intMonthsMin, m_intMonthsMax, m_intYearsMin, m_intYearsMax };
			}
		}
        /// <summary>
        /// Page_Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Init(object sender, EventArgs e)
		{
			//	CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
