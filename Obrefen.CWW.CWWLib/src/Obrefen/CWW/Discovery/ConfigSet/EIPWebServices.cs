// EIPWebServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EIPWebServices
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool DisplayControlKeypad { get; set; }

        public bool DisplayControlKeypadIsReadOnly { get; set; }

        public bool DisplayControlKeypadIsSupported { get; set; }

        public bool EnableVerifySrverCertificate { get; set; }

        public bool EnableVerifySrverCertificateIsReadOnly { get; set; }

        public bool EnableVerifySrverCertificateIsSupported { get; set; }

        public bool EncryptedEIPWebletInstallPolicy { get; set; }

        public bool EncryptedEIPWebletInstallPolicyIsReadOnly { get; set; }

        public bool EncryptedEIPWebletInstallPolicyIsSupported { get; set; }

        public bool ExportSessionPassword { get; set; }

        public bool ExportSessionPasswordIsReadOnly { get; set; }

        public bool ExportSessionPasswordIsSupported { get; set; }

        public bool IsAuthenticationAuthorizationEnabled { get; set; }

        public bool IsAuthenticationAuthorizationEnabledIsReadOnly { get; set; }

        public bool IsAuthenticationAuthorizationEnabledIsSupported { get; set; }

        public bool IsBrowserEnabled { get; set; }

        public bool IsBrowserEnabledIsReadOnly { get; set; }

        public bool IsBrowserEnabledIsSupported { get; set; }

        public bool IsCardReaderAccessEnabled { get; set; }

        public bool IsCardReaderAccessEnabledIsReadOnly { get; set; }

        public bool IsCardReaderAccessEnabledIsSupported { get; set; }

        public bool IsCopyExtensionEnabled { get; set; }

        public bool IsCopyExtensionEnabledIsReadOnly { get; set; }

        public bool IsCopyExtensionEnabledIsSupported { get; set; }

        public bool IsDeviceConfigurationEnabled { get; set; }

        public bool IsDeviceConfigurationEnabledIsSupported { get; set; }

        public bool IsDeviceConfigurationEnabledReadOnly { get; set; }

        public bool IsDigitalCertificateManagementEnabled { get; set; }

        public bool IsDigitalCertificateManagementEnabledIsReadOnly { get; set; }

        public bool IsDigitalCertificateManagementEnabledIsSupported { get; set; }

        public bool IsEIPSNMPConfigurationEnabled { get; set; }

        public bool IsEIPSNMPConfigurationEnabledIsSupported { get; set; }

        public bool IsEIPSNMPConfigurationEnabledReadOnly { get; set; }

        public bool IsExtensibleRegistrationEnabled { get; set; }

        public bool IsExtensibleRegistrationEnabledIsReadOnly { get; set; }

        public bool IsExtensibleRegistrationEnabledIsSupported { get; set; }

        public bool IsJobManagementExtensionEnabled { get; set; }

        public bool IsJobManagementExtensionEnabledIsSupported { get; set; }

        public bool IsMassStorageExtensionEnabled { get; set; }

        public bool IsMassStorageExtensionEnabledIsReadOnly { get; set; }

        public bool IsMassStorageExtensionEnabledIsSupported { get; set; }

        public bool IsObrefenSecureAccessEnabled { get; set; }

        public bool IsObrefenSecureAccessEnabledIsReadOnly { get; set; }

        public bool IsObrefenSecureAccessEnabledIsSupported { get; set; }

        public bool IsScanExtensionEnabled { get; set; }

        public bool IsScanExtensionEnabledIsReadOnly { get; set; }

        public bool IsScanExtensionEnabledIsSupported { get; set; }

        public bool IsScanTemplateManagementEnabled { get; set; }

        public bool IsScanTemplateManagementEnabledIsReadOnly { get; set; }

        public bool IsScanTemplateManagementEnabledIsSupported { get; set; }

        public bool IsSessionDataEnabled { get; set; }

        public bool IsSessionDataEnabledIsReadOnly { get; set; }

        public bool IsSessionDataEnabledIsSupported { get; set; }

        public bool IsUserInterfaceConfigurationEnabled { get; set; }

        public bool IsUserInterfaceConfigurationEnabledIsReadOnly { get; set; }

        public bool IsUserInterfaceConfigurationEnabledIsSupported { get; set; }

        public bool IsWSDScanEnabled { get; set; }

        public bool IsWSDScanEnabledIsReadOnly { get; set; }

        public bool IsWSDScanEnabledIsSupported { get; set; }

        public bool IsWebletInstallPolicyEnabled { get; set; }

        public bool IsWebletInstallPolicyIsReadOnly { get; set; }

        public bool IsWebletInstallPolicyIsSupported { get; set; }
    }
}
