namespace Obrefen.CWW
{
	public partial class MasterPageTabSwitcher
	{
		protected MasterPageTitleMainFrame mTitle;
		protected System.Web.UI.WebControls.PlaceHolder phContentSwitcher;
	}
}
