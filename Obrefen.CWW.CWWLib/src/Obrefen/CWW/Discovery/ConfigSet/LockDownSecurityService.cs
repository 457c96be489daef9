// LockDownSecurityService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LockDownSecurityService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool LockDownActionTextSupported { get; set; }

        public string LockDownActionTextValue { get; set; }

        public bool LockDownEmailConfirmReportSupported { get; set; }

        public int LockDownEmailConfirmReportValue { get; set; }

        public bool LockDownPrintedConfirmReportSupported { get; set; }

        public int LockDownPrintedConfirmReportValue { get; set; }

        public bool LockDownSecurityCheckDailyAtSupported { get; set; }

        public int LockDownSecurityCheckDailyAtValue { get; set; }

        public bool LockDownSecurityEnabledSupported { get; set; }

        public bool LockDownSecurityEnabledValue { get; set; }
    }
}
