namespace WelriVex
{
    public partial class SessionTimeout
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sessionBoundHead;

        protected global::System.Web.UI.WebControls.Label lblExpMsg;

        protected global::System.Web.UI.WebControls.LinkButton lnkGoHome;
    }
}
