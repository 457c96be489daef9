// GENERATED-SKELETON
// ScanToFax: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToFax
    {
        public ScanToFax() { }

        public ScanToFax(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }

        public ScanToFax(long p0, Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p2)
        {
            throw new NotImplementedException();
        }

        public void Copy()
        {
            throw new NotImplementedException();
        }

        public void Save()
        {
            throw new NotImplementedException();
        }

        public System.Guid ScanToFaxID { get; set; }
    }
}
