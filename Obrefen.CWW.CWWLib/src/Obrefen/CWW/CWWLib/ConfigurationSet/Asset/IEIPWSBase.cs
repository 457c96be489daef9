using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Each setting comes as a pair: the Enabled member chooses whether the setting is applied, and
    /// the Value member holds what gets applied.
    /// </summary>
    public interface IEIPWSBase
    {
        Guid EIPWSID { get; set; }
        bool ExtServiceRegEnabled { get; set; }
        bool ExtServiceRegValue { get; set; }
        bool ScanTemplateManageEnabled { get; set; }
        bool ScanTemplateManageValue { get; set; }
        bool XSAEnabled { get; set; }
        bool XSAValue { get; set; }
        bool SessionDataEnabled { get; set; }
        bool SessionDataValue { get; set; }
        bool ScanExtensionEnabled { get; set; }
        bool ScanExtensionValue { get; set; }
        bool DeviceConfigEnabled { get; set; }
        bool DeviceConfigValue { get; set; }
        bool AuthenConfigEnabled { get; set; }
        bool AuthenConfigValue { get; set; }
        bool ExportPassExtServiceEnabled { get; set; }
        bool ExportPassExtServiceValue { get; set; }
        bool ExtServiceBrowserEnabled { get; set; }
        bool ExtServiceBrowserValue { get; set; }
        bool VerifyServerCertEnabled { get; set; }
        bool VerifyServerCertValue { get; set; }
        bool DisplayControlKeypadEnabled { get; set; }
        bool DisplayControlKeypadValue { get; set; }
        bool WebletInstallPolicyEnabled { get; set; }
        /// <summary>
        /// The value member's name breaks the usual pattern by ending in EnabledValue; it is still
        /// this setting's value.
        /// </summary>
        bool WebletInstallPolicyEnabledValue { get; set; }
        bool EncryptedEIPWebletInstallPolicyEnabled { get; set; }
        bool EncryptedEIPWebletInstallPolicyValue { get; set; }
        bool UserInterfaceConfigEnabled { get; set; }
        bool UserInterfaceConfigValue { get; set; }
        bool CardReaderAccessEnabled { get; set; }
        bool CardReaderAccessValue { get; set; }
        bool DigitalCertificateManagementEnabled { get; set; }
        bool DigitalCertificateManagementValue { get; set; }
        bool CopyExtensionEnabled { get; set; }
        bool CopyExtensionValue { get; set; }
        bool ScanTemplateManagementEnabled { get; set; }
        bool ScanTemplateManagementValue { get; set; }
        bool WSDScanEnabled { get; set; }
        bool WSDScanValue { get; set; }
        bool JobManagementExtensionEnabled { get; set; }
        bool JobManagementExtensionValue { get; set; }
        bool MassStorageExtensionEnabled { get; set; }
        bool MassStorageExtensionValue { get; set; }
        bool CrossOriginResourceSharingEnabled { get; set; }
        /// <summary>
        /// The value member's name breaks the usual pattern by ending in EnableValue.
        /// </summary>
        bool CrossOriginResourceSharingEnableValue { get; set; }
        bool CrossOriginValidDomainsEnabled { get; set; }
        /// <summary>
        /// Unlike the other settings, this value is a string rather than a bool.
        /// </summary>
        string CrossOriginValidDomainsValue { get; set; }
        bool EIPSNMPConfigEnabled { get; set; }
        bool EIPSNMPConfigValue { get; set; }
    } 
}
