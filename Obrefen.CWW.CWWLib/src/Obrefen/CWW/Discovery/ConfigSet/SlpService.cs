// SlpService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SlpService
    {
        public bool IsSlpEnabled { get; set; }

        public bool IsSlpEnabledIsReadOnly { get; set; }

        public bool IsSlpEnabledIsSupported { get; set; }

        public bool IsSlpMulticastEnabled { get; set; }

        public bool IsSlpMulticastEnabledIsReadOnly { get; set; }

        public bool IsSlpMulticastEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int MultiCastRadius { get; set; }

        public bool MultiCastRadiusIsReadOnly { get; set; }

        public bool MultiCastRadiusIsSupported { get; set; }

        public int PathMtuSize { get; set; }

        public bool PathMtuSizeIsReadOnly { get; set; }

        public bool PathMtuSizeIsSupported { get; set; }

        public string ScopeName { get; set; }

        public string ScopeName1 { get; set; }

        public bool ScopeName1IsReadOnly { get; set; }

        public bool ScopeName1IsSupported { get; set; }

        public string ScopeName2 { get; set; }

        public bool ScopeName2IsReadOnly { get; set; }

        public bool ScopeName2IsSupported { get; set; }

        public bool ScopeNameIsReadOnly { get; set; }

        public bool ScopeNameIsSupported { get; set; }

        public string ServerAddress { get; set; }

        public bool ServerAddressIsReadOnly { get; set; }

        public bool ServerAddressIsSupported { get; set; }

        public int ServerSocket { get; set; }

        public bool ServerSocketIsReadOnly { get; set; }

        public bool ServerSocketIsSupported { get; set; }
    }
}
