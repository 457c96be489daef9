// DisabledScanService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DisabledScanService
    {
        // A lock counts as scored (DCIsScored true) until SecurityManager's score lookup clears the flag.
        public bool IFaxRecLockedDCIsScored { get; set; } = true;

        public bool LockScanToEmail { get; set; }

        public bool LockScanToFile { get; set; }

        public bool LockScanToHome { get; set; }

        public bool LockScanToHomeIsSupported { get; set; }

        public bool LockScanToIFaxRecieve { get; set; }

        public bool LockScanToIFaxRecieveIsSupported { get; set; }

        public bool LockScanToIFaxSend { get; set; }

        public bool LockScanToMailBox { get; set; }

        public bool LockScanToMailBoxIsSupported { get; set; }

        public bool LockScanToServerFax { get; set; }

        public bool ScanToFaxLockedDCIsScored { get; set; } = true;

        public bool ScanToHomeLockedDCIsScored { get; set; } = true;

        public bool ScanToMailboxLockedDCIsScored { get; set; } = true;

        public bool? SkipNonCompliantSettingsEnabled { get; set; }
    }
}
