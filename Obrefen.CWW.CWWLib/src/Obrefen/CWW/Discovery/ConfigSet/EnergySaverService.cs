// EnergySaverService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EnergySaverService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState AutoOffTimeEnable { get; set; }

        public bool AutoOffTimeEnableIsReadOnly { get; set; }

        public int AutoOffTimeValue { get; set; }

        public bool AutoOffTimeValueIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.EnergySaverScheduleService CreateEnergySaverScheduleService()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnergySaverModeType EnergySaverMode { get; set; }

        public bool EnergySaverModeIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnergySaverScheduleServiceList EnergySaverScheduleServiceList { get; set; }

        public bool FastResume { get; set; }

        public bool FastResumeIsReadOnly { get; set; }

        public int LowToSleep { get; set; }

        public bool LowToSleepIsReadOnly { get; set; }

        public int PowerSaverMode { get; set; }

        public bool PowerSaverModeIsReadOnly { get; set; }

        public int StandbyToLow { get; set; }

        public bool StandbyToLowIsReadOnly { get; set; }
    }
}
