// ScanDefaultTemplateService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanDefaultTemplateService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool BackGroundSuppressionIsReadOnly { get; set; }

        public bool BackGroundSuppressionEnabled { get; set; }

        public bool QualityFileSizeIsReadOnly { get; set; }

        public bool QualityFileSizeEnabled { get; set; }

        public bool OriginalTypeIsReadOnly { get; set; }

        public bool OriginalTypeEnabled { get; set; }

        public bool OutputColorReadOnly { get; set; }

        public bool OutputColorEnabled { get; set; }

        public bool TwoSidedScanningReadOnly { get; set; }

        public bool TwoSidedScanningEnabled { get; set; }

        public bool HowOriginalProducedIsReadOnly { get; set; }

        public bool HowOriginalProducedTypeEnabled { get; set; }

        public bool DocumentNameIsReadOnly { get; set; }

        public bool DocumentNameEnabled { get; set; }

        public bool SaturationIsReadOnly { get; set; }

        public bool SaturationEnabled { get; set; }

        public bool LightenDarkenIsReadOnly { get; set; }

        public bool LightenDarkenEnabled { get; set; }

        public bool SharpnessIsReadOnly { get; set; }

        public bool SharpnessEnabled { get; set; }

        public bool ContrastIsReadOnly { get; set; }

        public bool ContrastEnabled { get; set; }

        public bool ConfirmationSheetIsReadOnly { get; set; }

        public bool ConfirmationSheetEnabled { get; set; }

        public bool SaveJobLogInRepositoryIsReadOnly { get; set; }

        public bool SaveJobLogInRepositoryEnabled { get; set; }

        public object BackGroundSuppression { get; set; }

        public bool BackGroundSuppressionIsSupported { get; set; }

        public object ConfirmationSheet { get; set; }

        public bool ConfirmationSheetIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Contrast Contrast { get; set; }

        public bool ContrastIsSupported { get; set; }

        public string DocumentName { get; set; }

        public bool DocumentNameIsSupported { get; set; }

        public object HowOriginalProduced { get; set; }

        public bool HowOriginalProducedIsSupported { get; set; }

        public object LightenDarken { get; set; }

        public bool LightenDarkenIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.OriginalType OriginalType { get; set; }

        public bool OriginalTypeIsSupported { get; set; }

        public object OutputColor { get; set; }

        public bool OutputColorIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.QualityFileSize QualityFileSize { get; set; }

        public bool QualityFileSizeIsSupported { get; set; }

        public object Saturation { get; set; }

        public bool SaturationIsSupported { get; set; }

        public object SaveJobLogInRepository { get; set; }

        public bool SaveJobLogInRepositoryIsSupported { get; set; }

        public object Sharpness { get; set; }

        public bool SharpnessIsSupported { get; set; }

        public object TwoSidedScanning { get; set; }

        public bool TwoSidedScanningIsSupported { get; set; }
    }
}
