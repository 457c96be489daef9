// GENERATED-SKELETON
// PrintControlService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintControlService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults ConfigSetResults { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.JobLimitsSettings GetPrintControlUrlAndTimeOut()
        {
            throw new NotImplementedException();
        }

        public void SetPrintControlUrlAndTimeOut(Obrefen.CWW.Discovery.ConfigSet.JobLimitsSettings p0)
        {
            throw new NotImplementedException();
        }
    }
}
