using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
  /// <summary>
  /// Web Forms user control with day, month and year drop-downs for a start and end date. The dates
  /// are rebuilt from the current selections each time they are read.
  /// </summary>
  public class dateRange : CWWBaseControl
  {
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
    protected System.Web.UI.WebControls.DropDownList startDay;
    protected System.Web.UI.WebControls.DropDownList startMonth;
    protected System.Web.UI.WebControls.DropDownList startYear;
    protected System.Web.UI.WebControls.CustomValidator invalidStartDate;
    protected System.Web.UI.WebControls.DropDownList endDay;
    protected System.Web.UI.WebControls.DropDownList endMonth;
    protected System.Web.UI.WebControls.DropDownList endYear;
    protected System.Web.UI.WebControls.CustomValidator invalidEndDate;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footMain;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteOne;

    private string _strNote = "";

    private DateTime m_startDate;
    private DateTime m_endDate;

    public dateRange()
    {
      this.Init += new EventHandler(Page_Init);
    }

    /// <summary>
    /// The getter re-parses the drop-downs with null args. If parsing fails, this marks the
    /// validator invalid and returns the last stored value, or DateTime.MinValue if nothing was
    /// ever stored.
    /// </summary>
    public DateTime startDate
    {
      get
      {
        do_isValidStartDate(null);
        return m_startDate;

      }
    }
    public DateTime endDate
    {

      get
      {
        // This compares against m_startDate as it already stands and does not refresh it. A caller
        // that reads endDate before startDate can therefore compare against a stale start date.
        do_isValidEndDate(null);
        return m_endDate;
      }
    }
    public string Note
    {
      set { _strNote = value; }
      get { return _strNote; }
    }
    protected void isValidStartDate(object source, ServerValidateEventArgs args)
    {
      do_isValidStartDate(args);
    }

    /// <summary>
    /// A null args is allowed and comes from the property getters. In that case only the control's
    /// own validator is flagged.
    /// </summary>
    protected void do_isValidStartDate(ServerValidateEventArgs args)
    {
      try
      {
        // The start date is set to midnight so the whole first day is included. An impossible
        // combination such as 31 February throws ArgumentOutOfRangeException and lands in the
        // first catch.
        m_startDate = new DateTime(int.Parse(startYear.SelectedItem.Value),
                        int.Parse(startMonth.SelectedItem.Value),
                        int.Parse(startDay.SelectedItem.Value),
                        0, 0, 0);
      }
      catch (ArgumentOutOfRangeException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidStartDate.IsValid = false;
        invalidStartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.failure);
      }
      catch (ArgumentNullException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidStartDate.IsValid = false;
        invalidStartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.failure);
      }
      catch (FormatException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidStartDate.IsValid = false;
        invalidStartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.failure);
      }
      catch (OverflowException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidStartDate.IsValid = false;
        invalidStartDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_START_DATE_MUST"), IconType.failure);
      }
    }

    protected void isValidEndDate(object source, ServerValidateEventArgs args)
    {
      do_isValidEndDate(args);
    }

    protected void do_isValidEndDate(ServerValidateEventArgs args)
    {
      try
      {
        // The end date is set to 23:59:59 so the whole last day is included. For example, 5 to 5
        // March spans 00:00:00 to 23:59:59.
        m_endDate = new DateTime(int.Parse(endYear.SelectedItem.Value),
                        int.Parse(endMonth.SelectedItem.Value),
                        int.Parse(endDay.SelectedItem.Value),
                        23, 59, 59);
      }
      catch (ArgumentOutOfRangeException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidEndDate.IsValid = false;
        invalidEndDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.failure);
      }
      catch (ArgumentNullException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidEndDate.IsValid = false;
        invalidEndDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.failure);
      }
      catch (FormatException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidEndDate.IsValid = false;
        invalidEndDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.failure);
      }
      catch (OverflowException)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidEndDate.IsValid = false;
        invalidEndDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_MUST1"), IconType.failure);
      }
      // The order check runs only if the end date itself parsed. Equal days pass because the end
      // time is later than the start time on the same day.
      if (invalidEndDate.IsValid && m_endDate.CompareTo(m_startDate) < 0)
      {
        if (args != null)
        {
          args.IsValid = false;
        }
        invalidEndDate.IsValid = false;
        invalidEndDate.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_END_DATE_SHOULD"), IconType.failure);
      }
    }

    /// <summary>
    /// This fills the six drop-downs and picks default selections. It uses the sd/sm/sy/ed/em/ey
    /// query values if sd is present, and otherwise defaults to one month ago up to today.
    /// </summary>
    private void Setup_DateRange()
    {
      string[] strMonthStrings = { "SDE_JANUARY", "SDE_FEBRUARY", "SDE_MARCH", "SDE_APRIL",
                                   "SDE_MAY", "SDE_JUNE", "SDE_JULY", "SDE_AUGUST", "SDE_SEPTEMBER",
                                   "SDE_OCTOBER", "SDE_NOVEMBER", "SDE_DECEMBER" };
      ArrayList days = new ArrayList();
      ArrayList months = new ArrayList();
      ArrayList years = new ArrayList();

      //Day code default values
      int dayStart = -1;
      int dayEnd = -1;

      //Month code default values
      int monthStart = -1;
      int monthEnd = -1;

      //Year code default values
      int yearStart = -1;
      int yearEnd = -1;

      if (Request.QueryString["sd"] != null && Request.QueryString["sd"].Length > 0)
      {
        // All six keys are parsed as soon as sd is present. A missing or non-numeric key throws
        // out of this method, which is not caught here.
        dayStart = int.Parse(Request.QueryString["sd"]);
        monthStart = int.Parse(Request.QueryString["sm"]);
        yearStart = int.Parse(Request.QueryString["sy"]);
        dayEnd = int.Parse(Request.QueryString["ed"]);
        monthEnd = int.Parse(Request.QueryString["em"]);
        yearEnd = int.Parse(Request.QueryString["ey"]);
      }
      else
      {
        DateTime today = DateTime.Now;
        // AddMonths clamps the day to the end of the month, so 31 March gives 28 or 29 February.
        DateTime oldDate = today.AddMonths(-1);

        dayStart = oldDate.Day;
        monthStart = oldDate.Month;
        yearStart = oldDate.Year;

        dayEnd = today.Day;
        monthEnd = today.Month;
        yearEnd = today.Year;
      }

      DateTime theDate;
      theDate = DateTime.Today;

      int startDayIndex = 0;
      int endDayIndex = 0;
      int startMonthIndex = 0;
      int endMonthIndex = 0;
      int startYearIndex = 0;
      int endYearIndex = 0;
      int i = 0;

      // put year stuff into the year combobox (and default the current year as selected)
      for (int year = theDate.Year - 1; year <= theDate.Year; year++)
      {
        years.Add(year);
        if (year == yearStart)
        {
          startYearIndex = i;
        }
        if (year == yearEnd)
        {
          endYearIndex = i;
        }
        i++;
      }

      // put day stuff into the day combobox (and default the current day as selected)
      i = 0;
      for (int day = 1; day <= 31; day++)
      {
        days.Add(day);
        if (day == dayStart)
        {
          startDayIndex = i;
        }
        if (day == dayEnd)
        {
          endDayIndex = i;
        }
        i++;
      }

      // put month stuff into the month combobox (and default the current month as selected)
      i = 1;
      // The month index counter starts at 1, not 0, so the stored indexes are one-based. Every
      // assignment below subtracts 1 to compensate.
      for (int monthNumber = 1; monthNumber <= 12; monthNumber++)
      {
        months.Add(new month(monthNumber, LangObject.getString(LangID, strMonthStrings[monthNumber - 1])));
        if (monthNumber == monthStart)
        {
          startMonthIndex = i;
        }
        if (monthNumber == monthEnd)
        {
          endMonthIndex = i;
        }
        i++;
      }
      startDay.DataSource = days;
      endDay.DataSource = days;
      startMonth.DataSource = months;
      endMonth.DataSource = months;
      startYear.DataSource = years;
      endYear.DataSource = years;

      startDay.SelectedIndex = startDayIndex;
      endDay.SelectedIndex = endDayIndex;


      startYear.SelectedIndex = startYearIndex;
      endYear.SelectedIndex = endYearIndex;

      // This condition is never true, because both branches above set dayStart to a non-negative
      // value. The else branch always applies the one-based indexes minus 1.
      if (dayStart < 0)
      {

        if (startMonthIndex == 0)
        {
          startYear.SelectedIndex = startYearIndex - 1;
          startMonth.SelectedIndex = 11;
          endMonth.SelectedIndex = 0;
        }
        else
        {
          startMonth.SelectedIndex = startMonthIndex - 1;
          endMonth.SelectedIndex = startMonthIndex;
        }
      }
      else
      {

        startMonth.SelectedIndex = startMonthIndex - 1;
        endMonth.SelectedIndex = endMonthIndex - 1;

      }
    }
		


    protected void Page_Load(object sender, EventArgs e)
    {

      if (!Page.IsPostBack)
      {
        Setup_DateRange();
        // DataBind runs after the DataSource and SelectedIndex assignments. That order lets the
        // selections apply to the freshly bound items.
        this.DataBind();
      }

      // On an async postback the lists are built from the query or today's date only while they
      // are still empty. A selection the user made before the async postback is kept.
      if (ScriptManager.GetCurrent(this.Page) != null && ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack && startDay.Items.Count == 0)
      {
        Setup_DateRange();
        this.DataBind();
      }

      this.PreRender += new EventHandler(OnPreRender);
    }
    private void OnPreRender(object sender, EventArgs e)
    {
      if (Page.IsPostBack)
      {
        this.DataBind();
      }

      if (ScriptManager.GetCurrent(this.Page) != null && ScriptManager.GetCurrent(this.Page).IsInAsyncPostBack)
      {
        this.DataBind();
      }

      // The note is shown only when it is non-empty. It is passed to getString, so Note is treated
      // as a lookup key and not as display text.
      if (_strNote != "")
      {
        footMain.Visible = true;
        noteOne.Text = getString(_strNote);
      }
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
