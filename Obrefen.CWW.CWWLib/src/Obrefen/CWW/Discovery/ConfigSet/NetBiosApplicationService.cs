// NetBiosApplicationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NetBiosApplicationService
    {
        public string GroupName { get; set; }

        public bool GroupNameIsReadOnly { get; set; }

        public bool GroupNameIsSupported { get; set; }

        public string HostNameComment { get; set; }

        public bool HostNameCommentIsReadOnly { get; set; }

        public bool HostNameCommentIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int JobTimeout { get; set; }

        public bool JobTimeoutIsReadOnly { get; set; }

        public bool JobTimeoutIsSupported { get; set; }

        public bool MaxConnectionsIsReadOnly { get; set; }

        public int MaximumConnections { get; set; }

        public bool MaximumConnectionsIsSupported { get; set; }

        public string Name { get; set; }

        public bool NameIsReadOnly { get; set; }

        public bool NameIsSupported { get; set; }

        public string Service { get; set; }

        public bool ServiceIsReadOnly { get; set; }

        public bool ServiceIsSupported { get; set; }

        public string ShareNameComment { get; set; }

        public bool ShareNameCommentIsReadOnly { get; set; }

        public bool ShareNameCommentIsSupported { get; set; }
    }
}
