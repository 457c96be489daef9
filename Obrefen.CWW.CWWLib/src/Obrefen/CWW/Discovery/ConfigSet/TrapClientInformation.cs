// TrapClientInformation: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>One trap destination registered on a device (the traps control's grid rows): the trap kinds, the
    /// maker's trap flavour, the destination's address type, and whether the row is marked to be deregistered.</summary>
    public class TrapClientInformation
    {
        public int TrapType { get; set; }

        public Obrefen.CWW.Discovery.ManufacturerType TrapManufacturerType { get; set; }

        public Obrefen.Infra.ADDRESSTYPE TrapClientAddType { get; set; }

        public bool DeRegisterTraps { get; set; }
    }
}
