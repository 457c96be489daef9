namespace Obrefen.Scheduler
{
    public enum Logtypes
    {
        /// <summary>
        /// Implicit values run 0 to 3 in declaration order.
        /// </summary>
        info,
        warn,
        debug,
        error
    };
}
