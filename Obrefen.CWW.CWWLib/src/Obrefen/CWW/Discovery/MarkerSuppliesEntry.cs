// MarkerSuppliesEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class MarkerSuppliesEntry
    {
        public Obrefen.CWW.Discovery.eCMYK NormalizedColorantIndex { get; set; }

        public string PrtMarkerColorantValue { get; set; }

        public string TonerSerialNumber { get; set; }

        public int prtMarkerSuppliesColorantIndex { get; set; }

        public int prtMarkerSuppliesIndex { get; set; }

        public int prtMarkerSuppliesMarkerIndex { get; set; }

        public int prtMarkerSuppliesType { get; set; }

        public Obrefen.CWW.Discovery.eMarkersSuppliesClass prtMarkersSuppliesClass { get; set; }

        public string prtMarkersSuppliesDescription { get; set; }

        public long prtMarkersSuppliesLevel { get; set; }

        public long prtMarkersSuppliesMaxCapacity { get; set; }

        public int prtMarkersSuppliesSupplyUnit { get; set; }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.MarkerSuppliesLifeTimeEntry> suppliesLifTimeUsage { get; set; }
    }
}
