// StandardJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class StandardJobAccountingService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.StandardJobAccountingService.GetDeviceHttpConfigurations _ctorArg5_4;

        private readonly int _ctorArg5_3;

        private readonly bool _ctorArg5_2;

        private readonly Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings.JbaDeviceTypeEnum _ctorArg5_1;

        public StandardJobAccountingService() { }

        public StandardJobAccountingService(string p0, Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings.JbaDeviceTypeEnum p1, bool p2, int p3, Obrefen.CWW.Discovery.ConfigSet.StandardJobAccountingService.GetDeviceHttpConfigurations p4)
        {
            AuthorizationServer = p0;
            _ctorArg5_1 = p1;
            _ctorArg5_2 = p2;
            _ctorArg5_3 = p3;
            _ctorArg5_4 = p4;
        }

        public class DeviceHttpConfigurations
        {
            public Obrefen.CWW.Discovery.Http.HttpConfiguration DbConfig { get; set; }

            public Obrefen.CWW.Discovery.Http.HttpConfiguration DeviceConfig { get; set; }
        }

        /// <summary>Supplies the HTTP settings held for a device and read from it, by name or address.</summary>
        public delegate DeviceHttpConfigurations GetDeviceHttpConfigurations(string deviceNameOrIP);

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

        public JbaReturnCode GetJobs(ref System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> p0)
        {
            throw new NotImplementedException();
        }

        public bool InitializeDevice(bool p0, Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings p1, bool p2)
        {
            throw new NotImplementedException();
        }

        public JbaReturnCode PurgeJobsAlreadyGot()
        {
            throw new NotImplementedException();
        }

        public bool SynchronizeJbaDeviceSettings(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings p0)
        {
            throw new NotImplementedException();
        }
    }
}
