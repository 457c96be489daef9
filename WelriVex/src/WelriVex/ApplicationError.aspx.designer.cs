namespace WelriVex
{
    public partial class ApplicationError
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frmAppError;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox sessionBoundBox;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head sessionBoundHead;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body ctl05;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblExpMsg;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden sessionBoundBox_navX;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden sessionBoundBox_navY;
    }
}
