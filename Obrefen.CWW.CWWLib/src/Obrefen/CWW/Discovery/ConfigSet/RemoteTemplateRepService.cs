// RemoteTemplateRepService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class RemoteTemplateRepService : Obrefen.CWW.Discovery.ConfigSet.IServerSystemService
    {
        public bool DistributionLoginCredentialSourceIsReadOnly { get; set; }

        public object DistributionLoginCredentialSource { get; set; }

        public bool DistributionLoginCredentialSourceIsSupported { get; set; }

        public bool IsSecureCertificateRequired { get; set; }

        public bool IsSecureCertificateRequiredIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LoginCredentialSource LoginCredentialSource { get; set; }

        public bool LoginCredentialSourceIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public bool PasswordIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType RepositoryProtocolType { get; set; }

        public bool RepositoryProtocolTypeIsReadOnly { get; set; }

        public bool RepositoryProtocolTypeIsSupported { get; set; }

        public string ScriptName { get; set; }

        public bool ScriptNameIsSupported { get; set; }

        public string ShareName { get; set; }

        public bool ShareNameIsSupported { get; set; }

        public string SystemContext { get; set; }

        public bool SystemContextIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }

        public string SystemPath { get; set; }

        public bool SystemPathIsSupported { get; set; }

        public string SystemTree { get; set; }

        public bool SystemTreeIsSupported { get; set; }

        public string SystemVolume { get; set; }

        public bool SystemVolumeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateLoginCredentialSource TemplateLoginCredentialSource { get; set; }

        public bool TemplateLoginCredentialSourceIsSupported { get; set; }

        public bool EmailNotification { get; set; }

        public bool EmailNotificationIsReadOnly { get; set; }

        public bool Enabled { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public string FileName { get; set; }

        public bool FileNameIsReadOnly { get; set; }

        public string FriendlyName { get; set; }

        public bool FriendlyNameIsReadOnly { get; set; }

        public bool IsSecureCertificateRequiredIsReadOnly { get; set; }

        public object JobConfirmationSheet { get; set; }

        public bool JobConfirmationSheetIsSupported { get; set; }

        public object JobLogInformation { get; set; }

        public bool JobLogInformationIsSupported { get; set; }

        public bool LoginCredentialSourceIsReadOnly { get; set; }

        public bool LoginNameIsReadOnly { get; set; }

        public string NotificationAddress { get; set; }

        public bool NotificationAddressIsReadOnly { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType RepProtocolType { get; set; }

        public bool RepProtocolTypeIsReadOnly { get; set; }

        public bool ScriptNameIsReadOnly { get; set; }

        public bool ShareNameIsReadOnly { get; set; }

        public bool SystemContextIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemPathIsReadOnly { get; set; }

        public bool SystemTreeIsReadOnly { get; set; }

        public bool SystemVolumeIsReadOnly { get; set; }

        public bool TemplateLoginCredentialSourceIsReadOnly { get; set; }
    }
}
