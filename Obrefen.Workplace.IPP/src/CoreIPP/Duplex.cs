/*
 * Keyword strings for the sides setting; JobHistoryItem.Sides accepts exactly these three.
 */
namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class Duplex
    {
        public const string OneSided = "one-sided";
        public const string TwoSided = "two-sided-long-edge";
        public const string TwoSidedTumble = "two-sided-short-edge";
    }
}
