// UserCredentialsDB: part of the device configuration library (Obrefen.CWW.Discovery.CWWDB) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.CWWDB
{
    public class UserCredentialsDB
    {
        private readonly string _ctorArg1_0;

        public UserCredentialsDB() { }

        public UserCredentialsDB(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public Obrefen.CWW.Discovery.CWWDB.UserCredentialsInfo GetUserCredentials(int p0, long p1)
        {
            throw new NotImplementedException();
        }

        public void SetUserCredentials(Obrefen.CWW.Discovery.CWWDB.UserCredentialsInfo p0, int p1, long p2)
        {
            throw new NotImplementedException();
        }

        public bool DeleteUserCredentialsByDomainID(int p0, long p1)
        {
            throw new NotImplementedException();
        }
    }
}
