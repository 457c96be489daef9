// GENERATED-SKELETON
// CopyDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum CopyDefaultService
    {
        CopyJobAutoInterruptIsReadOnly,
        CopyJobAutoInterrupt,
        CopyJobScanAheadIsReadOnly,
        CopyJobScanAhead,
        DefaultCopierCopiesIsReadOnly,
        DefaultCopierCopies,
        DefaultCopyCollationIsReadOnly,
        DefaultCopyCollation,
        DefaultCopyOutputMediaSizeIsReadOnly,
        DefaultCopyOutputMediaSize,
        DefaultEdgeToEdgeSettingIsReadOnly,
        DefaultEdgeToEdgeSetting,
        DefaultNumberOfSidesIsReadOnly,
        DefaultNumberOfSides,
        DefaultOriginalContentIsReadOnly,
        DefaultOriginalContent,
        HoldOffPrintJobsDuringCopyIsReadOnly,
        HoldOffPrintJobsDuringCopy,
        HoldOffPrintJobsTimeIsReadOnly,
        HoldOffPrintJobsTime,
        InterruptCopyJobsIsReadOnly,
        InterruptCopyJobs,
        ResetCopySendTimeoutInSecondsIsReadOnly,
        ResetCopySendTimeoutInSeconds,
        ResetCopyTimeoutInSecondsIsReadOnly,
        ResetCopyTimeoutInSeconds,
        CopyJobAutoInterruptIsSupported,
        CopyJobScanAheadIsSupported,
        DefaultCopierCopiesIsSupported,
        DefaultCopyCollationIsSupported,
        DefaultCopyOutputMediaSizeIsSupported,
        DefaultEdgeToEdgeSettingIsSupported,
        DefaultNumberOfSidesIsSupported,
        DefaultOriginalContentIsSupported,
        HoldOffPrintJobsDuringCopyIsSupported,
        HoldOffPrintJobsTimeIsSupported,
        InterruptCopyJobsIsSupported,
        ResetCopySendTimeoutInSecondsIsSupported,
        ResetCopyTimeoutInSecondsIsSupported
    }
}
