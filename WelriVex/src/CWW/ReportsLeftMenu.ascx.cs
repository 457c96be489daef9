using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using System.Text;


namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for leftMenu.
	/// </summary>
	public class reportsLeftMenu : CWWBaseControl
	{
		///////////////////////////////
		// Identifiers
		///////////////////////////////

		/// <summary>
		/// The ID for the contents underline panel link.
		/// </summary>
		public const string CONTENTS = "contents_link";

		/// <summary>
		/// The ID for the named reports underline panel link.
		/// </summary>
		public const string NAMED = "named_link";

		/// <summary>
		/// The ID for the function usage underline panel link.
		/// </summary>
		public const string FUNCTION_USAGE = "function_usage_link";

		/// <summary>
		/// The ID for the color usage underline panel link.
		/// </summary>
		public const string COLOR_USAGE = "color_usage_link";

		/// <summary>
		/// The ID for the color function underline panel link.
		/// </summary>
		public const string COLOR_FUNCTION = "color_function_link";

		/// <summary>
		/// The ID for the two sided usage underline panel link.
		/// </summary>
		public const string TWO_SIDED = "two_sided_usage_link";

		/// <summary>
		/// The ID for the large impression underline panel link.
		/// </summary>
		public const string LARGE_IMPRESSSION = "large_impression_link";

		/// <summary>
		/// The ID for the image sent underline panel link.
		/// </summary>
		public const string IMAGE_SENT = "image_sent_link";

		/// <summary>
		/// The ID for the manufacturer count underline panel link.
		/// </summary>
		public const string MANUFACTURER_COUNT = "manufacturer_count_link";

		/// <summary>
		/// The ID for the model count underline panel link.
		/// </summary>
		public const string MODEL_COUNT = "model_count_link";

		/// <summary>
		/// The ID for the printer type count underline panel link.
		/// </summary>
		public const string PRINTER_TYPE = "printer_type_count_link";

		/// <summary>
		/// The ID for the summary condition count underline panel link.
		/// </summary>
		public const string SUMMARY_COUNT = "summary_condition_count_link";

		/// <summary>
		/// The ID for the printer status count underline panel link.
		/// </summary>
		public const string PRINTER_STATUS = "printer_status_count_link";

		/// <summary>
		/// The ID for the manufacturer faults count underline panel link.
		/// </summary>
		public const string MANUFACTURER_FAULT = "manufacturer_faults_count_link";


		///////////////////////////////
		// Controls
		///////////////////////////////

		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel pnlMenu;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_Item contents_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_Item graphicalReports_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem color_function_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem color_usage_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem function_usage_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem image_sent_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem large_impression_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem two_sided_usage_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem manufacturer_faults_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem manufacturer_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem model_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem printer_status_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem printer_type_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem summary_condition_count_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_Item standardreports_link;
		protected Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_Item named_link;

		///////////////////////////////
		// Shared Variables
		///////////////////////////////

		/// <summary>
		/// Mirrors the reference we'll query in SelectedItem.Set for use in our Get accessor. Necessitated by the fact
		/// that we're custom appending "_link" but we don't want to spew "_link" where we shouldn't.
		/// </summary>
		protected string m_selected_item;

		// this is the id of the selected item in the panel
		public string SelectedItem
		{
			set
			{
				string val = value;
				// Any value already containing "_link" in any letter case is kept as is, so
				// "named" and "named_link" both select "named_link". A null value throws here,
				// before the panel is touched.
				if (val.ToLower().IndexOf("_link") < 0)
				{
					val += "_link";
				}
				pnlMenu.SelectedItemId = val;
        
				// The stored value is the suffixed one, so the getter returns what the panel was
				// given rather than the raw input.
				m_selected_item = val;
			}
			get { return m_selected_item; }
		}

		///////////////////////////////
		// Event handlers
		///////////////////////////////


		public reportsLeftMenu()
		{
			// The script is built during Init because it reads the JavaScript of every menu item,
			// including the standard report items added there.
			this.Init += new System.EventHandler(Page_Init);
		}

		protected void Page_Init(Object sender, EventArgs e)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the declared menu items exist before their
			// selection script is read.
			GenerateTabularLinks();
		}

		protected void GenerateTabularLinks()
		{
			// The report type's integer value is appended, e.g. a type whose value is 5 links to
			// reportsSettings.ASPX?reportID=5.
			string reportPage = "~/AccessControl/Reports/reportsSettings.ASPX?reportID=";

			StringBuilder sb = new StringBuilder();
			// Opens a client function that highlights a menu entry by its link ID. Each fixed
			// entry gets one branch here, and the loop below adds further else-if branches to the
			// same chain.
			sb.Append(@"<script language='javascript'>
		
		    function selectDisplayOption( displayOption, nodeData )
		    {		
			    if( displayOption == 'contents_link' )
			    {
				    " + contents_link.JavaScript_setSelected() + @"	
			    }
			    else if( displayOption == 'standardreports_link' )
			    {
				    " + standardreports_link.JavaScript_setSelected() + @"	
			    }
			    else if( displayOption == 'named_link' )
			    {
				    " + named_link.JavaScript_setSelected() + @"	
			    }
			    else if( displayOption == 'function_usage_link')
			    {
			        " + function_usage_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'color_usage_link')
			    {
			        " + color_usage_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'color_function_link')
			    {
			        " + color_function_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'two_sided_usage_link')
			    {
			        " + two_sided_usage_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'large_impression_link')
			    {
			        " + large_impression_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'image_sent_link')
			    {
			        " + image_sent_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'manufacturer_count_link')
			    {
			        " + manufacturer_count_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'model_count_link')
			    {
			        " + model_count_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'printer_type_count_link')
			    {
			        " + printer_type_count_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'summary_condition_count_link')
			    {
			        " + summary_condition_count_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'printer_status_count_link')
			    {
			        " + printer_status_count_link.JavaScript_setSelected() + @"
			    }
			    else if( displayOption == 'manufacturer_faults_count_link')
			    {
			        " + manufacturer_faults_count_link.JavaScript_setSelected() + @"
			    }
            ");

			// Each remaining report type gets both a menu item and a matching script branch, so
			// the two always stay in step.
			foreach( ReportType reportType in Enum.GetValues(typeof(ReportType)) )
			{
				// Just skip this report if it isn't available in standard version
				if (!CWWPro)
				{
					// Without the Pro edition, report types flagged as Pro-only get neither a menu
					// item nor a script branch.
					ReportTypeFieldAttribute ReportTypeFieldAttribute = ReportTypeFieldAttribute.GetReportTypeFieldAttribute(reportType);
					if (ReportTypeFieldAttribute.CWWPro == true)
						continue;
				}

				switch ( reportType )
				{
					// These two report types never get an entry in the standard reports menu.
					case ReportType.other_report1:
						break;
					case ReportType.other_report2:
						break;
					default:
						// User-defined report types are left out of the standard reports list.
						if( reportType != ReportType.user_defined_list_report &&
							reportType != ReportType.user_defined_page_count_report &&
							reportType != ReportType.user_defined_time_report &&
							reportType != ReportType.user_defined_costing_report )
						{
							Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem si = new Obrefen.Gardetra.WidgetsServerControls.LeftNavPanel_SubItem();
							si.Text = Reports.getReportTypeTitle(reportType, LangObject, LangID, true);
							// Clicking the item loads the report settings page into the frame
							// named frameMain rather than the menu's own frame.
							si.Target = "frameMain";
							si.NavigateUrl = reportPage + ( (int) reportType ).ToString();
							si.Action = Obrefen.Gardetra.WidgetsServerControls.ButtonAction.NavigateUrl;
							// The ID has to equal the string tested in the script branch below,
							// which is why both come from GetReportLinkName.
							si.ID = reportsLeftMenu.GetReportLinkName(reportType);
							standardreports_link.Controls.Add(si);

							// The doubled braces turn into single literal braces once AppendFormat
							// has run.
							sb.AppendFormat( @"
			        else if( displayOption == '{0}' )
			        {{
				        {1}	
			        }}", reportsLeftMenu.GetReportLinkName(reportType), si.JavaScript_setSelected() );
						}
						break;
				}
			}

			// Closes selectDisplayOption and the script element opened by the first Append.
			sb.Append(@"
		}
</script>
");
			// The key makes ASP.NET emit this block only once per page for this control type.
			Page.ClientScript.RegisterClientScriptBlock(GetType(), "selectDisplayOptionJS", sb.ToString());
		}


		private void InitializeComponent()
		{
		}

		//Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// See if we should display pro items only (graphical reports)
			bool showProOnly = CWWPro;
		}

		/// <summary>
		/// Gets the output link name for the given report type.
		/// </summary>
		/// <param name="reportType"></param>
		/// <returns></returns>
		public static string GetReportLinkName(ReportType reportType)
		{
			// Uses the enum member name, so renaming a ReportType member changes the link ID the
			// client script compares against.
			return String.Format("{0}_link", reportType);
		}
	}
}
