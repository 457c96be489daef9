namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_ScanService_ScanToEmailCtrl
    {
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_MessageDefaultsCtrl MessageDefaultsCtrl1;
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_EmailEncryptionSigningCtrl EmailEncryptionSigningCtrl;
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ImageSettingCtrl ImageSettingCtrl1;
        protected global::Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_SecurityDistributionCtrl SecurityDistributionCtrl;
    }
}
