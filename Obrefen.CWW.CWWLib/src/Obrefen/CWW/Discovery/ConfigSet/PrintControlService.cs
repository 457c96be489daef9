// PrintControlService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintControlService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults ConfigSetResults { get; set; }

        public Obrefen.CWW.Discovery.WebProxyService.Access.JobLimitsSettings GetPrintControlUrlAndTimeOut()
        {
            throw new NotImplementedException();
        }

        public void SetPrintControlUrlAndTimeOut(object p0)
        {
            throw new NotImplementedException();
        }
    }
}
