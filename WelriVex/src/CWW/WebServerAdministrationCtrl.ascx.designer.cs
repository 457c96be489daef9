namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Other_HPDefaults_WebServerAdministrationCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxCopierDefaults;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table webServerDefaults;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdOutgoingMail;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdIncomingMail;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCancelJobButton;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdGoButton;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCommandInvoke;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCommandDownload;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCommandLoadAndExecute;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdContinueButton;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPrintService;
    }
}
