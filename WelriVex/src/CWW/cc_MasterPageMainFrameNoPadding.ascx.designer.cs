namespace Obrefen.CWW
{
	public partial class MasterPageMainFrameNoPadding
	{
		protected System.Web.UI.HtmlControls.HtmlLink _CWWCSS;
		protected System.Web.UI.HtmlControls.HtmlForm form;
		protected Obrefen.Gardetra.WidgetsServerControls.PageLayout ctrlLayout;
		protected System.Web.UI.WebControls.CustomValidator messageValidator;
		protected System.Web.UI.WebControls.PlaceHolder phBodyContentNavBar;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hdnPlsWait;
	}
}
