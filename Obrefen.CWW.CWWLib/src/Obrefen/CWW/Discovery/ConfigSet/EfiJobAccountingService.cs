// EfiJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EfiJobAccountingService
    {
        private readonly bool _ctorArg3_2;

        private readonly int _ctorArg3_1;

        private readonly string _ctorArg3_0;

        public EfiJobAccountingService() { }

        public EfiJobAccountingService(string p0, int p1, bool p2)
        {
            _ctorArg3_0 = p0;
            _ctorArg3_1 = p1;
            _ctorArg3_2 = p2;
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> GetJobs()
        {
            throw new NotImplementedException();
        }
    }
}
