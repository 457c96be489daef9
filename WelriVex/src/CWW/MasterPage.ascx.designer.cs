namespace Obrefen.CWW
{

    public partial class MasterPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlLink _CWWCSS;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl body;

        protected global::System.Web.UI.HtmlControls.HtmlForm form;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout ctrlLayout;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Head ctrlLayoutHead;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHead;

        protected Logo2 Logo2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_NavBar ctrlLayoutNavBar;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Left ctrlLayoutLeft;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Body ctrlLayoutBody;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Foot ctrlLayoutFoot;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Foot_Version ctrlFootVersion;

        protected global::Obrefen.Gardetra.WidgetsServerControls.PageLayout_Foot_Version cntrlFootContact;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel ctrlManager;
    }
}
