// GENERATED-SKELETON
// StandardJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class StandardJobAccountingService
    {
        public StandardJobAccountingService() { }

        public StandardJobAccountingService(string p0, object p1, object p2, object p3, object p4)
        {
            throw new NotImplementedException();
        }

        public string AuthorizationServer { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings GetConfigAttributes()
        {
            throw new NotImplementedException();
        }

        public object GetJobs(ref System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> p0)
        {
            throw new NotImplementedException();
        }

        public bool InitializeDevice(bool p0, Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings p1, bool p2)
        {
            throw new NotImplementedException();
        }

        public static int JbaReturnCode { get; set; }

        public object PurgeJobsAlreadyGot()
        {
            throw new NotImplementedException();
        }

        public bool SynchronizeJbaDeviceSettings(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings p0)
        {
            throw new NotImplementedException();
        }
    }
}
