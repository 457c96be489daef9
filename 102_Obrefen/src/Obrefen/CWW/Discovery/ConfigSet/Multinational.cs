// GENERATED-SKELETON
// Multinational: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class Multinational
    {
        public bool ConsoleLanguageEnabled { get; set; }

        public string ConsoleLanguageValue { get; set; }

        public bool EncPriorityEnabled { get; set; }

        public string EncPriorityValue { get; set; }

        public bool LanguageOptiononHomeScreenEnabled { get; set; }

        public string LanguageOptiononHomeScreenValue { get; set; }

        public bool LocalUIKeyboardLanguageEnabled { get; set; }

        public object LocalUIKeyboardLanguageValue { get; set; }

        public bool PrinterMibLanguageEnabled { get; set; }

        public string PrinterMibLanguageValue { get; set; }

        public bool SelectedLocaleEnabled { get; set; }

        public string SelectedLocaleValue { get; set; }

        public string[] Split(char p0)
        {
            throw new NotImplementedException();
        }
    }
}
