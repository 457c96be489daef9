// TrapClientInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TrapClientInfo
    {
        public object TrapClient { get; set; }

        public Obrefen.Infra.ADDRESSTYPE TrapClientAddType { get; set; }

        public object TrapClientPort { get; set; }

        public object TrapCommunity { get; set; }

        public int TrapType { get; set; }
    }
}
