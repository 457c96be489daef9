namespace Obrefen.CWW
{
	public partial class MasterPageTitleMainFrameCS
	{
		protected MasterPageMainFrameNoPadding mFr;
		protected System.Web.UI.WebControls.Table MasterPageMainFrameTable1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel styledlabelTitle;
		protected System.Web.UI.WebControls.PlaceHolder phContentTitle;
		protected System.Web.UI.WebControls.ValidationSummary Validationsummary1;
		protected System.Web.UI.WebControls.PlaceHolder phBodyContent;
	}
}
