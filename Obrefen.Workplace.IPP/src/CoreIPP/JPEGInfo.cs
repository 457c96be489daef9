namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Limits for accepted JPEG images; the properties default to 0 until set.
    /// </summary>
    public class JPEGInfo
    {
        public int MaxFileSize { get; set; }

        public int MaxHorizontalDimension { get; set; }

        public int MaxVerticalDimension { get; set; }
    }
}
