namespace Obrefen.VELVELIN
{

    public partial class Controls_uc_validation_options
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divValidations;
        protected global::System.Web.UI.WebControls.Table MainContent;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head MainBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.CheckBox chkValidationMode;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TableRow rowMode;
        protected global::System.Web.UI.WebControls.TableCell TableCell1;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::System.Web.UI.WebControls.TableRow trOffBoxValidation;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton radOffBoxValWhenSuported;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.TableRow trOffboxSupported;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::System.Web.UI.WebControls.TableRow trOffboxRad;
        protected global::System.Web.UI.WebControls.RadioButton rbtnOffBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel trOffBoxLable;
        protected global::System.Web.UI.WebControls.TableRow TableRow2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblExternalServer;
        protected global::System.Web.UI.WebControls.TableRow TableRow3;
        protected global::System.Web.UI.WebControls.RadioButton rbtnOnBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.TableRow TableRow4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.CheckBox chkValidationScope;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::System.Web.UI.WebControls.TableRow rowScope;
        protected global::System.Web.UI.WebControls.TableCell TableCell2;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected global::System.Web.UI.WebControls.TableRow trWalkUpUsersOnly;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rbtnWalkUpUsersOnly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.TableRow trPrintJobAndWalkUpUsers;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rbtnPrintJobAndWalkUpUsers;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Notes;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected global::Obrefen.CWW.uc_offbox_validation uc_offbox_validation1;
        protected global::Obrefen.CWW.uc_onbox_validation uc_on_validation1;
    }
}
