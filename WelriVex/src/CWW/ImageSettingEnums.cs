using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
    /// <summary>
    /// The list values of the scan image setting controls (ImageSettingCtrl, ImageSettingsCtrl):
    /// each drop-down item's value is the member's number, stored with the image setting. Where the
    /// core has a level enum for the same setting (LightenDarkenLevels, SaturationLevels,
    /// SharpenSoftenLevels, SidesImages, ScanBackgroundSuppression, ScanOriginalOrientation,
    /// HowOriginalProduced) the numbers are taken from it; the others are numbered in the order the
    /// controls list them (names from the web pages; numbers not among the files).
    /// </summary>
    public enum ScanSettingOriginalType { AUTOMATIC, PHOTO_TEXT, TEXT, PHOTO, HALF_TONE, NEWSPAPER, MAP }

    public enum ScanSettingOutputColor { AUTO, COLOR, BLACK_WHITE, GRAYSCALE }

    public enum ScanSettingScanPresets { PHOTO2, SIMPLE_SCAN, FOR_HIGH_QUALITY, ARCHIVAL_RECORD, OCR, CUSTOM }

    public enum ScanSettingSidesImaged
    {
        ONE_SIDED = (int)SidesImages.OneSided, TWO_SIDED = (int)SidesImages.TwoSided, TWO_SIDED_ROTATE_SIDE = (int)SidesImages.SecondSideRotation
    }

    public enum ScanProducedFrom
    {
        PRINTED = (int)HowOriginalProduced.PRINTED_ORIGINAL, PHOTOCOPIED = (int)HowOriginalProduced.PHOTOCOPIED_ORIGINAL,
        PHOTOGRAPH = (int)HowOriginalProduced.PHOTOGRAPH, INKJET = (int)HowOriginalProduced.INKJET_ORIGINAL,
        SOLID_INK = (int)HowOriginalProduced.SOLID_INK_ORIGINAL
    }

    public enum ImageAdjustLightenDarken
    {
        LIGHTEN_31 = (int)LightenDarkenLevels.Lighten3, LIGHTEN_21 = (int)LightenDarkenLevels.Lighten2, LIGHTEN_11 = (int)LightenDarkenLevels.Lighten1,
        NORMAL = (int)LightenDarkenLevels.Normal,
        DARKEN_1 = (int)LightenDarkenLevels.Darken1, DARKEN_2 = (int)LightenDarkenLevels.Darken2, DARKEN_3 = (int)LightenDarkenLevels.Darken3
    }

    public enum ImageAdjustSaturation
    {
        PASTEL_2 = (int)SaturationLevels.Pastel2, PASTEL_1 = (int)SaturationLevels.Pastel1, NORMAL = (int)SaturationLevels.Normal,
        VIVID_1 = (int)SaturationLevels.Vivid1, VIVID_2 = (int)SaturationLevels.Vivid2
    }

    public enum ImageAdjustSharpenSoften
    {
        SOFTEN_2 = (int)SharpenSoftenLevels.Soften2, SOFTEN_1 = (int)SharpenSoftenLevels.Soften1, NORMAL = (int)SharpenSoftenLevels.Normal,
        SHARPEN_1 = (int)SharpenSoftenLevels.Sharpen1, SHARPEN_2 = (int)SharpenSoftenLevels.Sharpen2
    }

    public enum ImageAdjustContrast { AUTO, LESS_2, LESS_1, NORMAL, MORE_1, MORE_2 }

    public enum ImageAdjustBackgroundSuppress { AUTO = (int)ScanBackgroundSuppression.Auto, NONE = (int)ScanBackgroundSuppression.None }

    public enum ImageAdjustScanResolution { DPI_72, DPI_100, DPI_150, DPI_200x100, DPI_200, DPI_300, DPI_400, DPI_600 }

    public enum ImageAdjustQualityFileSize { NORMAL_SMALL, MEDIUM_FILE_SIZE, HIGHEST_COMPRESSION, LARGEST_FILE_SIZE }

    public enum ImageAdjustFilingFormat { PDF1, PDFA, XPS, TIFF3, JPEG }

    public enum ImageAdjustFilingPageOption { MULTIPAGE, FILEPERPAGE }

    public enum ImageAdjustFilingRotationMethod { USEDEVICE, USETIFFORIENTATION }

    public enum ImageAdjustFilingSearchable { IMAGEONLY, SEARCHABLE }

    public enum LayoutAdjustBlankPageManagement { INCLUDE, REMOVE }

    public enum LayoutAdjustEdgeErase { ALL_EDGES, SCAN_TO_EDGE, EDGE_ERASE }

    public enum LayoutAdjustOrigOrientation
    {
        UPRIGHT_IMAGES = (int)ScanOriginalOrientation.Upwright, SIDEWAYS_IMAGES = (int)ScanOriginalOrientation.Sideways,
        PORTRAIT_ORIGINALS = 3, LANDSCAPE_ORIGINALS = 4
    }

    public enum ScanDefaultsLightenDarkenType
    {
        Lighten_31 = (int)LightenDarkenLevels.Lighten3, Lighten_21 = (int)LightenDarkenLevels.Lighten2, Lighten_11 = (int)LightenDarkenLevels.Lighten1,
        Normal = (int)LightenDarkenLevels.Normal,
        Darken_11 = (int)LightenDarkenLevels.Darken1, Darken_21 = (int)LightenDarkenLevels.Darken2, Darken_31 = (int)LightenDarkenLevels.Darken3
    }

    public enum ScanDefaultsSharpnessType
    {
        Soften_21 = (int)SharpenSoftenLevels.Soften2, Soften_11 = (int)SharpenSoftenLevels.Soften1, Normal = (int)SharpenSoftenLevels.Normal,
        Sharpen_11 = (int)SharpenSoftenLevels.Sharpen1, Sharpen_2 = (int)SharpenSoftenLevels.Sharpen2
    }

    public enum ScanDefaultsSaturationType
    {
        Pastel_21 = (int)SaturationLevels.Pastel2, Pastel_11 = (int)SaturationLevels.Pastel1, Normal = (int)SaturationLevels.Normal,
        Vivid_1 = (int)SaturationLevels.Vivid1, Vivid_2 = (int)SaturationLevels.Vivid2
    }

    public enum ScanDefaultsContrastType { Auto, Less_2, Less_1, Normal, More_1, More_2 }

    public enum ScanDefaultsQualityType { MediumFileSize, HighestCompression, LargestFileSize }

    public enum ScanDefaultsBgImageSuppressionValueType
    {
        Auto_Suppression = (int)ScanBackgroundSuppression.Auto, No_Suppression = (int)ScanBackgroundSuppression.None
    }
}
