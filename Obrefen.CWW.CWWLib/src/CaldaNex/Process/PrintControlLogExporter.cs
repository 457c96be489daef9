using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net;
using System.Threading;
using System.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;

namespace CaldaNex.Process
{
    public class PrintControlLogExporter
    {
        /// <summary>
        /// Sends print-control log entries in batches until a fetch returns none. Always returns
        /// false, whatever was sent, because result is never set after its initialisation.
        /// </summary>
        public bool ExportToXsm(GroupIDType groupType)
        {
            // Other platform families have nothing to export here, so they report success at once.
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDMCWW)
            {
                return true;
            }

            bool result = false;
            GlobalSettings globalSettings = GlobalSettings.getInstance();

            List<PrintControlActivityLogEntryData> printControlLogEntries = null;
            int maxRetriesForError = 10;

            while (true) //lgtm[cs/constant-condition]
            {
                // Batch size is read again on every pass, so a change made during the export
                // applies from the next batch.
                int maxJobExportSize = (new JTADataExport()).maxJobExportSize;

                try
                {
                    // Cleared first so that if the fetch throws, the empty-batch check below sees
                    // null and the loop goes round again instead of ending.
                    printControlLogEntries = null;
                    printControlLogEntries = PrintControlActivityLogManager.getInstance().GetEntriesForExport(maxJobExportSize, (int)groupType);

                    if (printControlLogEntries.Count > 0)
                    {
                        PrintControlActivityLog[] logEntries = new PrintControlActivityLog[printControlLogEntries.Count];
                        int arrayIndex = 0;
                        foreach (PrintControlActivityLogEntryData logEntry in printControlLogEntries)
                        {
                            
                            PrintControlActivityLog exportEntry = new PrintControlActivityLog();
                            Common.CloneObject(logEntry, exportEntry);
                            // The three chargeback price flags all follow ChargebackPriceSet, so
                            // prices are serialised only when one was recorded.
                            exportEntry.ChargebackPriceBlackSpecified = exportEntry.ChargebackPriceColorSpecified = exportEntry.ChargebackPriceSpecified = logEntry.ChargebackPriceSet == true;
                            // A submit time equal to the SQL minimum date counts as unset and is
                            // left out of the XML.
                            exportEntry.SubmitTimeSpecified = logEntry.SubmitTime != (DateTime)SqlDateTime.MinValue;
                            exportEntry.ColorMode = GetColorMode(logEntry.ColorMode);
                            logEntries[arrayIndex] = exportEntry;
                            ++arrayIndex;
                        }


                        PrinterControlActivityPkgType logEntriesPackage = new PrinterControlActivityPkgType();
                        logEntriesPackage.sendDate = DateTime.Now;
                        logEntriesPackage.version = "1.0";
                        logEntriesPackage.log = logEntries;

                        string messageBody = Utilities.XMLSerializerUtils.SerializeObject(logEntriesPackage);
                        bool messageStatus = CommunicationManager.Instance().SendMessage("XDMJobData", messageBody);
                        // Entries are marked only after a successful send. A failed send leaves
                        // them unmarked, so the next fetch returns them again.
                        if (messageStatus)
                        {
                            MarkAsExported(new List<PrintControlActivityLog>(logEntries));
                        }
                        else if (--maxRetriesForError == 0)
                        {
                            break;
                        }

                    }
                }
                catch (WebException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Communication Error exporting PrintControlLog as part of {0} Device export: Retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    // Network and SQL errors share one budget of 10 retries for the whole export,
                    // not 10 per batch.
                    if (--maxRetriesForError == 0) break;
                }
                catch (SqlException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("SQL Error exporting PrintControlLog as part of {0} Device export: Sleep for a second and retrying again. Exception is: {1} ", groupType, ex.ToString()));
                    Thread.Sleep(1000);
                    if (--maxRetriesForError == 0) break;
                }
                catch (InvalidOperationException ex)
                {
                    ErrorLog.getInstance().logError(string.Format("Error exporting PrintControlLog as part of {0} Device export: Aborting the operation. Exception is: {1} ", groupType, ex.ToString()));
                    break;
                }

                // Only an empty fetch ends the loop normally. A null list from a failed fetch
                // keeps it running until the retry budget is used up.
                if (printControlLogEntries != null && printControlLogEntries.Count == 0)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the enum to its numeric value. Values above 255 wrap, because the conversion is
        /// unchecked.
        /// </summary>
        private byte GetColorMode(PrintControlRuleColorData.PrintControlRuleColorMode printControlRuleColorMode)
        {
            byte result = 0;
            try
            {
                result = (byte)(int)printControlRuleColorMode;
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            return result;
        }

        private bool MarkAsExported(List<PrintControlActivityLog> entries)
        {
            bool result = false;
            try
            {
                // Entries with no ID are skipped. An ID that is not a valid Guid raises
                // FormatException, and then none of the batch is marked.
                IEnumerable<Guid> guids = from entry in entries
                                          where !string.IsNullOrEmpty(entry.PrintControlActivityLogEntryID)
                                          select new Guid(entry.PrintControlActivityLogEntryID);
                PrintControlActivityLogManager logManager = PrintControlActivityLogManager.getInstance();

                logManager.MarkEntriesAsExported(new List<Guid>(guids));
                result = true;
            }
            catch (FormatException exFormatError)
            {
                ErrorLog.getInstance().logError(exFormatError);
            }
            catch (ArgumentException exArgumentError)
            {
                ErrorLog.getInstance().logError(exArgumentError);
            }

            return result;
        }
    }
}
