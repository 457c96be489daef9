// GENERATED-SKELETON
// ConfigSetResult: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetResult
    {
        public ConfigSetResult() { }

        public ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0)
        {
            throw new NotImplementedException();
        }

        public ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0, Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse p2, Obrefen.CWW.Discovery.ConfigSet.SnmpResponse p3)
        {
            throw new NotImplementedException();
        }

        public ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0, Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult p1, bool p2, bool p3, System.DateTime p4, Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse p5, Obrefen.CWW.Discovery.ConfigSet.SnmpResponse p6)
        {
            throw new NotImplementedException();
        }

        public ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0, Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult p1, object p2, object p3, System.DateTime p4, Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse p5, Obrefen.CWW.Discovery.ConfigSet.SnmpResponse p6, int p7)
        {
            throw new NotImplementedException();
        }

        public ConfigSetResult(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0, Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult p1, string p2, Obrefen.CWW.Discovery.ConfigSet.PrinterInfo p3, System.DateTime p4, Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse p5, Obrefen.CWW.Discovery.ConfigSet.SnmpResponse p6, int p7, object p8, object p9)
        {
            throw new NotImplementedException();
        }

        public string AppName { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse CommunicationResponse { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult ConfigurationResult { get; set; }

        public int ConfigurationResultID { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceProperty DeviceProperty { get; set; }

        public int DevicePropertyID { get; set; }

        public System.DateTime LastAttemptTime { get; set; }

        public System.DateTime LastSuccessAttemptTime { get; set; }

        public string NewValue { get; set; }

        public string NewValueString { get; set; }

        public string OldValue { get; set; }

        public string OldValueString { get; set; }

        public int ResponseStatusID { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SnmpResponse SnmpResponse { get; set; }

        public System.DateTime TransactionDate { get; set; }

        public object TurnAroundTime { get; set; }
    }
}
