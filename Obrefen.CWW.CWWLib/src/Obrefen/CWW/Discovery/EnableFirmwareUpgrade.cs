// EnableFirmwareUpgrade: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class EnableFirmwareUpgrade
    {
        private readonly string _ctorArg1_0;

        public EnableFirmwareUpgrade() { }

        public EnableFirmwareUpgrade(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public void SetEnableFirmwareUpgrade()
        {
            throw new NotImplementedException();
        }
    }
}
