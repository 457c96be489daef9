// FirmwareUpdate: part of the device configuration library (Obrefen.CWW.Discovery.Firmware) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.Firmware
{
    public class FirmwareUpdate
    {
        private readonly string _ctorArg1_0;

        public FirmwareUpdate() { }

        public FirmwareUpdate(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public bool RefreshFirmwareLevel()
        {
            throw new NotImplementedException();
        }

        public bool RefreshFirmwarePatchLevel(bool p0)
        {
            throw new NotImplementedException();
        }
    }
}
