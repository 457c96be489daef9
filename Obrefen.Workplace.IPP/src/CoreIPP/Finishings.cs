/*
 * Integer finishing codes; each lowercase alias equals its PascalCase counterpart, so either
 * spelling gives the same value, while trim and bale exist only in lowercase.
 */
namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class Finishings
    {
        public const int None = 3;
        public const int Staple = 4;
        public const int Punch = 5;
        public const int Cover = 6;
        public const int Bind = 7;
        public const int SaddleStitch = 8;
        public const int EdgeStitch = 9;
        // Keyword-style names (RFC 8011 5.2.6).
        public const int none = None;
        public const int staple = Staple;
        public const int saddle_stitch = SaddleStitch;
        public const int trim = 11;
        public const int bale = 12;
    }
}
