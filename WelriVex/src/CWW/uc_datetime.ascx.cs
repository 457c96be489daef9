using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for uc_datetime.
	/// </summary>
	public class uc_datetime : CWWBaseControl
	{
		/// <summary>
		/// Holds the three dropdowns; they are filled in initializeControls during Init, before any
		/// selection is set or read.
		/// </summary>
		protected System.Web.UI.WebControls.Table Table1;
		#region UI integrity components
		protected System.Web.UI.WebControls.DropDownList DayList;
		protected System.Web.UI.WebControls.DropDownList MonthList;
		protected System.Web.UI.WebControls.DropDownList YearList;
		#endregion
		
		#region Constructor
		public uc_datetime()
		{
			// The lists are filled during Init so that their items exist before view state and
			// posted values are restored; filling them later would drop the user's choice on
			// postback.
			Init += new System.EventHandler(this.Page_Init);
		}
		#endregion

		#region Page_Init
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			initializeControls();
		}
		#endregion	
		
		#region Page_Load
		/// <summary>
		/// Respond to the LoadEvent of the Page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		
		}	
		#endregion	
		
		#region initializeControls
		/// <summary>
		/// Initialize Month Day and Year Dropdown Lists.
		/// </summary>
		private void initializeControls()
		{
		
			int i;
			ListItem li;
			// Days 1 to 31 are always offered whatever the month, so a day such as 31 February can
			// be chosen and is caught only when getDateTime builds the date.
			for (i=1; i<=31; i++)
			{
				li = new ListItem(i.ToString(),i.ToString());
				DayList.Items.Add(li);
			}

			//now add in the month names and values to the Month dropdown list

			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JANUARY"), "1"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_FEBRUARY"), "2"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MARCH"), "3"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_APRIL"), "4"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_MAY"), "5"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JUNE"), "6"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_JULY"), "7"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_AUGUST"), "8"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_SEPTEMBER"), "9"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OCTOBER"), "10"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NOVEMBER"), "11"));
			MonthList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_DECEMBER"), "12"));
		
			//add in the years from 2004 till 10 years from now
			int currentYear = 2004;
			ListItem year;
			// The range runs from 2004 to ten years past the current year, computed on each
			// request; in 2025 that gives 2004 through 2035. A date outside this range cannot be
			// selected.
			while (currentYear <= DateTime.Today.Year+10)
			{
				year = new ListItem(currentYear.ToString(),currentYear.ToString());
				YearList.Items.Add(year);
				currentYear++;
			}
		}
		#endregion	
		
		#region enable
		/// <summary>
		/// sets whether to change this into an edittable or non editable control 
		/// by enabling or disabling the dropdown list associated.
		/// </summary>
		/// <param name="val">boolean value.true or false</param> 
		public void enable(Boolean val)
		{
			YearList.Enabled=val;
			MonthList.Enabled=val;
			DayList.Enabled=val;
		}
		#endregion	
		
		#region setDateTime
		/// <summary>
		/// sets the date given an object of type DateTime
		/// </summary>
		/// <param name="dt">object of valid DateTime</param> 
		public void setDateTime(DateTime dt)
		{
			// Setting SelectedValue to a value not in the list throws, so dt must fall within the
			// listed years; a year before 2004 fails here.
			YearList.SelectedValue = dt.Year.ToString();
			MonthList.SelectedValue = dt.Month.ToString();
			DayList.SelectedValue = dt.Day.ToString();			
		}
		#endregion	
		
		#region getDateTime
		/// <summary>
		/// gets the date as an object of type DateTime given 
		/// year,month and day in the UI integrity components.
		/// </summary>
		/// <returns>date as a DateTime</returns>
		public DateTime getDateTime()
		{
			try
			{
				// MinValue is the "no valid date" marker returned whenever any part fails to
				// validate or the combination is impossible.
				DateTime dt = DateTime.MinValue;
				int Year = 0, Month = 0, Day = 0;
				if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out Year, YearList.SelectedValue) &&
				MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out Month, MonthList.SelectedValue) &&
				MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out Day, DayList.SelectedValue))
				{
					// The DateTime constructor throws ArgumentOutOfRangeException, which is an
					// ArgumentException, for combinations such as 30 February; that case falls
					// into the catch below and yields MinValue.
					dt = new DateTime(Year, Month, Day);
				}
				return dt;
			}
			catch (FormatException)
			{
				return DateTime.MinValue;
			}
			catch (ArgumentException)
			{
				return DateTime.MinValue;
			}
			catch (OverflowException)
			{
				return DateTime.MinValue;
			}
		}	
		#endregion	
		
		#region isValidDate
		/// <summary>
		/// checks whether the date generated from year,month and day of the UI 
		/// integrity components is valid or not.
		/// </summary>
		/// <returns>boolean value.true if date is valid or false when invalid.</returns>
		public Boolean isValidDate()
		{
			// Relies on getDateTime using MinValue as its failure marker, so a genuine MinValue
			// date would count as invalid; the year list starts at 2004, so that date cannot be
			// chosen.
			return getDateTime() != DateTime.MinValue;
		}
		#endregion		

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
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
