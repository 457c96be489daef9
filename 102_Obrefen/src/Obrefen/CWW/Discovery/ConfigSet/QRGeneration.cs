// GENERATED-SKELETON
// QRGeneration: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class QRGeneration
    {
        public QRGeneration() { }

        public QRGeneration(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }

        public static Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults ApplyConfigSet(Obrefen.CWW.Discovery.ConfigSet.QRGeneration p0, int p1, System.Guid p2)
        {
            throw new NotImplementedException();
        }

        public void Copy()
        {
            throw new NotImplementedException();
        }

        public System.Guid OtherID { get; set; }

        public int QRGenAction { get; set; }

        public void Save()
        {
            throw new NotImplementedException();
        }
    }
}
