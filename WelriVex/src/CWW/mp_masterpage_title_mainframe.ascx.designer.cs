namespace Obrefen.CWW
{
	public partial class MasterPageTitleMainFrame
	{
		protected MasterPageMainFrame mFr;
		protected System.Web.UI.WebControls.Table MainTable1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel styledlabelTitle;
		protected System.Web.UI.WebControls.PlaceHolder phContentTitle;
		protected System.Web.UI.WebControls.Table MainBodyContentID;
		protected System.Web.UI.WebControls.ValidationSummary Validationsummary1;
		protected System.Web.UI.WebControls.PlaceHolder phBodyContent;
	}
}
