using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {
	public class networkSummary : CWWBasePage {
		protected MasterPageAdmin MasterPage;
		protected TableControl tableControl1;

		protected void Page_Load(object sender, System.EventArgs e) {
			// Redirects non-Pro users to the home page; Response.Redirect with no second argument
			// ends the request, so the lines below do not run for them.
			if ( !CWWPro ) {
				Response.Redirect(Page.ResolveUrl("~/home.aspx" ));
			}
			// Set the table mode to network summary
			tableControl1.Mode = GridModes.NetworkSummary;
			tableControl1.TableTitle = LangObject.getString(LangID, "SDE_SUMMARY");
			tableControl1.Dsn = GS.Dsn;
			// Set refresh time
			if ( !Page.IsPostBack ) {
				// The auto-refresh meta content is set only on the first load.
				MasterPage.MetaContent = GetTableAutoRefreshString();
			}
		}

		override protected void OnInit(System.EventArgs e) {
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent() {

		}
	}
}
