// IScanToOptionService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface IScanToOptionService
    {
        bool JobLogInformationIsReadOnly { get; set; }

        bool EnableDelayedSendIsReadOnly { get; set; }

        bool EnableDelayedSend { get; set; }

        bool DelayedSendTimeIsReadOnly { get; set; }

        object JobLogInformation { get; set; }

        DateTime DelayedSendTime { get; set; }

        Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply();
        Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance();
        Obrefen.CWW.Discovery.ConfigSet.ScanColorMode ColorMode { get; set; }
        bool ColorModeIsReadOnly { get; set; }
        bool ColorModeIsSupported { get; set; }
        int CompressionQuality { get; set; }
        bool CompressionQualityIsReadOnly { get; set; }
        bool CompressionQualityIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Contrast { get; set; }
        bool ContrastIsReadOnly { get; set; }
        bool ContrastIsSupported { get; set; }
        int CustomXInput { get; set; }
        bool CustomXInputIsReadOnly { get; set; }
        bool CustomXInputIsSupported { get; set; }
        int CustomYInput { get; set; }
        bool CustomYInputIsReadOnly { get; set; }
        bool CustomYInputIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Darkness { get; set; }
        bool DarknessIsReadOnly { get; set; }
        bool DarknessIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanResolution DefaultResolution { get; set; }
        bool DefaultResolutionIsReadOnly { get; set; }
        bool DefaultResolutionIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ImageQuality ImageQualityType { get; set; }
        bool ImageQualityTypeIsReadOnly { get; set; }
        bool ImageQualityTypeIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.InputEdgeErase InputEdgeErase { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanMediaSize InputMediaSize { get; set; }
        bool InputMediaSizeIsReadOnly { get; set; }
        bool InputMediaSizeIsSupported { get; set; }
        bool IsAutoContrastEnabled { get; set; }
        bool IsAutoContrastEnabledIsReadOnly { get; set; }
        bool IsAutoContrastEnabledIsSupported { get; set; }
        bool IsBackGroundSuppressionEnabled { get; set; }
        bool IsBackGroundSuppressionEnabledIsReadOnly { get; set; }
        bool IsBackGroundSuppressionEnabledIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.JobConfirmation JobConfirmationSheet { get; set; }
        bool JobConfirmationSheetIsReadOnly { get; set; }
        int Minimumvalue { get; set; }
        bool MinimumvalueIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.PageOrientation Orientation { get; set; }
        bool OrientationIsReadOnly { get; set; }
        bool OrientationIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.OriginType OriginalType { get; set; }
        bool OriginalTypeIsReadOnly { get; set; }
        bool OriginalTypeIsSupported { get; set; }
        bool PasswordProtectionIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.PasswordProtection Passwordprotection { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Saturation { get; set; }
        bool SaturationIsReadOnly { get; set; }
        bool SaturationIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanFormat ScanFormat { get; set; }
        bool ScanFormatIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanPreset ScanPreset { get; set; }
        bool ScanPresetIsReadOnly { get; set; }
        bool ScanPresetIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanServicesSearchable Searchable { get; set; }
        bool SearchableIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.SearchableLanguage SearchableLanguage { get; set; }
        object SearchableLanguageCollection { get; set; }
        bool SearchableLanguageIsReadOnly { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.DocumentLevel Sharpness { get; set; }
        bool SharpnessIsReadOnly { get; set; }
        bool SharpnessIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.ScanSupportedSides SidesToScan { get; set; }
        bool SidesToScanIsReadOnly { get; set; }
        bool SidesToScanIsSupported { get; set; }
        Obrefen.CWW.Discovery.ConfigSet.TextCompression TextCompression { get; set; }
        bool TextCompressionIsReadOnly { get; set; }
    }
}
