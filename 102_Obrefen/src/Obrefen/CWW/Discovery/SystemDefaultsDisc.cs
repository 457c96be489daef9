// SystemDefaultsDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class SystemDefaultsDisc
    {
        public static SystemDefaultsDisc GetInstance { get; } = new SystemDefaultsDisc();

        public int ReadInt(string p0, int p1)
        {
            throw new NotImplementedException();
        }

        public int Retry { get; set; }

        public int TimeOut { get; set; }
    }
}
