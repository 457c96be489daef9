namespace Obrefen.VELVELIN
{

    public partial class Controls_uc_validation_options_view
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head MainBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::System.Web.UI.WebControls.TableRow TableRow1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow trValdiationMode;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblValidationModeValue;
        protected global::System.Web.UI.WebControls.TableRow trVAlidattionScope;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblValidateWalupUsers;
        protected global::System.Web.UI.WebControls.TableRow trOffbox;
        protected global::System.Web.UI.WebControls.TableRow trOffboxValidation;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblValidationMode;
        protected global::System.Web.UI.WebControls.TableRow trValidationServer;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblValidationServer;
        protected global::System.Web.UI.WebControls.TableRow trDns;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDns;
        protected global::System.Web.UI.WebControls.TableRow trTemp1;
        protected global::System.Web.UI.WebControls.TableRow trCommunication;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblCommunicationFailurePolicy;
        protected global::System.Web.UI.WebControls.TableRow trOnBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::System.Web.UI.WebControls.TableRow TableRow4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDeployMode;
        protected global::System.Web.UI.WebControls.TableRow TableRow5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
        protected global::System.Web.UI.WebControls.TableRow TableRow6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDeploymentModeValue;
        protected global::System.Web.UI.WebControls.TableRow TableRow7;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDeplDate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblLastDeployDate;
        protected global::System.Web.UI.WebControls.TableRow TableRow8;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected global::System.Web.UI.WebControls.Image imgUserLastDeployAttempt;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblLastDeploymentAttempt;
    }
}
