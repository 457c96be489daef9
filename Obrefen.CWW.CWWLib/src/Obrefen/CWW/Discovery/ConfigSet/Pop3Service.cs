// Pop3Service: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class Pop3Service
    {
        public string EmailAddress { get; set; }

        public bool EmailAddressIsSupported { get; set; }

        public bool IsPop3ServiceEnabled { get; set; }

        public bool IsPop3ServiceEnabledIsReadOnly { get; set; }

        public bool IsPop3ServiceEnabledIsSupported { get; set; }

        public bool IsSecureCommunicationEnabled { get; set; }

        public bool IsSecureCommunicationEnabledIsReadOnly { get; set; }

        public bool IsSecureCommunicationEnabledIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsReadOnly { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public bool PasswordIsSupported { get; set; }

        public int PollingInterval { get; set; }

        public bool PollingIntervalIsReadOnly { get; set; }

        public bool PollingIntervalIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }
    }
}
