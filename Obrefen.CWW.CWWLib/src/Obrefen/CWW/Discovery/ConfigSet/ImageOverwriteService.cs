// ImageOverwriteService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ImageOverwriteService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public object ConfirmationReport { get; set; }

        public bool ConfirmationReportIsSupported { get; set; }

        public int DayOfMonth { get; set; }

        public bool DayOfMonthIsSupported { get; set; }

        public object DayOfWeek { get; set; }

        public bool DayOfWeekIsSupported { get; set; }

        public string DiskOverwriteOnDemandLastPerformed { get; set; }

        public bool DiskOverwriteOnDemandLastPerformedIsSupported { get; set; }

        public object Frequency { get; set; }

        public bool FrequencyIsSupported { get; set; }

        public bool FullOverwriteEnable { get; set; }

        public bool FullOverwriteEnableIsSupported { get; set; }

        public object Hour { get; set; }

        public bool ImmediateOverwriteEnable { get; set; }

        public bool ImmediateOverwriteEnableIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public object Minute { get; set; }

        public bool ScheduleTimeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScheduledTime ScheduledTime { get; set; }

        public bool StandardOverwriteEnable { get; set; }

        public bool StandardOverwriteEnableIsSupported { get; set; }
    }
}
