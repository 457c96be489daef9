namespace Obrefen.CWW {
	using System; 
	using Obrefen.CWW.CWWLib; 
	using Obrefen.CWW.CWWLib.Reporting.Graphs; 
	using ServerWidgets = Obrefen.Gardetra.WidgetsServerControls; 
	/// <summary>
	/// Summary description for _deleteReport.
	/// </summary>
	public class deleteReport : CWWBasePage {
		protected MasterPageReports MasterPage;
		protected ServerWidgets.BoundBox_Head boxHead;
		
		protected System.Web.UI.WebControls.CustomValidator deleteError;
		protected System.Web.UI.WebControls.Button btnConfirm;
		protected System.Web.UI.WebControls.Button btnCancel;

		private string reportID;

		// enable for .NET 2.0 

		public deleteReport() {
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		protected void btnConfirm_Click(object sender, System.EventArgs e) {
			Reports reports = new Reports(GS, GS.LangObject);
			ReportGraphDB reportsGraphs = new ReportGraphDB(Dsn);
			bool bSuccess = true;

			reportID = Request.QueryString["reportID"];

			// Support for delete multiple selected reports
			string[] aReports = reportID.Split(',');
			foreach (string sReport in aReports) {
				// Reports ids are like 16|1 or 17|2 indicating the id of the report | the report category
				string[] aReport = sReport.Split('|');
				int iId = int.Parse(aReport[0]);

				if (int.Parse(aReport[1]) == (int)ReportCategoryType.Tabular) {
					if (!reports.Delete(iId)) {
						bSuccess = false;
					}
				} else {
                    if (!reportsGraphs.Delete(iId)) {
                        bSuccess = false;
                    }
                }
			}

            if (bSuccess) {
				ActionLog.addActionLog(GS, "SDE_REPORTS", "SDE_NAMED_REPORTS", "SDE_1_NAMED_REPORT1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
				returnCaller();
			} else {
				deleteError.IsValid = false;
				deleteError.ErrorMessage = "<img Src=\"" + Page.ResolveUrl("~/images/error.gif") + "\">&nbsp;&nbsp;";
				deleteError.ErrorMessage += LangObject.getString(LangID, "SDE_QUEUE_COULD_NOT");
			}
		}

		protected void btnCancel_Click(object sender, System.EventArgs e) {
			returnCaller();
		}

		/// <summary>
		/// Go back to the caller aspx page
		/// </summary>
		private void returnCaller() {
			string url = string.Format("reportsList.aspx");
			Response.Redirect(url);
		}

		/// <summary>
		/// Test if the query string is valid
		/// </summary>
		/// <returns>boolean indicating if the query string is valid</returns>
		private bool isValid() {
			if (Request.QueryString["reportID"] == null) {
				return false;
			}

			return true;
		}

		#region Event Handlers
		protected void Page_Load(object sender, System.EventArgs e) {
			if (!Page.IsPostBack) {
				if (isValid()) {
					// This is now a CSV list of the reports to be deleted
					reportID = Request.QueryString["reportID"];
				} else {
					returnCaller();
				}
			}
		}		
		#endregion

		#region Web Form Designer generated code
		
		/// <summary>
		/// For CWW 17.x.x (.NET 2.0)
		/// </summary>
		protected void Page_Init(Object sender, EventArgs e) {
			InitializeComponent();
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
		}
		#endregion

	}
}
