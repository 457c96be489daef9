// GENERATED-SKELETON
// NetBiosApplicationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum NetBiosApplicationService
    {
        GroupNameIsReadOnly,
        GroupName,
        ServiceIsReadOnly,
        Service,
        ShareNameCommentIsReadOnly,
        ShareNameComment,
        NameIsReadOnly,
        Name,
        HostNameCommentIsReadOnly,
        HostNameComment,
        MaxConnectionsIsReadOnly,
        MaximumConnections,
        JobTimeoutIsReadOnly,
        JobTimeout,
        IsSupported,
        GroupNameIsSupported,
        ServiceIsSupported,
        ShareNameCommentIsSupported,
        NameIsSupported,
        HostNameCommentIsSupported,
        MaximumConnectionsIsSupported,
        JobTimeoutIsSupported
    }
}
