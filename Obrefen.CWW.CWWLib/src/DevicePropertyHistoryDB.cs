using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;
using System.Collections.Generic;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Device Serial Number Service
    /// </summary>
    public class DevicePropertyHistoryDB : BaseDB, IDevicePropertyHistoryDB
    {
        /// <summary>
        /// Built once in the constructor; every method forwards to it without a null check.
        /// </summary>
        private IDevicePropertyHistoryDB devDB = null;

        /// <summary>
        /// constructor - used to instantiate the class using the database connection string (encrypted)
        /// </summary>
        /// <param name="Dsn">database connection string encrypted</param>
        public DevicePropertyHistoryDB(string Dsn) : base(Dsn)
        {
            // Picks the SQL Server or SQL Server Compact implementation behind the interface; if
            // the result does not implement IDevicePropertyHistoryDB, the "as" cast leaves null.
            devDB = CreateDatabaseObject(typeof(Sql.DevicePropertyHistoryDB), typeof(SqlCe.DevicePropertyHistoryDB), null) as IDevicePropertyHistoryDB;
        }

        /// <summary>
        /// retrieve the configuration device properties, which have been updated.
        /// </summary>
        /// <param name="deviceID">device id</param>
        /// <param name="changeSourceType">General ChagneSourceType defined at PrinterChangeSourceType</param>
        /// <param name="changeSourceData">Specific change source description, for instance, the user name of the configset change, from "Manual Update" </param>
        /// <param name="user">user which apply the configset</param>
        /// <param name="results">results from the configuration processng</param>
        /// <param name="maxEntries">maximum number of entries saved in database</param>
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData, string user, List<ConfigSetResult> results, int maxEntries)
        {
            // maxEntries is passed through unchanged, so any limit on stored history is applied by
            // the back end.
            devDB.LogResults(deviceID, changeSourceType, changeSourceData, user, results, maxEntries);
        }

        /// <summary>
        /// save the configuration device properties into a database.
        /// </summary>
        /// <param name="deviceID">device id</param>
        /// <param name="changeSourceType">General ChagneSourceType defined at PrinterChangeSourceType</param>
        /// <param name="resultsXML">XML string of the configuration device properties update, which will be saved into database after serialization</param>
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string resultsXML)
        {
            devDB.LogResults(deviceID, changeSourceType, resultsXML);
        }

        /// <summary>
        /// get the configuration device properties update data for a given device id.
        /// </summary>
        /// <param name="deviceID">device id</param>
        /// <param name="maxEntries">maximum number of entries shown per device</param>
        /// <returns></returns>
        public DataTable GetByPrinterID(int deviceID, int maxEntries)
        {
            return devDB.GetByPrinterID(deviceID, maxEntries);
        }

        /// <summary>
        /// This can be called by the callers which has no access to XDM configuration for CWW
        /// </summary>
        /// <param name="deviceID">device id</param>
        /// <param name="changeSourceType">General ChagneSourceType defined at PrinterChangeSourceType</param>
        /// <param name="results">results from the configuration processng</param>
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, List<ConfigSetResult> results)
        {
            // This overload takes no change source data or user, for callers that do not have
            // them.
            devDB.LogResults(deviceID, changeSourceType, results);
        }

    } // class DevicePropertyHistoryDB
} // namespace Obrefen.CWW.CWWLib
