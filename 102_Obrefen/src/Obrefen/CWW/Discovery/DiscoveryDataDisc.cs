// DiscoveryDataDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class DiscoveryDataDisc : Obrefen.CWW.DiscoveryDb.Services.DiscoveryDataService // XSMController.Utils uses it as its DiscoveryDataService
    {
        public bool Delete(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByIpAddressDecimal(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByIpxMacAddress(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByMACAddress(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(int p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetLastestDiscoveryMethodForDevice(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData> GetNotImportedPrinters()
        {
            throw new NotImplementedException();
        }

        public bool Update(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData p0)
        {
            throw new NotImplementedException();
        }
    }
}
