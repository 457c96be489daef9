// GENERATED-SKELETON
// PrinterDefaultConfigSetDB: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class PrinterDefaultConfigSetDB
    {
        public PrinterDefaultConfigSetDB() { }

        public PrinterDefaultConfigSetDB(string p0)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableConf GetPrinterLocalizationInfo()
        {
            throw new NotImplementedException();
        }
    }
}
