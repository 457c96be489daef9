// GENERATED-SKELETON
// ProtocolSupportedSysObjectIDsDB: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProtocolSupportedSysObjectIDsDB
    {
        public ProtocolSupportedSysObjectIDsDB() { }

        public ProtocolSupportedSysObjectIDsDB(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ProtocolSupportedSysObjectIDs GetBySysObjectID(string p0)
        {
            throw new NotImplementedException();
        }
    }
}
