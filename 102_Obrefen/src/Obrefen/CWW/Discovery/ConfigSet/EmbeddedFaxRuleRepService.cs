// GENERATED-SKELETON
// EmbeddedFaxRuleRepService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EmbeddedFaxRuleRepService
    {
        public bool EmailNotification { get; set; }

        public bool EmailNotificationIsSupported { get; set; }

        public bool Enabled { get; set; }

        public bool EnabledIsSupported { get; set; }

        public string FileName { get; set; }

        public bool FileNameIsSupported { get; set; }

        public bool IsSecureCertificateRequired { get; set; }

        public bool IsSecureCertificateRequiredIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LoginCredentialSource LoginCredentialSource { get; set; }

        public bool LoginCredentialSourceIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public string NotificationAddress { get; set; }

        public bool NotificationAddressIsSupported { get; set; }

        public bool PasswordIsSupported { get; set; }

        public string ShareName { get; set; }

        public bool ShareNameIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }

        public string SystemPath { get; set; }

        public bool SystemPathIsSupported { get; set; }
    }
}
