using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Supplies activation state per printer, with timestamps for the last attempt, refresh and
    /// flip-flop, plus a flip-flop counter.
    /// </summary>
    internal interface ISuppliesActivationDB
    {
        /// <summary>
        /// The overload without a timeStamp leaves the time to the implementation.
        /// </summary>
        void AddRow(int printerId, SuppliesActivationActivity activity);

        void AddRow(int printerId, SuppliesActivationActivity activity, DateTime timeStamp);

        bool DeleteRow(int printerId);

        /// <summary>
        /// The value is nullable because a printer may have no recorded time.
        /// </summary>
        Dictionary<int, DateTime?> GetPrintersByActivity(SuppliesActivationActivity activity);

        DateTime? GetLastAttempt(int printerId);

        DateTime? GetLastRefresh(int printerId);

        DateTime? GetLastFlipflop(int printerId);

        /// <summary>
        /// The return value tells whether a row exists; activity only holds a meaningful value when
        /// it returns true.
        /// </summary>
        bool GetActivityForPrinter(int printerId, out SuppliesActivationActivity activity);

        int GetFlipFlopCount(int printerId);

        bool IsPrinterPresent(int printerId);

        /// <summary>
        /// Passing null is allowed by the signature and clears the stored time.
        /// </summary>
        bool SetLastAttempt(int printerId, DateTime? lastAttempt);

        bool SetLastRefresh(int printerId, DateTime? lastRefresh);

        bool SetLastFlipflop(int printerId, DateTime? lastFlipflop);

        bool UpdateActivity(int printerId, SuppliesActivationActivity activity);

        bool UpdateActivityWithCleanup(int printerId, SuppliesActivationActivity activity);

        bool SetFlipFlopCount(int printerId, int flipFlopCount);
    }
}
