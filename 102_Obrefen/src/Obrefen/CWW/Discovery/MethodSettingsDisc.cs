// MethodSettingsDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class MethodSettingsDisc
    {
        public int[] GetAllVisibleDiscoveryMethodPks()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByName(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(int p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings> GetByType(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType p0)
        {
            throw new NotImplementedException();
        }

        public void Update(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings> p0)
        {
            throw new NotImplementedException();
        }
    }
}
