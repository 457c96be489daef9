// UserCredentialsInfo: part of the device configuration library (Obrefen.CWW.Discovery.CWWDB) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.CWWDB
{
    public class UserCredentialsInfo
    {
        public Obrefen.CWW.Discovery.CWWDB.AuthTypesEnum AuthType { get; set; }

        public long PrimaryKey { get; set; }

        public string UserDomain { get; set; }

        public string UserName { get; set; }

        public string UserPasswd { get; set; }
    }
}
