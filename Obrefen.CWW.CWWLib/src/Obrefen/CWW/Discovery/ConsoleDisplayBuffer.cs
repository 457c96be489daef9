// ConsoleDisplayBuffer: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class ConsoleDisplayBuffer
    {
        public string[] prtConsoleDisplayBuffer { get; set; }

        public int prtConsoleLocalization { get; set; }

        public int prtConsoleNumberOfDisplayChars { get; set; }

        public int prtConsoleNumberOfDisplayLines { get; set; }
    }
}
