// CXrxDeviceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class CXrxDeviceInfo : Obrefen.CWW.Discovery.CTalriraDeviceInfo
    {
        public void Cleanup()
        {
            throw new NotImplementedException();
        }

        public void GetDeviceInfo(ref System.Collections.Hashtable p0, long p1)
        {
            throw new NotImplementedException();
        }

        public int Retries { get; set; }

        public bool SkipCommunityNameGuessing { get; set; }

        public int Timeout { get; set; }

        public void VerifyHttpHttpsIsComplete()
        {
            throw new NotImplementedException();
        }
    }
}
