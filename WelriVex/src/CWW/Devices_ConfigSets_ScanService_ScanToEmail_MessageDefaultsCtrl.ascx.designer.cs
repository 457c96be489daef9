namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_ScanService_ScanToEmail_MessageDefaultsCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::System.Web.UI.WebControls.Table ScanSettingsTable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEditFromField;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdGuestCanEditFromField;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEditFromAuthNotRequired;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtFromAddress;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAlwaysUseDefaultAddr;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDisplayName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _ClearToField;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCopyToSender;
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_EmailSettingCtrl EmailSettingCtrl1;
    }
}
