namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Colour keywords sent as media colour values.
    /// </summary>
    public class MediaColor
    {
        public const string White = "white";
        public const string Blue = "blue";
        public const string Red = "red";
    }
}
