// PrinterLocalizationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterLocalizationService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.LocalizationLanguage CurrentConsoleLanguage { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LocalizationLanguage CurrentMibLanguage { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.KeyBoardUILanguageType LUIKeyboardLanguage { get; set; }
    }
}
