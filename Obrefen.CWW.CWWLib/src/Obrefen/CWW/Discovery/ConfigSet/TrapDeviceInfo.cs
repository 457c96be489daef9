// TrapDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TrapDeviceInfo
    {
        private readonly object _ctorArg3_2;

        private readonly string _ctorArg3_1;

        private readonly string _ctorArg3_0;

        public TrapDeviceInfo() { }

        public TrapDeviceInfo(string p0, string p1, object p2)
        {
            _ctorArg3_0 = p0;
            _ctorArg3_1 = p1;
            _ctorArg3_2 = p2;
        }

        public Obrefen.CWW.Discovery.ManufacturerType DeviceType { get; set; }
    }
}
