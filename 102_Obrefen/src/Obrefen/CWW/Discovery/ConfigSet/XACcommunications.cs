// GENERATED-SKELETON
// XACcommunications: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum XACcommunications
    {
        QueueStatusType,
        AccessDenied,
        BinFull,
        Busy,
        Deleting,
        DoorOpen,
        Error,
        Initial,
        Intervention,
        IoActive,
        ManualFeed,
        NoLongerExists,
        NoMemory,
        NoPaper,
        NoResponse,
        NoToner,
        PaperJam,
        PaperProb,
        Paused,
        PowerSave,
        Printing,
        Processing,
        Punt,
        TechDispReq,
        TonerLow,
        UnAvail,
        UnKnown,
        UseOffline,
        Waiting,
        Warming
    }
}
