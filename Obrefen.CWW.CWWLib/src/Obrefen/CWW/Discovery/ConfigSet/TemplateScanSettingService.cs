// TemplateScanSettingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TemplateScanSettingService
    {
        public object AutoExposure { get; set; }

        public Obrefen.CWW.CWWLib.ScanBackgroundSuppression BackgroundSuppression { get; set; }

        public bool BackgroundSuppressionIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.BlankPageManagement BlankPageManagement { get; set; }

        public bool BlankPageManagementIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanColorMode ColorMode { get; set; }

        public bool ColorModeIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.QualityFileSize CompressionQuality { get; set; }

        public bool CompressionQualityIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Contrast Contrast { get; set; }

        public bool ContrastIsReadOnly { get; set; }

        public double CustomSizeHeight { get; set; }

        public bool CustomSizeHeightIsReadOnly { get; set; }

        public double CustomSizeWidth { get; set; }

        public bool CustomSizeWidthIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Darkness { get; set; }

        public bool DarknessIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InputDocumentImageMode DocumentImageMode { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultEdgeEraseType EdgeEraseType { get; set; }

        public bool EdgeEraseTypeIsReadOnly { get; set; }

        public double InputEdgeEraseBottom { get; set; }

        public bool InputEdgeEraseBottomIsReadOnly { get; set; }

        public double InputEdgeEraseLeft { get; set; }

        public bool InputEdgeEraseLeftIsReadOnly { get; set; }

        public double InputEdgeEraseRight { get; set; }

        public bool InputEdgeEraseRightIsReadOnly { get; set; }

        public double InputEdgeEraseTop { get; set; }

        public bool InputEdgeEraseTopIsReadOnly { get; set; }

        public bool InputMediaSizeIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanMediaSize OriginalMediaSize { get; set; }

        public bool OriginalMediaSizeIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PageOrientation OriginalOrientation { get; set; }

        public bool OriginalOrientationReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Sharpness { get; set; }

        public bool SharpnessIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanSupportedSides SidesToScan { get; set; }

        public bool SidesToScanIsReadOnly { get; set; }
    }
}
