// UpnpService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class UpnpService
    {
        public int CacheControl { get; set; }

        public bool CacheControlIsReadOnly { get; set; }

        public bool CacheControlIsSupported { get; set; }

        public bool IsSSDEnabled { get; set; }

        public bool IsSSDEnabledIsReadOnly { get; set; }

        public bool IsSSDEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int TimeToLive { get; set; }

        public bool TimeToLiveIsReadOnly { get; set; }

        public bool TimeToLiveIsSupported { get; set; }
    }
}
