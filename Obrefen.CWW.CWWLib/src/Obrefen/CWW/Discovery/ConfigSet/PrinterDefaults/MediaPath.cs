// MediaPath: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class MediaPath
    {
        public PrtMediaPathTypeType PrtMediaPathType { get; set; }

        // The language key of the path type's display text (the keys FeatureCtrl's own sides list uses).
        public string TranslationEnum
        {
            get
            {
                switch (PrtMediaPathType)
                {
                    case PrtMediaPathTypeType.prtSimplex: return "SDE_1_SIDED_PRINT";
                    case PrtMediaPathTypeType.prtDuplexLongEdgeBinding: return "SDE_2_SIDED_PRINT";
                    case PrtMediaPathTypeType.prtDuplexShortEdgeBinding: return "SDE_2_SIDED_PRINT1";
                    case PrtMediaPathTypeType.prtUnknownMediaPath: return "SDE_UNKNOWN";
                    default: return "SDE_OTHER";
                }
            }
        }

        // A media path's type, with the values of the Printer MIB's prtMediaPathType (RFC 1759 PrtMediaPathTypeTC).
        public enum PrtMediaPathTypeType
        {
            prtOtherMediaPath = 1,
            prtUnknownMediaPath = 2,
            prtDuplexLongEdgeBinding = 3,
            prtDuplexShortEdgeBinding = 4,
            prtSimplex = 5
        }

        public object prtDuplexLongEdgeBinding { get; set; }

        public object prtDuplexShortEdgeBinding { get; set; }

        public string prtOtherMediaPath { get; set; }

        public object prtSimplex { get; set; }

        public string prtUnknownMediaPath { get; set; }
    }
}
