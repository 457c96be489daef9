// GENERATED-SKELETON
// PluginMeter: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PluginMeter
    {
        public PluginMeter() { }

        public PluginMeter(string p0, string p1, string p2)
        {
            throw new NotImplementedException();
        }

        public PluginMeter(string p0, string p1, string p2, object p3)
        {
            throw new NotImplementedException();
        }

        public Obrefen.DeviceManager.Interface.MeterRead[] getMeterReads(Obrefen.DeviceManager.Interface.PrinterObject p0, System.DateTime p1)
        {
            throw new NotImplementedException();
        }

        public void init(string p0)
        {
            throw new NotImplementedException();
        }

        public void uninit()
        {
            throw new NotImplementedException();
        }
    }
}
