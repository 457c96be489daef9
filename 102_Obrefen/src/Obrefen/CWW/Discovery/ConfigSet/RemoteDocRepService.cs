// GENERATED-SKELETON
// RemoteDocRepService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class RemoteDocRepService
    {
        public string FriendlyName { get; set; }

        public bool FriendlyNameIsSupported { get; set; }

        public bool IsSecureCertificateRequired { get; set; }

        public bool IsSecureCertificateRequiredIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public object JobConfirmationSheet { get; set; }

        public bool JobConfirmationSheetIsSupported { get; set; }

        public object JobLogInformation { get; set; }

        public bool JobLogInformationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LoginCredentialSource LoginCredentialSource { get; set; }

        public bool LoginCredentialSourceIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public bool PasswordIsSupported { get; set; }

        public int RepProtocolType { get; set; }

        public bool RepProtocolTypeIsReadOnly { get; set; }

        public bool RepProtocolTypeIsSupported { get; set; }

        public string ScriptName { get; set; }

        public bool ScriptNameIsSupported { get; set; }

        public string ShareName { get; set; }

        public bool ShareNameIsSupported { get; set; }

        public string SystemContext { get; set; }

        public bool SystemContextIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }

        public string SystemPath { get; set; }

        public bool SystemPathIsSupported { get; set; }

        public string SystemTree { get; set; }

        public bool SystemTreeIsSupported { get; set; }

        public string SystemVolume { get; set; }

        public bool SystemVolumeIsSupported { get; set; }
    }
}
