// CREOJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CREOJobAccountingService
    {
        private readonly string _ctorArg1_0;

        public CREOJobAccountingService() { }

        public CREOJobAccountingService(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> GetJobs()
        {
            throw new NotImplementedException();
        }
    }
}
