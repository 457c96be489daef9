// MethodSettingsDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.Discovery
{
    /// <summary>The discovery methods as the discovery database keeps them.</summary>
    public class MethodSettingsDisc
    {
        public int[] GetAllVisibleDiscoveryMethodPks()
        {
            List<int> pks = new List<int>();
            foreach (MethodSettings method in new MethodSettingsService().GetAllVisibleMethods())
                pks.Add(method.PrimKey);
            return pks.ToArray();
        }

        public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByName(string name)
        {
            return new MethodSettingsService().GetByName(name);
        }

        public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(int primKey)
        {
            return new MethodSettingsService().GetByPrimKey(primKey);
        }

        public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings> GetByType(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType discoveryType)
        {
            TList<MethodSettings> methods = new TList<MethodSettings>();
            foreach (MethodSettings method in new MethodSettingsService().GetAll())
                if (method.MethodType == (int)discoveryType)
                    methods.Add(method);
            return methods;
        }

        public void Update(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings> methods)
        {
            new MethodSettingsService().Update(methods);
        }
    }
}
