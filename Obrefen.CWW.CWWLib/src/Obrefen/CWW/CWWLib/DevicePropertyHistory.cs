using System;
using System.Data;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    public class DevicePropertyHistory : Base
    {
        public DevicePropertyHistory(IGlobalSettings gs)
            : base(gs)
        {

        }

        /// <summary>
        /// Wraps the single result in a list so it goes through the same path as LogResults.
        /// </summary>
        public void LogResult(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData, string user, ConfigSetResult result)
        {
            List<ConfigSetResult> results = new List<ConfigSetResult>();
            results.Add(result);
            LogResults(deviceID, changeSourceType, changeSourceData, user, results);
        }

        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string changeSourceData, string user, List<ConfigSetResult> results)
        {
            Obrefen.CWW.CWWLib.DevicePropertyHistoryDB DevPropert = new DevicePropertyHistoryDB(Dsn);
            // Passes the configured maximum change count along with the results; these two shorter
            // overloads do not.
            DevPropert.LogResults(deviceID, changeSourceType, changeSourceData, user, results, GS.gs_DevicePropertyHistoryMaxChanges);
        }
        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, string resultsXML)
        {
            Obrefen.CWW.CWWLib.DevicePropertyHistoryDB DevPropert = new DevicePropertyHistoryDB(Dsn);
            DevPropert.LogResults(deviceID, changeSourceType, resultsXML);
        }

        public void LogResults(int deviceID, PrinterChangeSourceType changeSourceType, List<ConfigSetResult> results)
        {
            Obrefen.CWW.CWWLib.DevicePropertyHistoryDB DevPropert = new DevicePropertyHistoryDB(Dsn);
            DevPropert.LogResults(deviceID, changeSourceType, results);
        }


        public void LogPrinterResults(int printerID, DataRow dataRow, PrinterChangeSourceType changeSourceType, string changeSourceName)
        {
            List<ConfigSetResult> results = new List<ConfigSetResult>();

            DataTable dataTable = dataRow.Table;
            Type enumType = typeof(DeviceProperty);
            foreach (DataColumn col in dataTable.Columns)
            {
                // Needs the row to still hold its Original version, so call this before
                // AcceptChanges; after it both versions match and nothing is logged.
                object originalValue = dataRow[col, DataRowVersion.Original];
                object currentValue = dataRow[col, DataRowVersion.Current];

                if (DevicePropertyHistoryHelper.TestForChange(originalValue, currentValue))
                {
                    // Create message
                    string name = string.Format("{0}_{1}", dataTable.TableName, col.ColumnName);

                    try
                    {
                        // Builds "{TableName}_{ColumnName}" and matches it case-insensitively to a
                        // DeviceProperty member; columns with no matching member throw
                        // ArgumentException and are skipped, so only mapped columns get history.
                        DeviceProperty devicePropertyEnum = (DeviceProperty)Enum.Parse(enumType, name, true);
                        results.Add(DevicePropertyHistoryHelper.CreateSuccessResult(devicePropertyEnum, originalValue, currentValue));
                    }
                    catch (ArgumentException)
                    {

                    }
                }
            }

            // No history entry is written when no mapped column changed.
            if (results.Count > 0)
            {
                // Uses a new instance built from the same settings, recording the current remote
                // web user as the author.
                DevicePropertyHistory ph = new DevicePropertyHistory(GS);
                ph.LogResults(printerID, changeSourceType, changeSourceName, Common.GetRemoteWebUser(), results);
            }
        }

        /// <summary>
        /// maxEntries is passed straight to the data layer, which applies the limit.
        /// </summary>
        public DataTable GetByPrinterID(int deviceID, int maxEntries)
        {
            Obrefen.CWW.CWWLib.DevicePropertyHistoryDB DevPropert = new DevicePropertyHistoryDB(Dsn);
            return DevPropert.GetByPrinterID(deviceID, maxEntries);
        }
    }
}
