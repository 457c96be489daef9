// SelectedLocaleEnum: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum SelectedLocaleEnum
    {
        CustomEncodingPriority,
        EN,
        SHIFT_JIS,
        GB18030,
        EUC_KR,
        BIG5,
        ISO_8859_2,
        ISO_8859_15,
        ISO_8859_5,
        ISO_8859_7,
        CP866,
        CP1251,
        WINDOWS_1252,
        CZECH_CP852,
        CYRILLIC_CP866,
        Estonian_CP775,
        Greek_CP869,
        Korean_CP949,
        Latin1_ISO_8859_1,
        Latin2_ISO_8859_2,
        PC_Multi850_Europe,
        Turkish_CP857
    }
}
