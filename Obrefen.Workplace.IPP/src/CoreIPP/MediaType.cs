namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Media type keywords; the strings, not the field names, are what is sent.
    /// </summary>
    public class MediaType
    {
        public const string Auto = "auto";
        public const string Stationery = "stationery";
        public const string StationeryBond = "stationery-bond";
        public const string StationeryColored = "stationery-colored";
        public const string Transparency = "transparency";
        public const string Envelope = "envelope";
        public const string EnvelopePlain = "envelope-plain";
        public const string Continuous = "continuous";
        public const string ContinuousLong = "continuous-long";
        public const string ContinuousShort = "continuous-short";
        public const string TabStock = "tab-stock";
        public const string PreCutTabs = "pre-cut-tabs";
        public const string FullCutTabs = "full-cut-tabs";
        public const string MultiPartForm = "multi-part-form";
        public const string Labels = "labels";
        /// <summary>
        /// The field name is spelled MulitLayer but its value is "multi-layer".
        /// </summary>
        public const string MulitLayer = "multi-layer";
        public const string Screen = "screen";
        public const string ScreenPaged = "screen-paged";
        public const string Photographic = "photographic";
        public const string Cardstock = "cardstock";
        public const string Other = "other";
    }
}
