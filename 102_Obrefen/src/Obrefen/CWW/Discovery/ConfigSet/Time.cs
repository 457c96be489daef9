// GENERATED-SKELETON
// Time: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class Time
    {
        public bool DSTOn { get; set; }

        public bool DSTOnEnabled { get; set; }

        public bool DateFormatEnabled { get; set; }

        public string DateFormatValue { get; set; }

        public int DeviceTimeZoneID { get; set; }

        public bool DeviceTimeZoneIDEnabled { get; set; }

        public bool LegacyModeEnabled { get; set; }

        public string LegacyModeValue { get; set; }

        public bool PrimaryServerEnabled { get; set; }

        public string PrimaryServerValue { get; set; }

        public bool SecondaryServerEnabled { get; set; }

        public string SecondaryServerValue { get; set; }

        public bool SyncTimeZoneEnabled { get; set; }

        public int SyncTimeZoneValue { get; set; }

        public bool TimeFormatEnabled { get; set; }

        public string TimeFormatValue { get; set; }
    }
}
