// FinishingDeviceSupplyEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class FinishingDeviceSupplyEntry
    {
        public Obrefen.CWW.Discovery.eMarkersSuppliesClass finisherSuppliesClass { get; set; }

        public string finisherSuppliesDescription { get; set; }

        public long finisherSuppliesMaxCapacity { get; set; }

        public int finisherSuppliesSuppliesLevel { get; set; }

        public eFinihserSuppliesUnit finisherSuppliesSupplyUnit { get; set; }

        public int finisherSuppliesType { get; set; }
    }
}
