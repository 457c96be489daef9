using System;
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    // The device library's enums (values the device takes), not CWWLib's like-named display lists.
    using ScanResolution = Obrefen.CWW.Discovery.ConfigSet.ScanResolution;
    public partial class ScanServiceManager
    {
        /// <summary>
        /// Copies each enabled image setting onto the option service that matches
        /// imageSetting.ImageSettingType. A field is written only when the device reports it
        /// writable or when bConfigset is true. bIScanToOptionService is only ever set to true
        /// here, never cleared, so the caller must reset it. It is set whenever a setting is
        /// enabled, even if no service was found and nothing was written.
        /// </summary>
        private static void ImageSettingUpdateDevice(ImageSetting imageSetting, 
            ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck, ref bool bIScanToOptionService)
        {
            // Starts null so the first enabled block picks the service. Every later block reuses
            // that same instance instead of looking it up again.
            IScanToOptionService scanToOptionService = null;
            if (imageSetting.ScanSettingOriginalTypeEnabled)
            {
                // If the setting type matches none of the three services, this stays null. The
                // null check in each condition then skips every write.
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                // Because | binds tighter than &&, this reads "service != null && (writable ||
                // bConfigset)". So bConfigset overrides the read-only flag but never the null
                // check.
                if (scanToOptionService != null && !scanToOptionService.ImageQualityTypeIsReadOnly | bConfigset)
                    scanToOptionService.ImageQualityType = (ImageQuality)imageSetting.ScanSettingOriginalTypeValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ScanSettingSidesImagedEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.SidesToScanIsReadOnly | bConfigset)
                    scanToOptionService.SidesToScan = (ScanSupportedSides)imageSetting.ScanSettingSidesImagedValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ScanSettingOutputColorEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.ColorModeIsReadOnly | bConfigset)
                    scanToOptionService.ColorMode = (ScanColorMode)imageSetting.ScanSettingOutputColorValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ScanSettingOriginalTypeProducedFromEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.OriginalTypeIsReadOnly | bConfigset)
                    scanToOptionService.OriginalType = (OriginType)imageSetting.ScanSettingOriginalTypeProducedFromValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ScanSettingScanPresetsEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.ScanPresetIsReadOnly | bConfigset)
                    scanToOptionService.ScanPreset = (ScanPreset)imageSetting.ScanSettingScanPresetsValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ScanSettingAutoExposureEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.IsAutoContrastEnabledIsReadOnly | bConfigset)
                    scanToOptionService.IsAutoContrastEnabled = imageSetting.ScanSettingAutoExposureValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustLightenDarkenEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.DarknessIsReadOnly | bConfigset)
                    scanToOptionService.Darkness = (DocumentLevel)imageSetting.ImageAdjustLightenDarkenValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustContrastEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.ContrastIsReadOnly | bConfigset)
                    scanToOptionService.Contrast = (DocumentLevel)imageSetting.ImageAdjustContrastValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustSharpenSoftenEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.SharpnessIsReadOnly | bConfigset)
                    scanToOptionService.Sharpness = (DocumentLevel)imageSetting.ImageAdjustSharpenSoftenValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustSaturationEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.SaturationIsReadOnly | bConfigset)
                    scanToOptionService.Saturation = (DocumentLevel)imageSetting.ImageAdjustSaturationValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustBackgroundSuppressEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                // Only the value 1 turns suppression on. 0 and any other number turn it off.
                if (scanToOptionService != null && !scanToOptionService.IsBackGroundSuppressionEnabledIsReadOnly | bConfigset)
                    scanToOptionService.IsBackGroundSuppressionEnabled = imageSetting.ImageAdjustBackgroundSuppressValue == 1 ? true : false;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustScanResolutionEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.DefaultResolutionIsReadOnly | bConfigset)
                    scanToOptionService.DefaultResolution = (ScanResolution)imageSetting.ImageAdjustScanResolutionValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.ImageAdjustQualityFileSizeEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.CompressionQualityIsReadOnly | bConfigset)
                    scanToOptionService.CompressionQuality = imageSetting.ImageAdjustQualityFileSizeValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.LayoutAdjustOrigOrientationEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.OrientationIsReadOnly | bConfigset)
                    scanToOptionService.Orientation = (PageOrientation)imageSetting.LayoutAdjustOrigOrientationValue;
                bIScanToOptionService = true;
            }
            if (imageSetting.LayoutAdjustOrigSizeEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                if (scanToOptionService != null && !scanToOptionService.InputMediaSizeIsReadOnly | bConfigset)
                {
                    // When the original size value is 24, the media size comes from
                    // LayoutAdjustCustOrigSizeValue rather than from the original size value.
                    if (imageSetting.LayoutAdjustOrigSizeValue == 24)
                    {
                        // Custom X/Y dimensions are sent only when the custom size value is 2 and
                        // it is enabled. Otherwise just the media size is set.
                        if (imageSetting.LayoutAdjustCustOrigSizeValue == 2 && 
                            imageSetting.LayoutAdjustCustOrigSizeEnabled)
                        {
                            // Each dimension has its own enabled flag and its own read-only check,
                            // on top of the InputMediaSize check above.
                            if (imageSetting.LayoutAdjustCustomOrigSizeXEnabled && 
                                !scanToOptionService.CustomXInputIsReadOnly | bConfigset)
                            {
                                // A unit of 0 passes the value through unchanged. Any other unit
                                // is divided by 0.0393700787 (inches per millimetre) to get
                                // millimetres. The result is capped at 50 and then truncated by
                                // the int cast. For example, 1 in gives 25.4 and then 25; 3 in
                                // gives 76.2, capped to 50.
                                if (imageSetting.LayoutAdjustCustomOrigSizeXUom == 0)
                                    scanToOptionService.CustomXInput = (int)Math.Min(imageSetting.LayoutAdjustCustomOrigSizeXValue, 50m);
                                else
                                    scanToOptionService.CustomXInput = (int)Math.Min((imageSetting.LayoutAdjustCustomOrigSizeXValue / 
                                        Convert.ToDecimal(0.0393700787)), 50m);
                            }
                            if (imageSetting.LayoutAdjustCustomOrigSizeYEnabled && 
                                !scanToOptionService.CustomYInputIsReadOnly | bConfigset)
                            {
                                if (imageSetting.LayoutAdjustCustomOrigSizeYUom == 0)
                                    scanToOptionService.CustomYInput = (int)Math.Min(imageSetting.LayoutAdjustCustomOrigSizeYValue, 50m);
                                else
                                    scanToOptionService.CustomYInput = (int)Math.Min((imageSetting.LayoutAdjustCustomOrigSizeYValue / 
                                        Convert.ToDecimal(0.0393700787)), 50m);
                            }
                            // The media size is written after the custom X/Y, so the dimensions
                            // are already in place when the custom size takes effect.
                            scanToOptionService.InputMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustCustOrigSizeValue;
                        }
                        else
                        {
                            scanToOptionService.InputMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustCustOrigSizeValue;
                        }
                    }
                    else
                    {
                        scanToOptionService.InputMediaSize = (ScanMediaSize)imageSetting.LayoutAdjustOrigSizeValue;
                    }
                }
                bIScanToOptionService = true;
            }
            if (imageSetting.LayoutAdjustEdgeEraseEnabled)
            {
                CreateScanToOptionServiceByImageSettingInstance(imageSetting, ref scanServiceServices, 
                    ref scanToOptionService);
                // The edge-erase type and the edge values hang off InputEdgeErase. The null check
                // on the service must come first, or reading InputEdgeErase would throw.
                if (scanToOptionService != null && !scanToOptionService.InputEdgeErase.DefaultEdgeEraseTypeIsReadOnly | bConfigset)
                {
                    scanToOptionService.InputEdgeErase.DefaultEdgeEraseType = (DefaultEdgeEraseType)imageSetting.LayoutAdjustEdgeEraseValue;
                    // Type 1 applies the one "all edges" value to all four sides. Type 2 uses
                    // per-edge values, each with its own enabled flag and unit. Any other type
                    // sets only the erase type and leaves the edges untouched.
                    if (imageSetting.LayoutAdjustEdgeEraseValue == 1)
                    {
                        if (!scanToOptionService.InputEdgeErase.topIsReadOnly | bConfigset)
                        {
                            // Same conversion as the custom size: a unit of 0 is used as is,
                            // otherwise inches become millimetres. The value is capped at 50 and
                            // truncated, so 0.5 in gives 12.7 and then 12.
                            if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                                scanToOptionService.InputEdgeErase.top = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.top = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue / 
                                    Convert.ToDecimal(0.0393700787), 50m);
                        }
                        if (!scanToOptionService.InputEdgeErase.rightIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                                scanToOptionService.InputEdgeErase.right = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.right = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue / 
                                    Convert.ToDecimal(0.0393700787), 50m);
                        }
                        if (!scanToOptionService.InputEdgeErase.bottomIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                                scanToOptionService.InputEdgeErase.bottom = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.bottom = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue / 
                                    Convert.ToDecimal(0.0393700787), 50m);
                        }
                        if (!scanToOptionService.InputEdgeErase.leftIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustAllEdgesUom == 0)
                                scanToOptionService.InputEdgeErase.left = (int)Math.Min(imageSetting.LayoutAdjustAllEdgesValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.left = (int)Math.Min((imageSetting.LayoutAdjustAllEdgesValue / 
                                    Convert.ToDecimal(0.0393700787)), 50m);
                        }
                    }
                    else if (imageSetting.LayoutAdjustEdgeEraseValue == 2)
                    {
                        // Unlike type 1, an edge is written only when its own enabled flag is set,
                        // so disabled edges keep the device's current value.
                        if (imageSetting.LayoutAdjustEdgeEraseTopEnabled && 
                            !scanToOptionService.InputEdgeErase.topIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustEdgeEraseTopUom == 0)
                                scanToOptionService.InputEdgeErase.top = (int)Math.Min(imageSetting.LayoutAdjustEdgeEraseTopValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.top = (int)Math.Min((imageSetting.LayoutAdjustEdgeEraseTopValue / 
                                    Convert.ToDecimal(0.0393700787)), 50m);
                        }
                        if (imageSetting.LayoutAdjustEdgeEraseRightEnabled && 
                            !scanToOptionService.InputEdgeErase.rightIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustEdgeEraseRightUom == 0)
                                scanToOptionService.InputEdgeErase.right = (int)Math.Min(imageSetting.LayoutAdjustEdgeEraseRightValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.right = (int)Math.Min((imageSetting.LayoutAdjustEdgeEraseRightValue / 
                                    Convert.ToDecimal(0.0393700787)), 50m);
                        }
                        if (imageSetting.LayoutAdjustEdgeEraseBottomEnabled && 
                            !scanToOptionService.InputEdgeErase.bottomIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustEdgeEraseBottomUom == 0)
                                scanToOptionService.InputEdgeErase.bottom = (int)Math.Min(imageSetting.LayoutAdjustEdgeEraseBottomValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.bottom = (int)Math.Min((imageSetting.LayoutAdjustEdgeEraseBottomValue / 
                                    Convert.ToDecimal(0.0393700787)), 50m);
                        }
                        if (imageSetting.LayoutAdjustEdgeEraseLeftEnabled && 
                            !scanToOptionService.InputEdgeErase.leftIsReadOnly | bConfigset)
                        {
                            if (imageSetting.LayoutAdjustEdgeEraseLeftUom == 0)
                                scanToOptionService.InputEdgeErase.left = (int)Math.Min(imageSetting.LayoutAdjustEdgeEraseLeftValue, 50m);
                            else
                                scanToOptionService.InputEdgeErase.left = (int)Math.Min((imageSetting.LayoutAdjustEdgeEraseLeftValue / 
                                    Convert.ToDecimal(0.0393700787)), 50m);
                        }
                    }
                }
                bIScanToOptionService = true;
            }
        }

        /// <summary>
        /// Fills scanToOptionService only while it is still null, so the first call wins and later
        /// calls are no-ops. The three type checks are independent ifs, but at most one can match
        /// because they compare the same value.
        /// </summary>
        private static void CreateScanToOptionServiceByImageSettingInstance(ImageSetting imageSetting, 
            ref ScanServiceServices scanServiceServices, ref IScanToOptionService scanToOptionService)
        {
            if (imageSetting.ImageSettingType == ImageSettingType.ScanToEmail)
            {
                if (scanToOptionService == null)
                    scanToOptionService = scanServiceServices.ScanToEmailOptionService;
            }
            if (imageSetting.ImageSettingType == ImageSettingType.ScanToFax)
            {
                if (scanToOptionService == null)
                    scanToOptionService = scanServiceServices.ScanToServerFaxOptionService;
            }
            if (imageSetting.ImageSettingType == ImageSettingType.InternetFax)
            {
                if (scanToOptionService == null)
                    scanToOptionService = scanServiceServices.ScanToIFaxOptionService;
            }
        }
        /// <summary>
        /// Maps an adjustment value onto five document levels. -666 and any value the chosen range
        /// does not cover return DocumentLevel.UNKNOWN.
        /// </summary>
        private static DocumentLevel GetEnumDocumentLevelForFivePossibleValues(int valueToConvert, 
            ImageQualityAdjustmentRange imageQualityAdjustmentRange)
        {
            DocumentLevel documentLevelToReturn = DocumentLevel.UNKNOWN;
            // -666 short-circuits before the range is looked at, so it returns UNKNOWN under every
            // range.
            if (valueToConvert == -666)
            {
                return documentLevelToReturn;
            }
            else
            {
                switch (imageQualityAdjustmentRange)
                {
                    // In this range only the exact steps -2 to 2 are accepted. Anything else, such
                    // as 3, falls to default and stays UNKNOWN.
                    case ImageQualityAdjustmentRange.SelectLargeNumberOfColorOrPhoto:
                        switch (valueToConvert)
                        {
                            case -2:
                                documentLevelToReturn = DocumentLevel.Less;
                                break;
                            case -1:
                                documentLevelToReturn = DocumentLevel.SliteLess;
                                break;
                            case 0:
                                documentLevelToReturn = DocumentLevel.Normal;
                                break;
                            case 1:
                                documentLevelToReturn = DocumentLevel.SliteMore;
                                break;
                            case 2:
                                documentLevelToReturn = DocumentLevel.More;
                                break;
                            default:
                                break;
                        }
                        break;
                    // AutoSelect shares the -128..128 thresholds. Any other range value reaches
                    // default and returns UNKNOWN.
                    case ImageQualityAdjustmentRange.AutoSelect:
                    case ImageQualityAdjustmentRange.FiveStepperBetweenMinus128And128:
                        // The test order matters: the outer bands are checked before the inner
                        // ones. Below -128 is Less, -128..-1 is SliteLess, 0 is Normal, 1..128 is
                        // SliteMore, and above 128 is More. For example, -128 gives SliteLess and
                        // 129 gives More.
                        if (valueToConvert < -128)
                        {
                            documentLevelToReturn = DocumentLevel.Less;
                        }
                        else if (valueToConvert < 0)
                        {
                            documentLevelToReturn = DocumentLevel.SliteLess;
                        }
                        else if (valueToConvert == 0)
                        {
                            documentLevelToReturn = DocumentLevel.Normal;
                        }
                        else if (valueToConvert > 128)
                        {
                            documentLevelToReturn = DocumentLevel.More;
                        }
                        else if (valueToConvert > 0)
                        {
                            documentLevelToReturn = DocumentLevel.SliteMore;
                        }
                        break;
                    default:
                        break;
                }
            }
            return documentLevelToReturn;
        }
        /// <summary>
        /// Maps an adjustment value onto seven document levels. It uses the same -666 and UNKNOWN
        /// rules as the five-level version.
        /// </summary>
        private static DocumentLevel GetEnumDocumentLevelForSevenPossibleValues(int valueToConvert, 
            ImageQualityAdjustmentRange imageQualityAdjustmentRange)
        {
            DocumentLevel documentLevelToReturn = DocumentLevel.UNKNOWN;
            if (valueToConvert == -666)
            {
                return documentLevelToReturn;
            }
            else
            {
                switch (imageQualityAdjustmentRange)
                {
                    // Only the exact steps -3 to 3 are accepted here. Other values stay UNKNOWN.
                    case ImageQualityAdjustmentRange.SelectLargeNumberOfColorOrPhoto:
                        switch (valueToConvert)
                        {
                            case -3:
                                documentLevelToReturn = DocumentLevel.WayLess;
                                break;
                            case -2:
                                documentLevelToReturn = DocumentLevel.Less;
                                break;
                            case -1:
                                documentLevelToReturn = DocumentLevel.SliteLess;
                                break;
                            case 0:
                                documentLevelToReturn = DocumentLevel.Normal;
                                break;
                            case 1:
                                documentLevelToReturn = DocumentLevel.SliteMore;
                                break;
                            case 2:
                                documentLevelToReturn = DocumentLevel.More;
                                break;
                            case 3:
                                documentLevelToReturn = DocumentLevel.WayMore;
                                break;
                            default:
                                break;
                        }
                        break;
                    case ImageQualityAdjustmentRange.AutoSelect:
                    case ImageQualityAdjustmentRange.FiveStepperBetweenMinus128And128:
                        // The bands split at ±85 and ±170 and are tested from the outside in.
                        // Below -170 is WayLess, -170..-86 is Less, -85..-1 is SliteLess, 0 is
                        // Normal, 1..85 is SliteMore, 86..170 is More, and above 170 is WayMore.
                        // For example, 100 gives More and -85 gives SliteLess.
                        if (valueToConvert < -170)
                        {
                            documentLevelToReturn = DocumentLevel.WayLess;
                        }
                        else if (valueToConvert < -85)
                        {
                            documentLevelToReturn = DocumentLevel.Less;
                        }
                        else if (valueToConvert < 0)
                        {
                            documentLevelToReturn = DocumentLevel.SliteLess;
                        }
                        else if (valueToConvert == 0)
                        {
                            documentLevelToReturn = DocumentLevel.Normal;
                        }
                        else if (valueToConvert > 170)
                        {
                            documentLevelToReturn = DocumentLevel.WayMore;
                        }
                        else if (valueToConvert > 85)
                        {
                            documentLevelToReturn = DocumentLevel.More;
                        }
                        else if (valueToConvert > 0)
                        {
                            documentLevelToReturn = DocumentLevel.SliteMore;
                        }
                        break;
                    default:
                        break;
                }
            }
            return documentLevelToReturn;
        }

        /// <summary>
        /// Picks the send service for an email setting, but only while scanToSrvService is still
        /// null. Any setting type other than ScanToEmail or InternetFax leaves it null.
        /// </summary>
        private static void CreateScanToSrvServiceByEmailSettingInstance(EmailSetting emailSetting, 
            ref ScanServiceServices scanServiceServices, ref IScanToSrvService scanToSrvService)
        {
            if (emailSetting.EmailSettingType == EmailSettingType.ScanToEmail)
            {
                if (scanToSrvService == null)
                    scanToSrvService = scanServiceServices.ScanToEmailService;
            }
            else if (emailSetting.EmailSettingType == EmailSettingType.InternetFax)
            {
                // InternetFax settings take ScanToFaxService here, while the option-service
                // lookups below use ScanToIFaxOptionService.
                if (scanToSrvService == null)
                    scanToSrvService = scanServiceServices.ScanToFaxService;
            }
        }
        /// <summary>
        /// Same first-call-wins rule as the image-setting version. It only knows ScanToEmail and
        /// InternetFax, so other email setting types get no option service.
        /// </summary>
        private static void CreateScanToOptionServiceByEmailSettingInstance(EmailSetting emailSetting, 
            ref ScanServiceServices scanServiceServices, ref IScanToOptionService scanToOptionService)
        {
            if (emailSetting.EmailSettingType == EmailSettingType.ScanToEmail)
            {
                if (scanToOptionService == null)
                    scanToOptionService = scanServiceServices.ScanToEmailOptionService;
            }
            if (emailSetting.EmailSettingType == EmailSettingType.InternetFax)
            {
                if (scanToOptionService == null)
                    scanToOptionService = scanServiceServices.ScanToIFaxOptionService;
            }
        }

    }
    
}
