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

        public class DeviceHttpConfigurations
        {
            public Obrefen.CWW.Discovery.Http.HttpConfiguration DbConfig { get; set; }

            public Obrefen.CWW.Discovery.Http.HttpConfiguration DeviceConfig { get; set; }
        }

        public class GetDeviceHttpConfigurations
        {
            public GetDeviceHttpConfigurations() { }

            public GetDeviceHttpConfigurations(object p0)
            {
                throw new NotImplementedException();
            }
        }

        public enum JbaReturnCode
        {
            nsro_AbnormalFailure,
            nsro_CommunicationFailure,
            nsro_Success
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
