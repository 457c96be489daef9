namespace Obrefen.CWW
{

    public partial class MasterPages_MasterContent
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlLink _CWWCSS;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Header;

        protected global::System.Web.UI.WebControls.ValidationSummary Validationsummary1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ActionControls;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ButtonRow;
    }
}
