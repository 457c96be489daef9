// TimeZoneUncOffset: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class TimeZoneUncOffset
    {
        /// <summary>The zone's number, the value a time-zone list posts back.</summary>
        public int Id { get; set; }

        /// <summary>The language-table key of the zone's name.</summary>
        public string SdeEnum { get; set; }

        /// <summary>The zone's offset text shown after the name, e.g. "(UTC+01:00)".</summary>
        public string Description { get; set; }
    }
}
