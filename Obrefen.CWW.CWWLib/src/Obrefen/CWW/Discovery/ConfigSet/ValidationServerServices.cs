// ValidationServerServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ValidationServerServices
    {
        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService DefaultRepository { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService Repository1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService Repository2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService Repository3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService Repository4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerConfService Repository5 { get; set; }
    }
}
