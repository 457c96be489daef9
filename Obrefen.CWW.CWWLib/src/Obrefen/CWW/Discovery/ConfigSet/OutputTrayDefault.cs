// OutputTrayDefault: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class OutputTrayDefault
    {
        public Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes DefaultMediaSize { get; set; }

        public string DefaultMediaType { get; set; }

        public int TrayIndex { get; set; }
    }
}
