// WirelessService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class WirelessService
    {
        public bool IsWEPKeySupported { get; set; }

        public bool IsWEPSettingsSupported { get; set; }

        public bool IsWEPStringTypeSupported { get; set; }

        public bool IsWPAEncryptionAlgorithmSupported { get; set; }

        public bool IsWPAPasscodeSupported { get; set; }

        public bool IsWPAWPA2AuthMethodSupported { get; set; }

        public bool IsWPAWPA2EAPIdentitySupported { get; set; }

        public bool IsWPAWPA2EAPLoginNameSupported { get; set; }

        public bool IsWPAWPA2EAPPasswordSupported { get; set; }

        public bool IsWPAWPA2EnterpriseDeviceCertificateSupported { get; set; }

        public bool IsWPAWPA2ServerValidationSupported { get; set; }

        public bool IsWPSNameSupported { get; set; }

        public bool IsWirelessEnabledSupported { get; set; }

        public bool IsWirelessNameSSIDSupported { get; set; }

        public bool IsWirelessNetworkBandSupported { get; set; }

        public bool IsWirelessNetworkTypeSupported { get; set; }

        public bool IsWirelessSecurityModeSupported { get; set; }

        public string WEPKey { get; set; }

        public int WEPSettings { get; set; }

        public int WEPStringType { get; set; }

        public int WPAEncryptionAlgorithm { get; set; }

        public object WPAPasscode { get; set; }

        public int WPAWPA2AuthMethod { get; set; }

        public string WPAWPA2EAPIdentity { get; set; }

        public string WPAWPA2EAPLoginName { get; set; }

        public string WPAWPA2EAPPassword { get; set; }

        public string WPAWPA2EnterpriseDeviceCertificate { get; set; }

        public string WPAWPA2ServerValidation { get; set; }

        public string WPSName { get; set; }

        public bool WirelessEnabledValue { get; set; }

        public string WirelessNameSSID { get; set; }

        public int WirelessNetworkBand { get; set; }

        public int WirelessNetworkType { get; set; }

        public int WirelessSecurityMode { get; set; }
    }
}
