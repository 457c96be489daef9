// SystemDefaultsDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// The discovery system defaults: named values of the discovery database, and the SNMP time-out (seconds) and
    /// retries that reads by address use (the engine's SetSystemDefaultTimeOutRetry keeps them).
    /// </summary>
    public class SystemDefaultsDisc
    {
        public static SystemDefaultsDisc GetInstance { get; } = new SystemDefaultsDisc();

        /// <summary>The named value as a number; the default when it is not stored or not a number.</summary>
        public int ReadInt(string p0, int p1)
        {
            SystemDefaults setting = new SystemDefaultsService().Find(p0);
            int value;
            return setting != null && int.TryParse(setting.Sd_value, out value) ? value : p1;
        }

        public int Retry { get; set; } = 1;

        public int TimeOut { get; set; } = 5;
    }
}
