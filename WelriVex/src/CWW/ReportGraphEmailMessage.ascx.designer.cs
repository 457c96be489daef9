namespace Obrefen.CWW
{
    public partial class reportGraphEmailMessage
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.RadioButton rbAutoSubject;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.TableCell TableCell1;
        protected global::System.Web.UI.WebControls.RadioButton rbCustomSubject;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.TextBox txtCustomSubject;
        protected global::System.Web.UI.WebControls.CustomValidator valCustomSubject;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.RadioButton rbNoBody;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.RadioButton rbAtFront;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::System.Web.UI.WebControls.RadioButton rbAtBack;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::System.Web.UI.WebControls.TextBox txtCustomBody;
        protected global::System.Web.UI.WebControls.CustomValidator valCustomBody;
    }
}
