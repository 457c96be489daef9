// PrinterDefaultConfigSetDB: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public class PrinterDefaultConfigSetDB
    {
        private readonly string _ctorArg1_0;

        public PrinterDefaultConfigSetDB() { }

        public PrinterDefaultConfigSetDB(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableConf GetPrinterLocalizationInfo()
        {
            throw new NotImplementedException();
        }
    }
}
