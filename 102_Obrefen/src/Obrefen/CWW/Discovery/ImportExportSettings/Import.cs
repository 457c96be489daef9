// GENERATED-SKELETON
// Import: part of the device configuration library (Obrefen.CWW.Discovery.ImportExportSettings) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ImportExportSettings
{
    public class Import
    {
        public static string[] ParseCsvLine(string p0, char p1)
        {
            throw new NotImplementedException();
        }
    }
}
