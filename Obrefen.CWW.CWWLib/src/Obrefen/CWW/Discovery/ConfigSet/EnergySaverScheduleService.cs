// EnergySaverScheduleService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EnergySaverScheduleService
    {
        public Obrefen.CWW.Discovery.ConfigSet.EnergySaverScheduleDay Day { get; set; }

        public int EndHour { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnergySaverScheduleType ScheduleType { get; set; }

        public int StartHour { get; set; }
    }
}
