namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Declared from highest to lowest, but the numeric values rise with verbosity.
    /// </summary>
    public enum Verbosity
    {
        Highest = 4,
        High = 3,
        Medium = 2,
        Low = 1,
        Lowest = 0
    }
}
