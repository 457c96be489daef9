using System;
using System.Collections.Generic;
using System.Data;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Property history store whose every method throws, so change logging on this backend ends in
    /// an exception.
    /// </summary>
    internal class DevicePropertyHistoryDB : BaseDB, IDevicePropertyHistoryDB
    {
        public DevicePropertyHistoryDB(string dsn)
            : base(dsn)
        {
        }

        /// <summary>
        /// maxEntries is meant to cap history rows, but no cap applies here because the call throws
        /// first.
        /// </summary>
        public void LogResults(int deviceID, PrinterChangeSourceType changeType, string changeSourceData, string user, List<ConfigSetResult> results, int maxEntries)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetByPrinterID(int deviceID, int maxEntries)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The three LogResults overloads all throw, whichever form of result data is passed.
        /// </summary>
        public void LogResults(int deviceID, PrinterChangeSourceType changeType, string resultsXML)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, List<ConfigSetResult> results)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
