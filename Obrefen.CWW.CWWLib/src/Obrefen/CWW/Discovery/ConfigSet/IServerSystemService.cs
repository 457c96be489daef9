// IServerSystemService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface IServerSystemService
    {
        object DistributionLoginCredentialSource { get; set; }
        bool DistributionLoginCredentialSourceIsSupported { get; set; }
        bool EmailNotification { get; set; }
        bool EmailNotificationIsReadOnly { get; set; }
        bool Enabled { get; set; }
        bool EnabledIsReadOnly { get; set; }
        string FileName { get; set; }
        bool FileNameIsReadOnly { get; set; }
        string FriendlyName { get; set; }
        bool FriendlyNameIsReadOnly { get; set; }
        bool IsSecureCertificateRequired { get; set; }
        bool IsSecureCertificateRequiredIsReadOnly { get; set; }
        object JobConfirmationSheet { get; set; }
        bool JobConfirmationSheetIsSupported { get; set; }
        object JobLogInformation { get; set; }
        bool JobLogInformationIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.LoginCredentialSource LoginCredentialSource { get; set; }
        bool LoginCredentialSourceIsReadOnly { get; set; }
        bool LoginCredentialSourceIsSupported { get; set; }
        string LoginName { get; set; }
        bool LoginNameIsReadOnly { get; set; }
        string NotificationAddress { get; set; }
        bool NotificationAddressIsReadOnly { get; set; }
        string Password { get; set; }
        bool PasswordIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType RepProtocolType { get; set; }
        bool RepProtocolTypeIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.RepositoryProtocolType RepositoryProtocolType { get; set; }
        bool RepositoryProtocolTypeIsReadOnly { get; set; }
        string ScriptName { get; set; }
        bool ScriptNameIsReadOnly { get; set; }
        string ShareName { get; set; }
        bool ShareNameIsReadOnly { get; set; }
        string SystemContext { get; set; }
        bool SystemContextIsReadOnly { get; set; }
        string SystemNameOrAddress { get; set; }
        bool SystemNameOrAddressIsReadOnly { get; set; }
        int SystemNameOrAddressPort { get; set; }
        string SystemPath { get; set; }
        bool SystemPathIsReadOnly { get; set; }
        string SystemTree { get; set; }
        bool SystemTreeIsReadOnly { get; set; }
        string SystemVolume { get; set; }
        bool SystemVolumeIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.TemplateLoginCredentialSource TemplateLoginCredentialSource { get; set; }
        bool TemplateLoginCredentialSourceIsReadOnly { get; set; }
    }
}
