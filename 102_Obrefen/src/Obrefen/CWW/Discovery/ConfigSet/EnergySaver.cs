// GENERATED-SKELETON
// EnergySaver: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum EnergySaver
    {
        ScheduleList,
        EnergySaverID,
        AutoOffTimeEnableEnabled,
        AutoOffTimeEnableValue,
        AutoOffTimeValue,
        AutoOffTimeValueEnabled,
        Count,
        EnergySaverModeEnabled,
        EnergySaverModeValue,
        FastResumeEnabled,
        FastResumeValue,
        LowPowerToSleepEnabled,
        LowPowerToSleepValue,
        PollIntervalSleepModeEnabled,
        PollIntervalSleepModeValue,
        PowerSaverModeEnabled,
        PowerSaverModeValue,
        ResumeNCBroadcastSapEnabled,
        ResumeNCBroadcastSapValue,
        ResumeNetworkControllerEnabled,
        ResumeNetworkControllerValue,
        SapIntervalSleepModeEnabled,
        SapIntervalSleepModeValue,
        SensorMaxDetectionEnabled,
        SensorMaxDetectionValue,
        SensorSleepDepartureEnabled,
        SensorSleepDepartureValue,
        SensorWakeArrivalEnabled,
        SensorWakeArrivalValue,
        StandbyToLowPowerEnabled,
        StandbyToLowPowerValue
    }
}
