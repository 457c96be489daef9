// ProtocolSupportedSysObjectIDsDB: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProtocolSupportedSysObjectIDsDB
    {
        private readonly string _ctorArg1_0;

        public ProtocolSupportedSysObjectIDsDB() { }

        public ProtocolSupportedSysObjectIDsDB(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs GetBySysObjectID(string p0)
        {
            throw new NotImplementedException();
        }
    }
}
