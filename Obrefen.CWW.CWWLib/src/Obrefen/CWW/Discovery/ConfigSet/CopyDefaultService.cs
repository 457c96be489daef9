// CopyDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CopyDefaultService
    {
        public bool CopyJobAutoInterrupt { get; set; }

        public bool CopyJobAutoInterruptIsReadOnly { get; set; }

        public bool CopyJobAutoInterruptIsSupported { get; set; }

        public bool CopyJobScanAhead { get; set; }

        public bool CopyJobScanAheadIsReadOnly { get; set; }

        public bool CopyJobScanAheadIsSupported { get; set; }

        public int DefaultCopierCopies { get; set; }

        public bool DefaultCopierCopiesIsReadOnly { get; set; }

        public bool DefaultCopierCopiesIsSupported { get; set; }

        public bool DefaultCopyCollation { get; set; }

        public bool DefaultCopyCollationIsReadOnly { get; set; }

        public bool DefaultCopyCollationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CopyServiceMediasize DefaultCopyOutputMediaSize { get; set; }

        public bool DefaultCopyOutputMediaSizeIsReadOnly { get; set; }

        public bool DefaultCopyOutputMediaSizeIsSupported { get; set; }

        public int DefaultEdgeToEdgeSetting { get; set; }

        public bool DefaultEdgeToEdgeSettingIsReadOnly { get; set; }

        public bool DefaultEdgeToEdgeSettingIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CopyServiceOriginType DefaultNumberOfSides { get; set; }

        public bool DefaultNumberOfSidesIsReadOnly { get; set; }

        public bool DefaultNumberOfSidesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CopyServiceImageMode DefaultOriginalContent { get; set; }

        public bool DefaultOriginalContentIsReadOnly { get; set; }

        public bool DefaultOriginalContentIsSupported { get; set; }

        public bool HoldOffPrintJobsDuringCopy { get; set; }

        public bool HoldOffPrintJobsDuringCopyIsReadOnly { get; set; }

        public bool HoldOffPrintJobsDuringCopyIsSupported { get; set; }

        public int HoldOffPrintJobsTime { get; set; }

        public bool HoldOffPrintJobsTimeIsReadOnly { get; set; }

        public bool HoldOffPrintJobsTimeIsSupported { get; set; }

        public bool InterruptCopyJobs { get; set; }

        public bool InterruptCopyJobsIsReadOnly { get; set; }

        public bool InterruptCopyJobsIsSupported { get; set; }

        public int ResetCopySendTimeoutInSeconds { get; set; }

        public bool ResetCopySendTimeoutInSecondsIsReadOnly { get; set; }

        public bool ResetCopySendTimeoutInSecondsIsSupported { get; set; }

        public int ResetCopyTimeoutInSeconds { get; set; }

        public bool ResetCopyTimeoutInSecondsIsReadOnly { get; set; }

        public bool ResetCopyTimeoutInSecondsIsSupported { get; set; }
    }
}
