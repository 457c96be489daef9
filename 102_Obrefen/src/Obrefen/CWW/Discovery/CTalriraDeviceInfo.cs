// CTalriraDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class CTalriraDeviceInfo
    {
        public void Cleanup()
        {
            throw new NotImplementedException();
        }

        public void GetDeviceInfo(ref System.Collections.Hashtable p0, long p1)
        {
            throw new NotImplementedException();
        }
    }
}
