using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;

namespace CaldaNex.Process
{
    using PrinterStatusHistoryEntry = PrinterStatusHistory.PrinterStatusHistoryEntry;
   
    /// <summary>
    /// Sends printer status history in batches and marks the sent entries as exported.
    /// </summary>
    public class PrinterStatusHistoryExporter
    {
        public bool ExportToXsm(GroupIDType groupType)
        {
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDMCWW)
            {
                return true;
            }
            
            bool result = false;
            GlobalSettings globalSettings = GlobalSettings.getInstance();
            int maxJobExportSize = (new JTADataExport()).maxJobExportSize;
            List<PrinterStatusHistoryEntry> printerStatusEntries = null;
            // This instance is reused for every fetch. Marking uses a separate instance.
            PrinterStatusHistory printerStatusHistory = new PrinterStatusHistory(globalSettings);
            int maxRetriesForError= 10;

            while (true) //lgtm[cs/constant-condition]
            {
                try
                {
                    // Reset so that a failed fetch leaves null, which keeps the loop going rather
                    // than ending it.
                    printerStatusEntries = null;
                    // Get entries to export
                    printerStatusEntries = printerStatusHistory.GetEntriesForExport(maxJobExportSize, (groupType == GroupIDType.InScope));

                    if (printerStatusEntries.Count > 0)
                    {
                        PrinterStatusHistoryPackage statusPackage = new PrinterStatusHistoryPackage();
                        statusPackage.sendDate = DateTime.Now;
                        statusPackage.version = "1.0";
                        PrinterStatusHistoryType[] statuses = new PrinterStatusHistoryType[printerStatusEntries.Count];
                        for (int i = 0; i < printerStatusEntries.Count; i++)
                            statuses[i] = printerStatusEntries[i].PrinterStatus;
                        statusPackage.statuses = statuses;
                        string messageBody = Utilities.XMLSerializerUtils.SerializeObject(statusPackage);
                        bool messageStatus = CommunicationManager.Instance().SendMessage("XDMDeviceStatus", messageBody);
                        // Entries are marked only on a successful send, so a failed batch is
                        // fetched and sent again next time.
                        if (messageStatus)
                        {
                            MarkEntriesAsExported(printerStatusEntries);
                        }
                        else
                        {
                            ErrorLog.getInstance().logError(string.Format("Sending Printer Status History failed as part of {0} Device export: Sleep for a second and retrying again.", groupType.ToString()));
                            Thread.Sleep(1000);
                            if (--maxRetriesForError == 0) break;
                        }
                    }

                    // Set after any pass that throws nothing, including the final empty fetch. So
                    // true means the export finished, not that data was sent.
                    result = true;
                }
                catch (WebException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Communication Error exporting Printer Status History as part of {0} Device export: Retrying again. Exception is: {1} ", groupType.ToString(), ex.ToString()));
                    // Failed sends, WebException and SqlException share one budget of 10 retries.
                    if (--maxRetriesForError == 0) break;
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("SQL Error exporting Printer Status History as part of {0} Device export: Sleep for a second and retrying again. Exception is: {1} ", groupType.ToString(), ex.ToString()));
                    Thread.Sleep(1000);
                    if (--maxRetriesForError == 0) break;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Error exporting Printer Status History as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType.ToString(), ex.ToString()));
                    break;
                }

                // An empty fetch ends the loop normally. Null after an exception does not.
                if (printerStatusEntries != null && printerStatusEntries.Count == 0)
                {
                    break;
                }
            }

            return result;
        }

        private bool MarkEntriesAsExported(List<PrinterStatusHistoryEntry> entries)
        {
            try
            {
                IEnumerable<int> IDs = from entry in entries
                                        select entry.ID;
                PrinterStatusHistory printerStatusHistory = new PrinterStatusHistory();
              
                printerStatusHistory.MarkEntriesAsExported(new List<int>(IDs));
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
