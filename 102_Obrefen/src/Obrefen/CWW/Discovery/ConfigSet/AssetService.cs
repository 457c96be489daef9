// GENERATED-SKELETON
// AssetService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AssetService
    {
        public AssetService() { }

        public AssetService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public object AssetConfigSetSystemService { get; set; }

        public object CustomerAssetNumberService { get; set; }

        public object EIPCorsService { get; set; }

        public object EIPWebServices { get; set; }

        public object EipProxyService { get; set; }

        public object EipService { get; set; }

        public object ObrefenAssetNumberService { get; set; }

        public object ObrefenSupportInformationService { get; set; }

        public object PrintControlService { get; set; }
    }
}
