namespace Obrefen.CWW
{
	public partial class MasterPageReports
	{
		protected MasterPageTitleMainFrame m;
		protected System.Web.UI.WebControls.PlaceHolder phContentReports;
	}
}
