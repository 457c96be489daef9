// AirprintIBeaconService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AirprintIBeaconService
    {
        public bool Is_iBeaconIsSupported { get; set; }

        public bool Is_iBeaconReadOnly { get; set; }

        public bool iBeacon { get; set; }
    }
}
