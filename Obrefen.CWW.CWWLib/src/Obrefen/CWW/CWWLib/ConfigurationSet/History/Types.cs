using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.History
{
    /// <summary>
    /// Reads alert and status history through the database layer, using a new connection object
    /// built from the global DSN on each call.
    /// </summary>
    public class HistoryManager
    {
        /// <summary>
        /// Get history of printer's device alerts based on date range
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="langObj">Language Dictionary</param>
        /// <param name="langID">Language ID</param>
        /// <returns>List of history</returns>
        public static System.Collections.Generic.List<AlertHistory> GetAlertHistory(int printerID, System.DateTime startDate, System.DateTime endDate, Obrefen.CWW.CWWLib.LanguageDictionary langObj, string langID)
        {
            System.DateTime nullDate = new DateTime();

            System.Collections.Generic.List<AlertHistory> alerts = new System.Collections.Generic.List<AlertHistory>();
            // A start date equal to default(DateTime) is treated as "no range", and an empty list
            // is returned without touching the database. The end date is not checked in the same
            // way.
            if (startDate != nullDate)
            {
                Obrefen.CWW.CWWLib.HistoricalAlertsDB hist = new Obrefen.CWW.CWWLib.HistoricalAlertsDB(Obrefen.CWW.CWWLib.GlobalSettings.getInstance().Dsn);
                // The reader is disposed by the using block even if a column read throws, so a bad
                // row ends the whole call instead of returning a partial list.
                using (System.Data.IDataReader rdr = hist.getPrinterAlertHistoryRangeByPrinterID(printerID, startDate, endDate))
                {
                    while (rdr.Read())
                    {
                        AlertHistory alert = new AlertHistory();

                        // The severity level is read once and only used to pick the icon. The
                        // alert entry itself does not keep the number.
                        int severityLevel = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_severityLevel");

                        alert.Icon = Obrefen.CWW.CWWLib.Common.GetSeverityLevelIcon(severityLevel);
                        // The training level stored with the alert is turned into a localized
                        // skill string for the given language.
                        alert.SkillLevel = Obrefen.CWW.CWWLib.errorCode.getTrainingString(Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_trainingLevel"), langObj, langID);
                        alert.Description = Obrefen.CWW.CWWLib.Common.getDBString(rdr, "pah_description");
                        alert.PollDate = Obrefen.CWW.CWWLib.Common.getDBDateTime(rdr, "pah_alertDate");

                        alerts.Add(alert);
                    }
                }
            }

            return alerts;
        }

        /// <summary>
        /// Pairs the database row ID with the exported alert payload, so callers can later pass the
        /// IDs to MarkPrinterAlertHistoryEntriesAsExported.
        /// </summary>
        public struct PrinterAlertHistory
        {
            public int ID;
            public Obrefen.GALDELOR.RemoteDeviceManagement.AlertHistoryType AlertHistory;
        }

        public System.Collections.Generic.List<PrinterAlertHistory> GetPrinterAlertHistoryEntriesForExport(int howMany, bool managedDevices)
        {
            System.Collections.Generic.List<PrinterAlertHistory> alerts = new System.Collections.Generic.List<PrinterAlertHistory>();
            Obrefen.CWW.CWWLib.HistoricalAlertsDB hist = new Obrefen.CWW.CWWLib.HistoricalAlertsDB(Obrefen.CWW.CWWLib.GlobalSettings.getInstance().Dsn);

            // howMany and managedDevices are passed straight to the query. The number of rows
            // returned depends on that query, not on this loop.
            using (System.Data.IDataReader rdr = hist.GetEntriesForExport(howMany, managedDevices))
            {
                while (rdr.Read())
                {
                    PrinterAlertHistory alert = new PrinterAlertHistory();
                    alert.ID = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_alertHistoryID");

                    alert.AlertHistory = new Obrefen.GALDELOR.RemoteDeviceManagement.AlertHistoryType();
                    // The printer unique ID is read with GetGuid rather than a Common helper, so a
                    // NULL in p_uniqueID throws here.
                    alert.AlertHistory.printerUUID = rdr.GetGuid(rdr.GetOrdinal("p_uniqueID")).ToString();
                    alert.AlertHistory.time = Obrefen.CWW.CWWLib.Common.getDBInt64(rdr, "pah_Time");
                    alert.AlertHistory.index = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_index");
                    alert.AlertHistory.severityLevel = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_severityLevel");
                    // The code field is filled from the pah_code column.
                    alert.AlertHistory.code = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_code");
                    alert.AlertHistory.subUnit = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_subUnit");
                    alert.AlertHistory.subUnitIndex = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_subUnitIndex");
                    alert.AlertHistory.trainingLevel = Obrefen.CWW.CWWLib.Common.getDBInt32(rdr, "pah_trainingLevel");
                    alert.AlertHistory.description = Obrefen.CWW.CWWLib.Common.getDBString(rdr, "pah_description");
                    alert.AlertHistory.alertDate = Obrefen.CWW.CWWLib.Common.getDBDateTime(rdr, "pah_alertDate");
                    alert.AlertHistory.pollDate = Obrefen.CWW.CWWLib.Common.getDBDateTime(rdr, "pah_pollDate");

                    alerts.Add(alert);
                }
            }

            return alerts;
        }

        /// <summary>
        /// Marks entries by their pah_alertHistoryID values, as collected in
        /// PrinterAlertHistory.ID.
        /// </summary>
        public void MarkPrinterAlertHistoryEntriesAsExported(System.Collections.Generic.List<int> entryIDs)
        {
            Obrefen.CWW.CWWLib.HistoricalAlertsDB hist = new Obrefen.CWW.CWWLib.HistoricalAlertsDB(Obrefen.CWW.CWWLib.GlobalSettings.getInstance().Dsn);
            hist.MarkEntriesAsExported(entryIDs);
        }

        /// <summary>
        /// Gets history of printer's status entries based on date range
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="langObj">Language Dictionary</param>
        /// <param name="langID">Language ID</param>
        /// <returns>List of history</returns>
        public static System.Collections.Generic.List<StatusHistory> GetStatusHistory(int printerID, System.DateTime startDate, System.DateTime endDate, Obrefen.CWW.CWWLib.LanguageDictionary langObj, string langID)
        {
            System.DateTime nullDate = new DateTime();

            System.Collections.Generic.List<StatusHistory> statii = new System.Collections.Generic.List<StatusHistory>();

            // Same rule as the alert history: a default start date gives an empty list.
            if (startDate != nullDate)
            {
                Obrefen.CWW.CWWLib.PrinterStatusHistoryDB hist = new Obrefen.CWW.CWWLib.PrinterStatusHistoryDB(Obrefen.CWW.CWWLib.GlobalSettings.getInstance().Dsn);
                // A single Device instance is reused to resolve the icon and status of every row.
                Obrefen.CWW.CWWLib.Device dev = new Obrefen.CWW.CWWLib.Device((Obrefen.CWW.CWWLib.IGlobalSettings)Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                // icon and status are declared outside the loop and passed by ref. Each row
                // overwrites them, so any value the call leaves unchanged carries over from the
                // previous row.
                int icon = 0;
                string status = "";
                using (System.Data.IDataReader rdr = hist.getPageStatusHistoryByRangeAndPrinterID(printerID, startDate, endDate))
                {
                    while (rdr.Read())
                    {
                        StatusHistory stat = new StatusHistory();

                        // The status ID is stored as a 64-bit value and cast to
                        // PrinterStatusIDType. The same value drives the icon, the description and
                        // the extended warnings.
                        Obrefen.CWW.CWWLib.PrinterStatusIDType statID = (Obrefen.CWW.CWWLib.PrinterStatusIDType)Obrefen.CWW.CWWLib.Common.getDBInt64(rdr, "psh_statusID");
                        // pollDate is read here, but the entry's PollDate is read from the same
                        // column again below.
                        System.DateTime pollDate = Obrefen.CWW.CWWLib.Common.getDBDateTime(rdr, "psh_pollDate");
                        Obrefen.CWW.CWWLib.ExtendedStatusMasks extStatusMasks = new Obrefen.CWW.CWWLib.ExtendedStatusMasks();
                        // Only the supplies mask is filled in. The other masks in
                        // ExtendedStatusMasks keep their default values when the warnings are
                        // generated.
                        extStatusMasks.SuppliesMask = (Obrefen.CWW.CWWLib.ExtendedSuppliesStatus)Obrefen.CWW.CWWLib.Common.getDBInt64(rdr, "psh_suppliesStatusID");

                        // Every row is resolved as a network printer, whatever kind of device the
                        // printer ID refers to.
                        dev.getIconAndStatusStringID(Obrefen.CWW.CWWLib.PrinterType.Network, statID, ref icon, ref status);
                        stat.PollDate = Obrefen.CWW.CWWLib.Common.getDBDateTime(rdr, "psh_pollDate");
                        // Icon receives the status string produced by getIconAndStatusStringID.
                        // The numeric icon value is not stored.
                        stat.Icon = status;
                        stat.Description = Obrefen.CWW.CWWLib.errorCode.genStatus(Obrefen.CWW.CWWLib.PrinterType.Network, statID, langObj, langID, Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                        stat.ExtendedWarnings = Obrefen.CWW.CWWLib.errorCode.genExtendedWarnings(Obrefen.CWW.CWWLib.PrinterType.Network, statID, extStatusMasks, langObj, langID, Obrefen.CWW.CWWLib.GlobalSettings.getInstance());

                        statii.Add(stat);
                    }
                }
            }

            return statii;
        }
    }

    public class StatusHistory
    {
        /// <summary>
        /// Gets or sets the icon describing the device status
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets a device status description summary
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a list of supplies status descriptions
        /// </summary>
        public string ExtendedWarnings { get; set; }

        /// <summary>
        /// Gets or sets the dae and time that this status value was observed
        /// </summary>
        public DateTime PollDate { get; set; }
    }
}
