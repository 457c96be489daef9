namespace Obrefen.VELVELIN
{

    public partial class velvelinError
    {
        protected global::Obrefen.CWW.MasterPageMainFrame MasterPageMainFrame;
        protected global::System.Web.UI.WebControls.Table messageTable;
        protected global::System.Web.UI.WebControls.Image errorIcon;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel errorMessage;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boundBoxDetailed;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel TechInfo;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel description;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel browserType;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel pageInfo;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel errorTime;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl detailsItem;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel detailsLabel;
    }
}
