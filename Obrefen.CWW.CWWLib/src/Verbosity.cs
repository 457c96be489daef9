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
        Lowest = 0,
        // The other names callers give the same levels: always written, ...
        None = Lowest,
        MIN = Lowest,
        ESSENTIAL = Lowest,
        Report = Lowest,
        EventLog_AlwaysLogged_Information = Lowest,
        LOW = Low,
        WARNING = Low,
        Warning = Low,
        INFO = Medium,
        Info = Medium,
        VMEDIUM = Medium,
        HIGH = High,
        DEBUG = Highest,
        Verbose = Highest,
        Level4 = Highest,
        // ... and a trace switched off: above every configured level, so never written.
        Off = Highest + 1
    }
}
