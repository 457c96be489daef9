// GENERATED-SKELETON
// Multinational: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum Multinational
    {
        SelectedLocaleEnabled,
        SelectedLocaleValue,
        EncPriorityValue,
        EncPriorityEnabled,
        PrinterMibLanguageEnabled,
        ConsoleLanguageEnabled,
        LanguageCollection,
        LocalUIKeyboardLanguageEnabled,
        KeyBoardUILanguageCollection,
        LanguageOptiononHomeScreenEnabled,
        PrinterMibLanguageValue,
        ConsoleLanguageValue,
        LocalUIKeyboardLanguageValue,
        LanguageOptiononHomeScreenValue,
        ConfigSetApplyResult,
        Split
    }
}
