namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Values used to mark how landscape pages are rotated.
    /// </summary>
    public class LandscapeOrientation
    {
        public const int CounterClockwise90Degrees = 0x4;

        public const int Clockwise90Degreees = 0x5;

        public const int ReverseLanscape = Clockwise90Degreees;
    }
}
