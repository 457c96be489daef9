// AuthenticationSvrKerberosService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationSvrKerberosService
    {
        public string BackupSystemNameOrAddress { get; set; }

        public bool BackupSystemNameOrAddressIsReadOnly { get; set; }

        public bool BackupSystemNameOrAddressIsSupported { get; set; }

        public int BackupSystemNameOrAddressPort { get; set; }

        public bool BackupSystemNameOrAddressPortIsReadOnly { get; set; }

        public bool BackupSystemNameOrAddressPortIsSupported { get; set; }

        public string ServerRealm { get; set; }

        public bool ServerRealmIsReadOnly { get; set; }

        public bool ServerRealmIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }
    }
}
