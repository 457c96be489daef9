// AssetService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AssetService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly object _ctorArg2_0;

        public AssetService() { }

        public AssetService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
            // p0 is the device's address (SmartConfigSet passes DiscoveryInfo.IPAddress); p1 its communities
            AssetConfigSetSystemService = new AssetConfigSetSystemService(p0 as string, p1);
            CustomerAssetNumberService = new CustomerAssetNumberService();
            ObrefenAssetNumberService = new ObrefenAssetNumberService();
            ObrefenSupportInformationService = new ObrefenSupportInformationService();
        }

        public Obrefen.CWW.Discovery.ConfigSet.AssetConfigSetSystemService AssetConfigSetSystemService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CustomerAssetNumberService CustomerAssetNumberService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EIPCorsService EIPCorsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EIPWebServices EIPWebServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EipProxyService EipProxyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EipService EipService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ObrefenAssetNumberService ObrefenAssetNumberService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ObrefenSupportInformationService ObrefenSupportInformationService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintControlService PrintControlService { get; set; }
    }
}
