using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlCe;
using System.Data.SqlServerCe;
using Obrefen.GARDETRA.XDM.Utils;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Every operation throws DMException, so this store cannot be used for persistence. Callers
    /// have to handle the exception or choose another implementation.
    /// </summary>
    class SuppliesActivationDB : BaseDB, ISuppliesActivationDB
    {

        #region ISuppliesActivationDB Members

        /// <summary>
        /// Insert supplies activation record for printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="activity"></param>
        /// <returns>Indication of success</returns>
        public void AddRow(int printerId, SuppliesActivationActivity activity)
        {
            // Throws every time, even though the summary describes an insert.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Create or update the supplies activation datastore for a printer with the specified time
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="activity"></param>
        /// <param name="timeStamp"> amount of time since 1/1/1970 for when the printer was <activity> activated</param>
        /// <returns>Indication of success</returns>
        public void AddRow(int printerId, SuppliesActivationActivity activity, DateTime timeStamp)
        {
            // The summary calls timeStamp a time since 1/1/1970, but it is a DateTime. This method
            // throws before using it.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Remove the supplies activation record for the printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns>Indication of success</returns>
        public bool DeleteRow(int printerId)
        {
            // Throws every time and never returns the documented success flag.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get all printerId's from activationData that do have the targeted activity
        /// </summary>
        /// <returns>Dictionary of printerId strings and their last attemptedTime</returns>
        public Dictionary<int, DateTime?> GetPrintersByActivity(SuppliesActivationActivity activity)
        {
            // Throws every time. No dictionary is ever built, whether empty or not.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get the last attempted time for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns>Last attempted time if it is not null, null otherwise</returns>
        public DateTime? GetLastAttempt(int printerId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get the last refresh time for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns>time if it is not null, null otherwise</returns>
        public DateTime? GetLastRefresh(int printerId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get the last activity (enumeration) for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// Return the activity, success imples that activity is not null
        /// <returns>bool to inidicate success</returns>
        public bool GetActivityForPrinter(int printerId, out SuppliesActivationActivity activity)
        {
            // The out parameter is never assigned, because the method throws first.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Check if the printer was added to this printer (DB)
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns>Bool indicate if printer is present in this DB</returns>
        public bool IsPrinterPresent(int printerId)
        {
            // Throws every time, so presence cannot be tested through this store.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Set the last attempted time for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="lastAttempt"></param>
        /// <returns>Indication of success</returns>
        public bool SetLastAttempt(int printerId, DateTime? lastAttempt)
        {
            // Throws every time. A null lastAttempt is not treated as a special case.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Set the last refresh time for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="lastRefresh"></param>
        /// <returns>Indication of success</returns>
        public bool SetLastRefresh(int printerId, DateTime? lastRefresh)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Update the last activity for a printer
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="activity"></param>
        /// <returns>Indication of success</returns>
        public bool UpdateActivity(int printerId, SuppliesActivationActivity activity)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        #endregion

        #region IConnectedSuppliesActivationDB Members

        /// <summary>
        /// Gets the number of times printer was pulsed
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="flipflopCount"></param>
        /// <returns></returns>
        public bool GetFlipFlopCount(int printerId, out int flipflopCount)
        {
            // The out parameter is never assigned, because the method throws first.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Update the last activity for a printer and removes any flipflop counts
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="activity"></param>
        /// <returns>Indication of success</returns>
        public bool UpdateActivityWithCleanup(int printerId, SuppliesActivationActivity activity)
        {
            // Throws every time, so no activity is updated and no counts are cleared.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sets the flip flop count
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="flipFlopCount"></param>
        /// <returns></returns>
        public bool SetFlipFlopCount(int printerId, int flipFlopCount)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the DateTime of the last flipflop
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public DateTime? GetLastFlipflop(int printerId)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the Flipflop Count
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public int GetFlipFlopCount(int printerId)
        {
            // This overload returns the count directly instead of through an out parameter, but it
            // also always throws.
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sets the Last Flipflop Time
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="lastFlipflop"></param>
        /// <returns></returns>
        public bool SetLastFlipflop(int printerId, DateTime? lastFlipflop)
        {
            throw new Obrefen.GARDETRA.XDM.Utils.DMException("The method or operation is not implemented.");
        }

        #endregion
    }
}
