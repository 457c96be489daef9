// XcmHrDetailTable: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class XcmHrDetailTable
    {
        public System.Collections.ArrayList XcmHrDetailEntries = new System.Collections.ArrayList();
    }

    /// <summary>One row of the XcmHrDetailTable (TestDDI shows it).</summary>
    public class XcmHrDetailEntry
    {
        public int prtXcmHrDetailClass { get; set; }

        public object prtXcmHrDetailLevel { get; set; }

        public object prtXcmHrDetailMaxCapacity { get; set; }

        public int prtXcmHrDetailType { get; set; }

        public string prtXcmHrDetailDescription { get; set; }
    }
}
