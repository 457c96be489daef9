// GENERATED-SKELETON
// NetwareService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum NetwareService
    {
        IsNetwareEnabledIsReadOnly,
        IsNetwareEnabled,
        EnableNetwareOverIPIsReadOnly,
        EnableNetwareOverIP,
        FrameOverrideIsReadOnly,
        FrameOverride,
        ServerPollIntervalIsReadOnly,
        ServerPollInterval,
        ServerNameIsReadOnly,
        ServerName,
        ServerPasswordIsReadOnly,
        ServerPassword,
        ConnectionModeIsReadOnly,
        ConnectionMode,
        NetwareNDSIPAddress,
        NetwareNDSIPHostName,
        IsSupported,
        ConnectionModeIsSupported,
        EnableNetwareOverIPIsSupported,
        FrameOverrideIsSupported,
        IsNetwareEnabledIsSupported,
        Length,
        NetwareNDSIPAddressIsSupported,
        NetwareNDSIPHostNameIsSupported,
        ServerNameIsSupported,
        ServerPasswordIsSupported,
        ServerPollIntervalIsSupported
    }
}
