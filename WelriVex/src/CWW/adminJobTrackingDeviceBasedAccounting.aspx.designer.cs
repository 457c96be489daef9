namespace Obrefen.CWW {

    public partial class AdminJobTrackingDeviceBasedAccounting {

        protected MasterPageAdmin MasterPage;

        protected global::System.Web.UI.WebControls.Table ActionsTable;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox usersActionBox;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actNewUser;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actDeleteUsers;

        protected global::System.Web.UI.WebControls.CustomValidator actDeleteUsersValidator;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actImportUsers;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actExportUsers;

        protected global::System.Web.UI.WebControls.CustomValidator actExportUsersValidator;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot ActionBox1_Foot;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot_Note ActionBox1_FootNote1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox ActionBox1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body2;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column3;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actConfigureAccounts;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actConfigurePreferences;

        protected global::System.Web.UI.WebControls.Table Table2;

        protected TableControl userTableControl;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton backButton;
    }
}
