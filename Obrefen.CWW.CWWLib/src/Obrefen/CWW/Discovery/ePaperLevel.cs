// ePaperLevel: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum ePaperLevel
    {
        PaperEmptyOnOtherMedia,
        PaperAlmostDoneOnOtherMedia,
        PaperEmptyOnMainMedia,
        PaperAlmostDoneOnMainMedia,
        PaperNearlyDoneOnOtherMedia,
        PaperNearlyDoneOnMainMedia,
        PaperAvailableOnMainAndOtherMedia,
        FULL,
        THREE_QUARTER,
        SEVEN_TENTH,
        HALF,
        LOW,
        EMPTY,
        MISSING,
        ePaperLevelFull,
        ePaperLevelLevelTwo,
        ePaperLevelLevelThree,
        ePaperLevelLevelFive,
        ePaperLevelLevelFour,
        ePaperLevelEmpty,
        ePaperLevelUnknown
    }
}
