// E_CommunityName: part of the device configuration library (Obrefen.CWW.XrxDiscoveryConst) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.XrxDiscoveryConst
{
    public enum E_CommunityName
    {
        V1_V2_GetName,
        V1_V2_SetName,
        Router_GetName,
        GET,
        SET,
        ROUTERNAME
    }
}
