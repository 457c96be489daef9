using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for reportsList.
	/// </summary>
	public class Migrated_reportsList : reportsList
	{

		///////////////////////////////
		// Controls
		///////////////////////////////

		protected MasterPageReports MasterPage;
        protected System.Web.UI.WebControls.Label selectedReportList;
        protected Obrefen.CWW.uc_actions_report uc_actions_report1;
		protected Obrefen.CWW.TableControl reportListControl;

		public override string selectedReports
		{
			// The getter also copies the escaped selection into the label, so reading this
			// property changes the page.
			get { return selectedReportList.Text = SecurityCommon.Escape(reportListControl.SelectedItems); }
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Load the page
			if ( !Page.IsPostBack )
			{
				// Table settings and data binding happen on the first load only. Postbacks keep
				// the grid's state.
				Setup_Page();
				Page.DataBind();
			}

			// Set the selected reports
			uc_actions_report1.SelectedReports = reportListControl.SelectedItems;
			
			// a trick to clean the Back history in the IE6 or later, which
			// would cause the Device Table out-of-sync with database
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
		}

		private void Setup_Page()
		{
			// Checkboxes, sorting, details and edit are switched on together, which lets the
			// actions control act on the selected named reports.
			reportListControl.Mode = GridModes.SELECT_ALL;
			reportListControl.TableTitle = LangObject.getString( LangID, "SDE_NAMED_REPORTS");
			reportListControl.SortOption = true;
			reportListControl.CheckBoxOption = true;
			reportListControl.DetailsOption = true;
			reportListControl.EditOption = true;
		}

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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

	}
}
