// KeyBoardUILanguageType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    public enum KeyBoardUILanguageType
    {
        KB_GERMAN,
        KB_FINNISH,
        KB_FRENCH_BELGIUM,
        KB_BULGARIAN,
        KB_NORWEGIAN,
        KB_JAPANESE,
        KB_BURMA,
        KB_BELGIAN,
        KB_CZECH,
        KB_BANGLADESHI,
        KB_GERMAN_SWISS,
        KB_LATVIAN,
        KB_DANISH,
        KB_DUTCH,
        KB_ENGLISH_UK,
        KB_ICELANDIC,
        KB_LATIN_AMERICAN,
        KB_ENGLISH_US,
        KB_ESTONIAN,
        KB_ITALIAN,
        KB_LITHUANIAN,
        KB_FRENCH_STD,
        KB_HUNGARIAN,
        KB_NUDEFINED,
        KB_ARABIC,
        KB_HINDI,
        KB_GREEK
    }
}
