// AirprintMopriaService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AirprintMopriaService
    {
        public bool AllowScanning { get; set; }

        public bool IsSupported { get; set; }

        public bool Is_AllowScanningEnabledIsReadOnly { get; set; }

        public bool Is_AllowScanningIsSupported { get; set; }

        public bool Is_RequireAuthenticationSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AirprintMopria RequireAuthentication { get; set; }
    }
}
