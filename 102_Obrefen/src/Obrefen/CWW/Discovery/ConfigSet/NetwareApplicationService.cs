// GENERATED-SKELETON
// NetwareApplicationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum NetwareApplicationService
    {
        IsSapEnabledIsReadOnly,
        IsSapEnabled,
        SapIntervalIsReadOnly,
        SapInterval,
        ServerNameIsReadOnly,
        ServerName,
        ServerName1IsReadOnly,
        ServerName1,
        ServerName2IsReadOnly,
        ServerName2,
        ServerName3IsReadOnly,
        ServerName3,
        NdsTreeNameIsReadOnly,
        NdsTreeName,
        NdsContextIsReadOnly,
        NdsContext,
        IsSupported,
        IsSapEnabledIsSupported,
        NdsContextIsSupported,
        NdsTreeNameIsSupported,
        SapIntervalIsSupported,
        ServerName1IsSupported,
        ServerName2IsSupported,
        ServerName3IsSupported,
        ServerNameIsSupported
    }
}
