// SysDescriptionTable: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class SysDescriptionTable
    {
        public string sysContact { get; set; }

        public string sysDescr { get; set; }

        public string sysLocation { get; set; }

        public string sysName { get; set; }

        /// <summary>Null when the device did not give it (the system group was not read).</summary>
        public string sysObjectID { get; set; }

        public string sysServices { get; set; }

        /// <summary>In TimeTicks (hundredths of a second).</summary>
        public long sysUpTime { get; set; }
    }
}
