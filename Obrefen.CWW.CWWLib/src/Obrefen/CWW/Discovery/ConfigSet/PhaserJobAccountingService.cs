// PhaserJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PhaserJobAccountingService
    {
        private readonly string _ctorArg1_0;

        public PhaserJobAccountingService() { }

        public PhaserJobAccountingService(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.PhaserDeviceInterface.PhaserAccountingRetCode GetJobs(ref System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> p0)
        {
            throw new NotImplementedException();
        }
    }
}
