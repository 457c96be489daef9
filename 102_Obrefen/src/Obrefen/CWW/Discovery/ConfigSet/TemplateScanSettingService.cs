// GENERATED-SKELETON
// TemplateScanSettingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum TemplateScanSettingService
    {
        ColorMode,
        AutoExposure,
        BackgroundSuppression,
        BackgroundSuppressionIsReadOnly,
        BlankPageManagement,
        BlankPageManagementIsReadOnly,
        ColorModeIsReadOnly,
        CompressionQuality,
        CompressionQualityIsReadOnly,
        Contrast,
        ContrastIsReadOnly,
        CustomSizeHeight,
        CustomSizeHeightIsReadOnly,
        CustomSizeWidth,
        CustomSizeWidthIsReadOnly,
        Darkness,
        DarknessIsReadOnly,
        DocumentImageMode,
        EdgeEraseType,
        EdgeEraseTypeIsReadOnly,
        InputEdgeEraseBottom,
        InputEdgeEraseBottomIsReadOnly,
        InputEdgeEraseLeft,
        InputEdgeEraseLeftIsReadOnly,
        InputEdgeEraseRight,
        InputEdgeEraseRightIsReadOnly,
        InputEdgeEraseTop,
        InputEdgeEraseTopIsReadOnly,
        InputMediaSizeIsReadOnly,
        OriginalMediaSize,
        OriginalMediaSizeIsReadOnly,
        OriginalOrientation,
        OriginalOrientationReadOnly,
        Sharpness,
        SharpnessIsReadOnly,
        SidesToScan,
        SidesToScanIsReadOnly
    }
}
