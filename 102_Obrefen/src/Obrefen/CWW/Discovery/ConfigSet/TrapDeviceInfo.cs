// GENERATED-SKELETON
// TrapDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TrapDeviceInfo
    {
        public TrapDeviceInfo() { }

        public TrapDeviceInfo(string p0, string p1, object p2)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ManufacturerType DeviceType { get; set; }
    }
}
