// XcmHrDevDetailEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class XcmHrDevDetailEntry
    {
        public int prtXcmHrDevDetailIndex { get; set; }

        public object prtXcmHrDevDetailLevel { get; set; }

        public int prtXcmHrDevDetailType { get; set; }

        public int prtXcmHrDevDetailClass { get; set; }

        public object prtXcmHrDevDetailMaxCapacity { get; set; }

        public string prtXcmHrDevDetailDescription { get; set; }
    }
}
