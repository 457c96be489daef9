// CXrxDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class CXrxDeviceInfo : Obrefen.CWW.Discovery.CTalriraDeviceInfo
    {
        // GetDeviceInfo, Cleanup, Timeout, Retries and SkipCommunityNameGuessing are CTalriraDeviceInfo's.

        public void VerifyHttpHttpsIsComplete()
        {
            throw new NotImplementedException();
        }
    }
}
