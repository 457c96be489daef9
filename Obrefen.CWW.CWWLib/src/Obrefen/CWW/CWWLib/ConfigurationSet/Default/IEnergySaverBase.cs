using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Power timers and resume options; as in the other groups, each Value applies only when its
    /// Enabled flag is set.
    /// </summary>
    public interface IEnergySaverBase
    {
        Guid EnergySaverID { get; set; }

        Boolean EnergySaverModeEnabled { get; set; }

        Int32 EnergySaverModeValue { get; set; }

        /// <summary>
        /// Here the value precedes its Enabled flag, unlike the surrounding pairs.
        /// </summary>
        Boolean FastResumeValue { get; set; }

        Boolean FastResumeEnabled { get; set; }

        Boolean PowerSaverModeEnabled { get; set; }

        Int32 PowerSaverModeValue { get; set; }

        Boolean StandbyToLowPowerEnabled { get; set; }

        Int32 StandbyToLowPowerValue { get; set; }

        Boolean LowPowerToSleepEnabled { get; set; }

        Int32 LowPowerToSleepValue { get; set; }

        Boolean ResumeNetworkControllerEnabled { get; set; }

        Boolean ResumeNetworkControllerValue { get; set; }

        Boolean PollIntervalSleepModeEnabled { get; set; }

        Int32 PollIntervalSleepModeValue { get; set; }

        Boolean ResumeNCBroadcastSapEnabled { get; set; }

        Boolean ResumeNCBroadcastSapValue { get; set; }

        Boolean SapIntervalSleepModeEnabled { get; set; }

        Int32 SapIntervalSleepModeValue { get; set; }

        /// <summary>
        /// AutoOffTimeEnable and AutoOffTime are two distinct settings, each with its own Enabled
        /// flag; the doubled "Enabled" in the name is part of the member name.
        /// </summary>
        Boolean AutoOffTimeEnableEnabled { get; set; }

        Int32 AutoOffTimeEnableValue { get; set; }

        Boolean AutoOffTimeValueEnabled { get; set; }

        Int32 AutoOffTimeValue { get; set; }
    }
}
