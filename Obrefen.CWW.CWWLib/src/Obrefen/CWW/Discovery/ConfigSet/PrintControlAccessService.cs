// PrintControlAccessService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintControlAccessService
    {
        public bool AccessConfiguration { get; set; }

        public bool AccessConfigurationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public bool BackupFileRestore { get; set; }

        public bool BackupFileRestoreIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool JobLimits { get; set; }

        public bool JobLimitsIsSupported { get; set; }
    }
}
