// ConfigStaplesService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigStaplesService
    {
        public Obrefen.CWW.CWWLib.StapleOption ConfigStaples { get; set; }

        public bool ConfigStaplesIsReadOnly { get; set; }

        public bool ConfigStaplesIsSupported { get; set; }
    }
}
