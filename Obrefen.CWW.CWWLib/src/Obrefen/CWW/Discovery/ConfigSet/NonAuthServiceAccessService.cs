// NonAuthServiceAccessService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NonAuthServiceAccessService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess CPSRReprint { get; set; }

        public bool CPSRReprintIsReadOnly { get; set; }

        public bool CPSRReprintIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess CPSRStore { get; set; }

        public bool CPSRStoreIsReadOnly { get; set; }

        public bool CPSRStoreIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess ColorCopy { get; set; }

        public bool ColorCopyIsReadOnly { get; set; }

        public bool ColorCopyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess Copy { get; set; }

        public bool CopyIsReadOnly { get; set; }

        public bool CopyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess CustomUI { get; set; }

        public bool CustomUIIsReadOnly { get; set; }

        public bool CustomUIIsSupported { get; set; }

        public bool DataEncryption { get; set; }

        public bool DataEncryptionIsReadOnly { get; set; }

        public bool DataEncryptionIsScored { get; set; }

        public bool DataEncryptionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess EmbeddedFax { get; set; }

        public bool EmbeddedFaxIsReadOnly { get; set; }

        public bool EmbeddedFaxIsSupported { get; set; }

        public bool FIPS140 { get; set; }

        public bool FIPS140IsReadOnly { get; set; }

        public bool FIPS140IsScored { get; set; }

        public bool FIPS140IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess IDCardCopy { get; set; }

        public bool IDCardCopyIsReadOnly { get; set; }

        public bool IDCardCopyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess InternetFax { get; set; }

        public bool InternetFaxIsReadOnly { get; set; }

        public bool InternetFaxIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess JobStatus { get; set; }

        public bool JobStatusIsReadOnly { get; set; }

        public bool JobStatusIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess LocalUIToolsAndCWISProps { get; set; }

        public bool LocalUIToolsAndCWISPropsIsReadOnly { get; set; }

        public bool LocalUIToolsAndCWISPropsIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess MachineStatus { get; set; }

        public bool MachineStatusIsReadOnly { get; set; }

        public bool MachineStatusIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess ScanToEmail { get; set; }

        public bool ScanToEmailIsReadOnly { get; set; }

        public bool ScanToEmailIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess ScanToFile { get; set; }

        public bool ScanToFileIsReadOnly { get; set; }

        public bool ScanToFileIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SecurityPreset SecurityPreset { get; set; }

        public bool SecurityPresetIsReadOnly { get; set; }

        public bool SecurityPresetIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess ServiceState { get; set; }

        public bool ServiceStateIsReadOnly { get; set; }

        public bool ServiceStateIsSupported { get; set; }
    }
}
