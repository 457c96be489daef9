// SystemTimeOutService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SystemTimeOutService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public int AutoResumeEnabled { get; set; }

        public bool AutoResumeEnabledIsSupported { get; set; }

        public int AutoResumeTimeOutSeconds { get; set; }

        public bool AutoResumeTimeOutSecondsIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayNetworkInformation DisplayNetworkInformation { get; set; }

        public bool DisplayNetworkInformationIsReadOnly { get; set; }

        public bool DisplayNetworkInformationIsScored { get; set; }

        public bool DisplayNetworkInformationIsSupported { get; set; }

        public int TouchSystemTimeOutSeconds { get; set; }

        public bool TouchSystemTimeOutSecondsIsSupported { get; set; }

        public bool TouchSystemWarning { get; set; }

        public bool TouchSystemWarningIsSupported { get; set; }

        public int WebSystemTimeOutMinutes { get; set; }

        public bool WebSystemTimeOutMinutesIsSupported { get; set; }
    }
}
