namespace Obrefen.CWW
{
    public partial class PrinterDomainGroupConfirm
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow PageErrorRow;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TableRow DeleteWarningRow;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnSave;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton tbtnCancel;
    }
}
