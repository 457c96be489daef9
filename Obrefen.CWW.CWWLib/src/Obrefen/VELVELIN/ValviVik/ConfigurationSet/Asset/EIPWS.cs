using System;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Extensible web service settings that can also be read from and written to a live printer
    /// through an AssetService.
    /// </summary>
    public class EIPWS:EIPWSBase
    {
        #region "Local Data"
        private AssetService _assetService = null;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Loads from the database by record id; the communication system is stored after the base
        /// constructor has already loaded.
        /// </summary>
        public EIPWS(Guid eipwsid, CommunicationSystem comm)
            : base(eipwsid)
        {
            mCommunicationSystem = comm;
        }
        public EIPWS(CommunicationSystem comm, int policyId)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }
        /// <summary>
        /// Reads straight from the device; no database load happens, and a null assetService leaves
        /// every setting at its default.
        /// </summary>
        public EIPWS(long printerid, AssetService assetService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            this.AssetService = assetService;
            this.PrinterID = printerid;
            LoadFromDevice();
        }
        #endregion
        #region "Data Methods"
        #region "LoadFromDevice"
        protected override void LoadFromDevice()
        {
            // Cached on first use so later loads and saves reuse the same service instance.
            if (_assetService == null) _assetService = this.AssetService;

            if (_assetService != null)
            {
                // Each "Enabled" flag records whether the device supports the setting; the value
                // is read only when it does, so unsupported settings keep their previous values.
                _ExtServiceRegEnabled = _assetService.EIPWebServices.IsExtensibleRegistrationEnabledIsSupported;
                if (_ExtServiceRegEnabled) _ExtServiceRegValue = _assetService.EIPWebServices.IsExtensibleRegistrationEnabled;
                _XSAEnabled = _assetService.EIPWebServices.IsObrefenSecureAccessEnabledIsSupported;
                if (_XSAEnabled) _XSAValue = _assetService.EIPWebServices.IsObrefenSecureAccessEnabled;
                _SessionDataEnabled = _assetService.EIPWebServices.IsSessionDataEnabledIsSupported;
                if (_SessionDataEnabled) _SessionDataValue = _assetService.EIPWebServices.IsSessionDataEnabled;
                _ScanExtensionEnabled = _assetService.EIPWebServices.IsScanExtensionEnabledIsSupported;
                if (_ScanExtensionEnabled) _ScanExtensionValue = _assetService.EIPWebServices.IsScanExtensionEnabled;
                _DeviceConfigEnabled = _assetService.EIPWebServices.IsDeviceConfigurationEnabledIsSupported;
                if (_DeviceConfigEnabled) _DeviceConfigValue = _assetService.EIPWebServices.IsDeviceConfigurationEnabled;
                _EIPSNMPConfigEnabled = _assetService.EIPWebServices.IsEIPSNMPConfigurationEnabledIsSupported;
                if (_EIPSNMPConfigEnabled) _EIPSNMPConfigValue = _assetService.EIPWebServices.IsEIPSNMPConfigurationEnabled;
                _AuthenConfigEnabled = _assetService.EIPWebServices.IsAuthenticationAuthorizationEnabledIsSupported;
                if (_AuthenConfigEnabled) _AuthenConfigValue = _assetService.EIPWebServices.IsAuthenticationAuthorizationEnabled;
                _UserInterfaceConfigEnabled = _assetService.EIPWebServices.IsUserInterfaceConfigurationEnabledIsSupported;
                if (_UserInterfaceConfigEnabled) _UserInterfaceConfigValue = _assetService.EIPWebServices.IsUserInterfaceConfigurationEnabled;
                _CardReaderAccessEnabled = _assetService.EIPWebServices.IsCardReaderAccessEnabledIsSupported;
                if (_CardReaderAccessEnabled) _CardReaderAccessValue = _assetService.EIPWebServices.IsCardReaderAccessEnabled;
                _DigitalCertificateManagementEnabled = _assetService.EIPWebServices.IsDigitalCertificateManagementEnabledIsSupported;
                if (_DigitalCertificateManagementEnabled) _DigitalCertificateManagementValue = _assetService.EIPWebServices.IsDigitalCertificateManagementEnabled;
                _CopyExtensionEnabled = _assetService.EIPWebServices.IsCopyExtensionEnabledIsSupported;
                if (_CopyExtensionEnabled) _CopyExtensionValue = _assetService.EIPWebServices.IsCopyExtensionEnabled;
                _ScanTemplateManagementEnabled = _assetService.EIPWebServices.IsScanTemplateManagementEnabledIsSupported;
                if (_ScanTemplateManagementEnabled) _ScanTemplateManagementValue = _assetService.EIPWebServices.IsScanTemplateManagementEnabled;
                _WSDScanEnabled = _assetService.EIPWebServices.IsWSDScanEnabledIsSupported;
                if (_WSDScanEnabled) _WSDScanValue = _assetService.EIPWebServices.IsWSDScanEnabled;
                _JobManagementExtensionEnabled = _assetService.EIPWebServices.IsJobManagementExtensionEnabledIsSupported;
                if (_JobManagementExtensionEnabled) _JobManagementExtensionValue = _assetService.EIPWebServices.IsJobManagementExtensionEnabled;
                _MassStorageExtensionEnabled = _assetService.EIPWebServices.IsMassStorageExtensionEnabledIsSupported;
                if (_MassStorageExtensionEnabled) _MassStorageExtensionValue = _assetService.EIPWebServices.IsMassStorageExtensionEnabled;
                _ExportPassExtServiceEnabled = _assetService.EIPWebServices.ExportSessionPasswordIsSupported;
                if (_ExportPassExtServiceEnabled) _ExportPassExtServiceValue = _assetService.EIPWebServices.ExportSessionPassword;
                _ExtServiceBrowserEnabled = _assetService.EIPWebServices.IsBrowserEnabledIsSupported;
                if (_ExtServiceBrowserEnabled) _ExtServiceBrowserValue = _assetService.EIPWebServices.IsBrowserEnabled;
                _VerifyServerCertEnabled = _assetService.EIPWebServices.EnableVerifySrverCertificateIsSupported;
                if (_VerifyServerCertEnabled) _VerifyServerCertValue = _assetService.EIPWebServices.EnableVerifySrverCertificate;
                _DisplayControlKeypadEnabled = _assetService.EIPWebServices.DisplayControlKeypadIsSupported;
                if (_DisplayControlKeypadEnabled) _DisplayControlKeypadValue = _assetService.EIPWebServices.DisplayControlKeypad;
                _WebletInstallPolicyEnabled = _assetService.EIPWebServices.IsWebletInstallPolicyIsSupported;
                if (_WebletInstallPolicyEnabled) _WebletInstallPolicyEnabledValue = _assetService.EIPWebServices.IsWebletInstallPolicyEnabled;
                _EncryptedEIPWebletInstallPolicyEnabled = _assetService.EIPWebServices.EncryptedEIPWebletInstallPolicyIsSupported;
                if (_EncryptedEIPWebletInstallPolicyEnabled) _EncryptedEIPWebletInstallPolicyValue = _assetService.EIPWebServices.EncryptedEIPWebletInstallPolicy;
                // The cross-origin settings come from EIPCorsService rather than EIPWebServices.
                _CrossOriginResourceSharingEnabled = _assetService.EIPCorsService.EIPCorsEnableIsSupported;
                if (_CrossOriginResourceSharingEnabled) _CrossOriginResourceSharingValue = _assetService.EIPCorsService.EIPCorsEnable;
                _CrossOriginValidDomainsEnabled = _assetService.EIPCorsService.ValidDomainIsSupported;
                if (_CrossOriginValidDomainsEnabled) _CrossOriginValidDomainsValue = _assetService.EIPCorsService.ValidDomains;
            }
        }
        #endregion

        #region "Copy"
        /// <summary>
        /// A fresh id is assigned before base.Copy runs, so the copy is saved as a new record
        /// instead of overwriting the source.
        /// </summary>
        public override void Copy()
        {
            this.EIPWSID = Guid.NewGuid();
            base.Copy();
        }
        #endregion

        #region "SaveToDevice"
        protected override void SaveToDevice()
        {
            if (_assetService == null) _assetService = this.AssetService;
            // The service is passed by ref, so the update call may replace the cached instance;
            // the outcome is kept in ConfigSetApplyResult rather than thrown.
            this.ConfigSetApplyResult = AssetManager.EIPWebServiceUpdateDevice(this, ref _assetService, false, false);
        }
        #endregion
        #endregion

    }
}
