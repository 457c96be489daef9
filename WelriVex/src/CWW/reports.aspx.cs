/*
 * Report index page whose graphical and tabular report links sit in tables declared in markup.
 * Page_Load hides the tables of CWW Pro–only reports on non-Pro sites, sets the note description
 * text from the localized string table and data-binds the page. The constructor wires Page_Init,
 * which runs InitializeComponent.
 */
namespace Obrefen.CWW
{
	#region using Directives
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Obrefen.Gardetra.WidgetsServerControls;
	#endregion using Directives

	/// <summary>
	/// Summary description for reports.
	/// </summary>
	public class reports : CWWBasePage
	{
		/// <summary>
		/// These protected fields are bound to markup controls by matching ID, so renaming one
		/// needs the same change in the .aspx file.
		/// </summary>
		protected MasterPageReports MasterPage;
		protected BoundBox boxGraphicalReports;
		protected StyledDescLink StyledDescLink3;
		protected StyledButton StyledButton8;
		protected StyledButton StyledButton9;
		protected StyledDescLink StyledDescLink4;
		protected StyledButton StyledButton10;
		protected StyledButton StyledButton11;
		protected StyledButton StyledButton2;
		protected StyledDescLink StyledDescLink8;
		protected StyledButton StyledButton18;
		protected StyledButton StyledButton19;
		protected StyledDescLink StyledDescLink9;
		protected StyledButton StyledButton20;
		protected StyledButton StyledButton21;
		protected System.Web.UI.WebControls.Table tbl2SidedUsage;
		protected StyledDescLink StyledDescLink10;
		protected StyledButton StyledButton22;
		protected StyledButton StyledButton23;
		protected StyledDescLink StyledDescLink7;
		protected StyledButton StyledButton16;
		protected StyledButton StyledButton17;
		protected StyledDescLink StyledDescLink6;
		protected StyledButton StyledButton14;
		protected StyledButton StyledButton15;
		protected StyledDescLink StyledDescLink5;
		protected StyledButton StyledButton12;
		protected StyledButton StyledButton13;
		protected Seperator Seperator1;
		protected BoundBox boxTabularReports;
		protected System.Web.UI.WebControls.Table tblStatusHistory;
		protected System.Web.UI.WebControls.Table tblJobTracking;
		protected System.Web.UI.WebControls.Table tblEnterpriseSummary;
		protected System.Web.UI.WebControls.Table tblUserSummary;
		protected System.Web.UI.WebControls.Table tblVolumeBreakdown;
		protected System.Web.UI.WebControls.Table tblComputerAsset;
		protected System.Web.UI.WebControls.Table tblUnmanagedDirect;
		protected System.Web.UI.WebControls.Table tblUnmanagedNetwork;
		protected System.Web.UI.WebControls.Table tblADDead;
		protected System.Web.UI.WebControls.Table tblChangeHistory;
		protected StyledButton StyledButton1;
		protected StyledButton StyledButton3;
		protected System.Web.UI.WebControls.Table tblSecurityAudit;
		protected StyledDescLink StyledDescLink1;
		protected StyledButton StyledButton4;
		protected StyledButton StyledButton5;
		protected System.Web.UI.WebControls.Table tblFirmwareUpgrade;
		protected StyledDescLink StyledDescLink2;
		protected StyledButton StyledButton6;
		protected StyledButton StyledButton7;
		protected System.Web.UI.WebControls.Table tblAuditCheck;
		protected StyledDescLink StyledDescLink11;
		protected System.Web.UI.WebControls.Table tblXdmConfigReport;
		protected StyledDescLink StyledDescLink12;
		protected System.Web.UI.WebControls.Table tblFleetSecurityReport;
		protected StyledDescLink StyledDescLink13;
		protected System.Web.UI.WebControls.Table tblMcAfeeEnhancedSecurityReport;
		protected StyledDescLink StyledDescLink14;
		protected System.Web.UI.WebControls.Table tblSupplyreport;
		protected StyledDescLink StyledDescLink15;
		protected System.Web.UI.WebControls.Table tblPasswordAuditReport;
		protected StyledDescLink StyledDescLink16;
		protected System.Web.UI.WebControls.Table tblGalleryAppReport;
		protected System.Web.UI.WebControls.Table tblNoteTracking;
		protected StyledLabel lblNoteDescription;
		protected System.Web.UI.WebControls.Table tblNamedReports;

		public reports() : base()
		{
			// Hooks Page_Init so that InitializeComponent runs during page initialization.
			Page.Init+=new EventHandler(Page_Init);
		}


		#region Web Form Designer generated code

	  /// <summary>
	  /// Handles the Init event.
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  protected void Page_Init(object sender, EventArgs e)
	  {
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
	  }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion Web Form Designer generated code

		/// <summary>
		/// Load Page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>				
		protected void Page_Load(object sender, System.EventArgs e)
		{

			///Turn off visibility of CWW/Pro Features
			if(!CWWPro)
			{
				// Only these tables are hidden on non-Pro sites; the rest, such as tblUserSummary,
				// tblJobTracking and tblNamedReports, stay visible.
				tblStatusHistory.Visible = false;
				tblNoteTracking.Visible = false;
				tblEnterpriseSummary.Visible  = false;
				tblVolumeBreakdown.Visible = false;
				tblComputerAsset.Visible = false;
				tblUnmanagedDirect.Visible = false;
				tblUnmanagedNetwork.Visible = false;
				tblADDead.Visible = false;
				tblChangeHistory.Visible = false;
				tblSecurityAudit.Visible = false;
				tblFirmwareUpgrade.Visible = false;
				tblXdmConfigReport.Visible = false;
				tblPasswordAuditReport.Visible = false;
				tblGalleryAppReport.Visible = false;
			}

			// The label text is reloaded from the localized strings on every request, postbacks
			// included.
			lblNoteDescription.Text = getString("SDE_“JOB_ACCOUNTING_REPORT”");

			// DataBind runs after the visibility changes above, and on every request.
			DataBind();
		}
	}
}
