namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBoxWorkFlow;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        protected global::System.Web.UI.WebControls.Table table1;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdOutputColor;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _Dd2SidedScanning;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDoc;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdOriginal;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdHowOrginalProduced;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxScanDefaults;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table tableSettings;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdFileExtensions;

        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_ImageSettingsCtrl ImageSettingsCtrl;
    }
}
