// GENERATED-SKELETON
// EnergySaver: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EnergySaver
    {
        public bool AutoOffTimeEnableEnabled { get; set; }

        public string AutoOffTimeEnableValue { get; set; }

        public string AutoOffTimeValue { get; set; }

        public bool AutoOffTimeValueEnabled { get; set; }

        public int Count { get; set; }

        public bool EnergySaverModeEnabled { get; set; }

        public string EnergySaverModeValue { get; set; }

        public bool FastResumeEnabled { get; set; }

        public string FastResumeValue { get; set; }

        public bool LowPowerToSleepEnabled { get; set; }

        public string LowPowerToSleepValue { get; set; }

        public bool PollIntervalSleepModeEnabled { get; set; }

        public string PollIntervalSleepModeValue { get; set; }

        public bool PowerSaverModeEnabled { get; set; }

        public string PowerSaverModeValue { get; set; }

        public bool ResumeNCBroadcastSapEnabled { get; set; }

        public string ResumeNCBroadcastSapValue { get; set; }

        public bool ResumeNetworkControllerEnabled { get; set; }

        public string ResumeNetworkControllerValue { get; set; }

        public bool SapIntervalSleepModeEnabled { get; set; }

        public string SapIntervalSleepModeValue { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.CWWLib.ConfigurationSet.Default.EnergySaverSchedule> ScheduleList { get; set; }

        public bool SensorMaxDetectionEnabled { get; set; }

        public string SensorMaxDetectionValue { get; set; }

        public bool SensorSleepDepartureEnabled { get; set; }

        public string SensorSleepDepartureValue { get; set; }

        public bool SensorWakeArrivalEnabled { get; set; }

        public string SensorWakeArrivalValue { get; set; }

        public bool StandbyToLowPowerEnabled { get; set; }

        public string StandbyToLowPowerValue { get; set; }
    }
}
