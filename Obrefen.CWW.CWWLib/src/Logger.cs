namespace Obrefen.CWW.CWWLib
{
    #region "Enumerations ..."

    /// <summary>
    /// Selects which of the four logs a message is written to.
    /// </summary>
    public enum LogNameType
    {
        General,
        Application,
        Scheduler,
        Discovery
    }
    /// <summary>
    /// Message severity; values take default underlying integers from 0 upward.
    /// </summary>
    public enum Logtypes
    {
        info,
        warn,
        debug,
        error,
    }
    #endregion "Enumerations"
}
