// GENERATED-SKELETON
// SmartDefaultConfigSet: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SmartDefaultConfigSet
    {
        public SmartDefaultConfigSet() { }

        public SmartDefaultConfigSet(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }
    }
}
