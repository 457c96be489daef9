// JobLogInformation: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use: what a repository's job log records
// (ScanToFile splits it into its domain and user-name flags).
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum JobLogInformation
    {
        NoInfo = 0,
        DomainOnly = 1,
        UserOnly = 2,
        DomainAndUser = 3,
        // The names ScanServiceManager's scan-to-file and scan-to-fax updates write.
        None = NoInfo,
        DomainName = DomainOnly,
        UserName = UserOnly,
        DomainAndUserName = DomainAndUser
    }
}
