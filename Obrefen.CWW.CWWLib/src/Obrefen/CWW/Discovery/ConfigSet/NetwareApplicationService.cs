// NetwareApplicationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NetwareApplicationService
    {
        public bool IsSapEnabled { get; set; }

        public bool IsSapEnabledIsReadOnly { get; set; }

        public bool IsSapEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public string NdsContext { get; set; }

        public bool NdsContextIsReadOnly { get; set; }

        public bool NdsContextIsSupported { get; set; }

        public string NdsTreeName { get; set; }

        public bool NdsTreeNameIsReadOnly { get; set; }

        public bool NdsTreeNameIsSupported { get; set; }

        public int SapInterval { get; set; }

        public bool SapIntervalIsReadOnly { get; set; }

        public bool SapIntervalIsSupported { get; set; }

        public string ServerName { get; set; }

        public string ServerName1 { get; set; }

        public bool ServerName1IsReadOnly { get; set; }

        public bool ServerName1IsSupported { get; set; }

        public string ServerName2 { get; set; }

        public bool ServerName2IsReadOnly { get; set; }

        public bool ServerName2IsSupported { get; set; }

        public string ServerName3 { get; set; }

        public bool ServerName3IsReadOnly { get; set; }

        public bool ServerName3IsSupported { get; set; }

        public bool ServerNameIsReadOnly { get; set; }

        public bool ServerNameIsSupported { get; set; }
    }
}
