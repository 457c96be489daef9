// Members of the generated base ScanDefaultsBase that ScanDefaults's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanDefaultsBase
    {
        protected bool _BgImageSuppressionEnabled;
        protected int _BgImageSuppressionValue;
        protected bool _FileQualitySizeEnabled;
        protected int _FileQualitySizeValue;
        protected bool _OriginalTypeEnabled;
        protected int _OriginalTypeValue;
        protected bool _HowOriginalWasProducedEnabled;
        protected int _HowOriginalWasProducedValue;
        protected bool _SaturationEnabled;
        protected int _SaturationValue;
        protected bool _LightenDarkenEnabled;
        protected int _LightenDarkenValue;
        protected bool _SharpnessEnabled;
        protected int _SharpnessValue;
        protected bool _ContrastEnabled;
        protected int _ContrastValue;
        protected bool _ConfirmationSheetEnabled;
        protected int _ConfirmationSheetValue;
        protected bool _SaveJobLogInRepositoryEnabled;
        protected int _SaveJobLogInRepositoryValue;
        protected bool _OutputColorEnabled;
        protected int _OutputColorValue;
        protected bool _TwoSidedScanningEnabled;
        protected int _TwoSidedScanningValue;
    }
}
