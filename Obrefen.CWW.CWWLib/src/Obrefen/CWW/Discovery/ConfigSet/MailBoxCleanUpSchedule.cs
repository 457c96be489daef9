// MailBoxCleanUpSchedule: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class MailBoxCleanUpSchedule
    {
        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScheduleType ScheduleType { get; set; }

        public int ScheduleValue { get; set; }
    }
}
