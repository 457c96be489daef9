namespace Obrefen.CWW
{
    public partial class reportGraphGeneralSetting
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox ctrlGroupBy;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected global::System.Web.UI.WebControls.Table table14;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel TransLabel1;
        protected global::System.Web.UI.WebControls.TextBox txtReportName;
        protected global::System.Web.UI.WebControls.CustomValidator reportNameValid;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel3;
        protected global::System.Web.UI.WebControls.TextBox txtReportComment;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel reportTypeLabel;
    }
}
