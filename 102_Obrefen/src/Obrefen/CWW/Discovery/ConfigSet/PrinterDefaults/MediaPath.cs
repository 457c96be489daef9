// MediaPath: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class MediaPath
    {
        public int PrtMediaPathType { get; set; }

        public static int PrtMediaPathTypeType { get; set; }

        public object prtDuplexLongEdgeBinding { get; set; }

        public object prtDuplexShortEdgeBinding { get; set; }

        public string prtOtherMediaPath { get; set; }

        public object prtSimplex { get; set; }

        public string prtUnknownMediaPath { get; set; }
    }
}
