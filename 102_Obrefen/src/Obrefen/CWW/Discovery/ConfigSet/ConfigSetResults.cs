// GENERATED-SKELETON
// ConfigSetResults: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetResults
    {
        public void Add(object p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult ConfigurationResult { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult FindByDeviceProperty(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty p0)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult> PrinterChangeHistory { get; set; }

        public void Remove(Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult p0)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult> SuccessfulResults { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult> ToList()
        {
            throw new NotImplementedException();
        }
    }
}
