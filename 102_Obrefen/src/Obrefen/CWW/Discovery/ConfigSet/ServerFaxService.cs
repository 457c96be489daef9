// GENERATED-SKELETON
// ServerFaxService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum ServerFaxService
    {
        RepProtocolTypeIsReadOnly,
        RepProtocolType,
        IsSecureCertificateRequired,
        IsSecureCertificateRequiredIsSupported,
        IsSupported,
        LoginCredentialSource,
        LoginCredentialSourceIsSupported,
        LoginName,
        LoginNameIsSupported,
        PasswordIsSupported,
        RepProtocolTypeIsSupported,
        ScriptName,
        ScriptNameIsSupported,
        ShareName,
        ShareNameIsSupported,
        SystemContext,
        SystemContextIsSupported,
        SystemNameOrAddress,
        SystemNameOrAddressIsSupported,
        SystemNameOrAddressPort,
        SystemNameOrAddressPortIsSupported,
        SystemPath,
        SystemPathIsSupported,
        SystemTree,
        SystemTreeIsSupported,
        SystemVolume,
        SystemVolumeIsSupported
    }
}
