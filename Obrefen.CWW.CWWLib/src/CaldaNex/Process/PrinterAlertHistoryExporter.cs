using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.History;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;

namespace CaldaNex.Process
{
    using PrinterAlertHistory = HistoryManager.PrinterAlertHistory;

    /// <summary>
    /// Sends printer alert history in batches and marks the sent entries as exported.
    /// </summary>
    public class PrinterAlertHistoryExporter
    {
        public bool ExportToXsm(GroupIDType groupType)
        {
            bool result = false;
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDMCWW)
            {
                return true;
            }
            GlobalSettings globalSettings = GlobalSettings.getInstance();
            int maxJobExportSize = (new JTADataExport()).maxJobExportSize;
            HistoryManager historyManager = new HistoryManager();
            int maxRetriesForError = 10;

            List<PrinterAlertHistory> printerAlertEntries;
            while (true) //lgtm[cs/constant-condition]
            {
                // Cleared each pass so that a fetch that throws leaves null, and the loop does not
                // take that as the end of the data.
                printerAlertEntries = null;
                // Get entries to export

                try
                {
                    // The second argument is true only for the InScope group.
                    printerAlertEntries = historyManager.GetPrinterAlertHistoryEntriesForExport(maxJobExportSize, (groupType == GroupIDType.InScope));
                    if (printerAlertEntries.Count > 0)
                    {
                        PrinterAlertHistoryPackage historyPackage = new PrinterAlertHistoryPackage();
                        historyPackage.sendDate = DateTime.Now;
                        historyPackage.version = "1.0";
                        AlertHistoryType[] alerts = new AlertHistoryType[printerAlertEntries.Count];
                        for (int i = 0; i < printerAlertEntries.Count; i++)
                            alerts[i] = printerAlertEntries[i].AlertHistory;
                        historyPackage.alerts = alerts;
                        string messageBody = Utilities.XMLSerializerUtils.SerializeObject(historyPackage);
                        bool messageStatus = CommunicationManager.Instance().SendMessage("XDMDeviceStatus", messageBody);
                        bool entriesMarked = false;
                        if (messageStatus)
                        {
                            // Marking happens only after a successful send. Unmarked entries come
                            // back in a later run.
                            entriesMarked = MarkEntriesAsExported(printerAlertEntries);
                        }
                        // True once any non-empty batch was built, even if its send returned
                        // false.
                        result = true;
                        if (!entriesMarked)
                        {
                            break;
                        }
                    }
                }
                catch (WebException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Communication Error exporting Printer Alert History as part of {0} Device export: Retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    // Network and SQL errors draw from one shared budget of 10 retries.
                    if (--maxRetriesForError == 0) break;
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("SQL Error exporting Printer Alert History as part of {0} Device export: Sleep for a second and retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    Thread.Sleep(1000);
                    if (--maxRetriesForError == 0) break;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Error exporting Printer Alert History as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
                    break;
                }

                // Only an empty fetch ends the loop normally.
                if (printerAlertEntries != null && printerAlertEntries.Count == 0)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false if the store rejects the ID list. The entries then stay unexported and are
        /// sent again on a later run.
        /// </summary>
        private bool MarkEntriesAsExported(List<PrinterAlertHistory> entries)
        {
            try
            {
                IEnumerable<int> IDs = from entry in entries
                                        select entry.ID;
                HistoryManager historyManager = new HistoryManager();
                historyManager.MarkPrinterAlertHistoryEntriesAsExported(new List<int>(IDs));
                return true;
            }
            catch (ArgumentException exArgumentError)
            {
                ErrorLog.getInstance().logError(exArgumentError);
            }

            return false;
        }
    }
}
