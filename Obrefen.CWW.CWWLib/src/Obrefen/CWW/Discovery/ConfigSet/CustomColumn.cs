// CustomColumn: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CustomColumn
    {
        public CustomColumn() { }

        public CustomColumn(int p0)
        {
            cc_id = p0;
        }

        public bool cc_enabled { get; set; }

        public bool cc_enforceUniqueness { get; set; }

        public bool cc_filterEnabled { get; set; }

        public int cc_id { get; set; }
    }
}
