// GateWayAndSunNetMask: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class GateWayAndSunNetMask
    {
        public object GateWayAddress { get; set; }

        public object subNetMask { get; set; }
    }
}
