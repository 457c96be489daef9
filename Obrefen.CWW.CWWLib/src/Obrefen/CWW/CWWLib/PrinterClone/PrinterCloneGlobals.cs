namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Shared static counters. Plain ints with no locking, so updates from thread-pool threads can
    /// be lost.
    /// </summary>
    public static class PrinterCloneGlobals
    {
        // the number of devices that answered calls
        internal static int DevicesAnswered = 0;

        // the number of devices that were contacted
        internal static int DevicesAttempted = 0;
    }
}
