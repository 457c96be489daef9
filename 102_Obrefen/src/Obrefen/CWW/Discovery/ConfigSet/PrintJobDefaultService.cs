// GENERATED-SKELETON
// PrintJobDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum PrintJobDefaultService
    {
        DefaultNumberOfCopiesIsReadOnly,
        DefaultNumberOfCopies,
        EconoModeIsReadOnly,
        EconoMode,
        HighCapacityOutputModeIsReadOnly,
        HighCapacityOutputMode,
        JobRetentionIsReadOnly,
        JobRetention,
        JobStorageLimitIsReadOnly,
        JobStorageLimit,
        DuplexBindingIsReadOnly,
        DuplexBinding,
        DuplexBlankPagesIsReadOnly,
        DuplexBlankPages,
        PowerSaveTimeoutInSecondsIsReadOnly,
        PowerSaveTimeoutInSeconds,
        SuppressBlankPagesIsReadOnly,
        SuppressBlankPages,
        DefaultNumberOfCopiesIsSupported,
        DuplexBindingIsSupported,
        DuplexBlankPagesIsSupported,
        EconoModeIsSupported,
        HighCapacityOutputModeIsSupported,
        JobRetentionIsSupported,
        JobStorageLimitIsSupported,
        PowerSaveTimeoutInSecondsIsSupported,
        SuppressBlankPagesIsSupported
    }
}
