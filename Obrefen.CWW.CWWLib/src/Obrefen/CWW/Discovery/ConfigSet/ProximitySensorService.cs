// ProximitySensorService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProximitySensorService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool IsSensorMaxDetectionReadOnly { get; set; }

        public bool IsSensorSleepDepartureReadOnly { get; set; }

        public bool IsSensorWakeArrivalReadOnly { get; set; }

        public bool SensorMaxDetectionEnabledValue { get; set; }

        public bool SensorSleepDepartureEnabledValue { get; set; }

        public bool SensorWakeArrivalEnabledValue { get; set; }
    }
}
