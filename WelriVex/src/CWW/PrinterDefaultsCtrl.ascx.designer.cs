namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Other_HPDefaults_PrinterDefaultsCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPrinterDefaults;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table tablePrinterDefaults;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDefaultNumberCopies;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEconomode;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdHighCapacityOutputMode;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdJobRetention;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtJobStorageLimit;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDuplexBinding;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDuplexBlankPages;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPowerSaverTimeout;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSuppressBlankPages;
    }
}
