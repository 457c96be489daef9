namespace Obrefen.CWW {
    public partial class Devices_ConfigSets_Security_AdminAccess_PassResetCtrl {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox PassResetBox;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table Table3;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPassReset;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPassMinLength;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisablePromptToChangeDefaultAdminPassword;
    }
}
