// PrintJobDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintJobDefaultService
    {
        public int DefaultNumberOfCopies { get; set; }

        public bool DefaultNumberOfCopiesIsReadOnly { get; set; }

        public bool DefaultNumberOfCopiesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintJobDefaultDuplexBinding DuplexBinding { get; set; }

        public bool DuplexBindingIsReadOnly { get; set; }

        public bool DuplexBindingIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintJobDefaultDuplexBlanckPages DuplexBlankPages { get; set; }

        public bool DuplexBlankPagesIsReadOnly { get; set; }

        public bool DuplexBlankPagesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnumEconoMode EconoMode { get; set; }

        public bool EconoModeIsReadOnly { get; set; }

        public bool EconoModeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintJobDefaultOutputMode HighCapacityOutputMode { get; set; }

        public bool HighCapacityOutputModeIsReadOnly { get; set; }

        public bool HighCapacityOutputModeIsSupported { get; set; }

        public bool JobRetention { get; set; }

        public bool JobRetentionIsReadOnly { get; set; }

        public bool JobRetentionIsSupported { get; set; }

        public int JobStorageLimit { get; set; }

        public bool JobStorageLimitIsReadOnly { get; set; }

        public bool JobStorageLimitIsSupported { get; set; }

        public int PowerSaveTimeoutInSeconds { get; set; }

        public bool PowerSaveTimeoutInSecondsIsReadOnly { get; set; }

        public bool PowerSaveTimeoutInSecondsIsSupported { get; set; }

        public bool SuppressBlankPages { get; set; }

        public bool SuppressBlankPagesIsReadOnly { get; set; }

        public bool SuppressBlankPagesIsSupported { get; set; }
    }
}
