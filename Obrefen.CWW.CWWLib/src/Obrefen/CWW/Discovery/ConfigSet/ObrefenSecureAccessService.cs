// ObrefenSecureAccessService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ObrefenSecureAccessService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ObrefenSecureAccessAccountingType AccountingInformation { get; set; }

        public bool AccountingInformationIsReadOnly { get; set; }

        public bool AccountingInformationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string DefaultPrompt { get; set; }

        public bool DefaultPromptIsReadOnly { get; set; }

        public bool DefaultPromptIsSupported { get; set; }

        public string DefaultTitle { get; set; }

        public bool DefaultTitleIsReadOnly { get; set; }

        public bool DefaultTitleIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ObrefenSecureAccessLoginType DeviceLogin { get; set; }

        public bool DeviceLoginIsReadOnly { get; set; }

        public bool DeviceLoginIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }
    }
}
