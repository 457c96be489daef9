using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.Discovery.Firmware;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class Polling : FirmwareUpgradeBase
    {
        private SchedStatus m_schedStatus = null;
        private PollingDataAccess m_pda = null;

        //reference the enum
        private MimeZo.Services.API.Client.Constants.LogSource logSource = MimeZo.Services.API.Client.Constants.LogSource.CWWLIBFWUpgradeMASSbot;

        public Polling()
        {
            m_schedStatus = new SchedStatus(GS);
            m_pda = new PollingDataAccess();
        }

        public void singleStatusPoll(PrinterUpgradeCollection collection)
        {
            VerboseLogger.logVerboseInfo(String.Format("Polling -> singleStatusPoll - Started performSingleStatusPoll"), logSource);

            // Both counters start at zero so the globals are still assigned if polling fails
            // partway.
            int devicesAttempted = 0;
            int devicesAnswered = 0;
            string printerIdList = "";
            foreach (PrinterUpgrade printer in collection)
            {
                string sPrinterId = printer.PrinterId.ToString();
                printerIdList += sPrinterId + ",";
            }

            // An empty collection leaves the list empty; both global counters are reset to zero so
            // a caller never reads figures left over from an earlier poll.
            if (printerIdList.Length == 0)
            {
                FirmwareUpgradeGlobals.DevicesAnswered = 0;
                FirmwareUpgradeGlobals.DevicesAttempted = 0;
                return;
            }
            // Removes the trailing comma left by the loop, e.g. "12,15," becomes "12,15".
            printerIdList = printerIdList.TrimEnd(new Char[] { ',' });

            // The using block disposes the reader even when collectStatusEx throws, so every catch
            // below only logs and falls through to publish the counters.
            using (IDataReader printers = m_pda.getPrintersByPrinterIDList(printerIdList))
            {
                try
                {
                    VerboseLogger.logVerboseInfo(String.Format("Polling -> singleStatusPoll - Starting collectStatusEx for the Printers - {0}", printerIdList), logSource);
                    // The reader is passed straight into collectStatusEx, which consumes it; on
                    // any of the caught exceptions below the counters keep whatever values
                    // collectStatusEx had written, or zero if it threw before assigning them.
                    m_schedStatus.collectStatusEx(printers, 2L, -1, -1, out devicesAttempted, out devicesAnswered); // use new interface
                    VerboseLogger.logVerboseInfo(String.Format("Polling -> singleStatusPoll - Completed collectStatusEx"), logSource);
                }
                catch (System.ObjectDisposedException ode)
                {
                    //the reader was closed in some weird error situation, log and keep going
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ode.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.InvalidOperationException ioe)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ioe.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.InvalidCastException ice)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ice.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (SqlException sqle)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + sqle.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.Configuration.ConfigurationErrorsException cee)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + cee.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.Threading.ThreadStateException tse)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + tse.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.OutOfMemoryException ome)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ome.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.IO.IOException ioe)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ioe.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.FormatException fe)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + fe.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.OverflowException oe)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + oe.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.ArgumentOutOfRangeException aore)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + aore.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.ArgumentNullException ane)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ane.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.ArgumentException ae)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + ae.ToString() + "\nStack=\n" + trace.ToString());
                }
                catch (System.NotSupportedException nse)
                {
                    //same reasoning as above
                    System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logError("Firmware upgrade ex=" + nse.ToString() + "\nStack=\n" + trace.ToString());
                }
            }

            // Always runs after the using block, so the globals reflect this poll whether or not
            // an exception was logged.
            FirmwareUpgradeGlobals.DevicesAnswered = devicesAnswered;
            FirmwareUpgradeGlobals.DevicesAttempted = devicesAttempted;
        }

        /// <summary>
        /// Refreshes patch levels for every printer, then records either the original or the final
        /// firmware on each upgrade row depending on version.
        /// </summary>
        public void PollFirmwareVersion(PrinterUpgradeCollection collection, FirmwareUpgradeEnums.FirmwareToSave version)
        {
            // An empty collection returns before any database or device work and records nothing.
            if (collection.Count == 0)
                return;
            Device m_device = new Device(GS);
            var list = collection.Select(i => new PrinterMonitorCollection.printerUpdateFWPatchCollection()
            {
                PrinterID = i.PrinterId,
                FirmwarePatchEnabled = i.FirmwarePatchEnabled
            }).ToList();

            VerboseLogger.logVerboseInfo(String.Format("Polling -> PollFirmwareVersion - Starting UpdateFirmwareVersion for {0} Printers", list.Count), logSource);
            UpdateFirmwareVersion(list);

            VerboseLogger.logVerboseInfo(String.Format("Polling -> PollFirmwareVersion - Completed UpdateFirmwareVersion for {0} Printers", list.Count), logSource);
            // set the corresponding firmware level for the printer
            foreach (PrinterUpgrade printer in collection)
            {
                if (version == FirmwareUpgradeEnums.FirmwareToSave.OriginalFirmware)
                {
                    printer.SetOriginalFirmware();
                }
                else if (version == FirmwareUpgradeEnums.FirmwareToSave.SetFirmwareForRetry)
                {
                    if (printer.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning)
                    {
                        printer.SetOriginalFirmware();
                    }
                }
                else
                {
                    printer.SetFinalFirmware();
                }
            }
        }
    
        /// <summary>
        /// Monitoring variant: every printer gets the same patch flag, and device status is set
        /// after the patch levels are refreshed.
        /// </summary>
        public void PollFirmwareVersion(PrinterMonitorCollection collection, string targetComplianceVersion, bool autoUpgrade,
            FirmwareUpgradeEnums.FirmwarePolicyMatchType matchType, bool enableFirmwarePatch, string firmwarePatchVersion)
        {
            Device m_device = new Device(GS);
            var list = collection.Select(i => new PrinterMonitorCollection.printerUpdateFWPatchCollection()
            {
                PrinterID = i.PrinterId,
                FirmwarePatchEnabled = enableFirmwarePatch
            }).ToList();
            UpdateFirmwareVersion(list);
            // set the corresponding firmware level for the printer
            foreach (PrinterMonitor printer in collection)
            {
                printer.SetDeviceStatus(targetComplianceVersion, autoUpgrade, matchType, enableFirmwarePatch, firmwarePatchVersion);
            }
        }

        /// <summary>
        /// Returns true for an empty list; otherwise the result reflects only the last printer read
        /// from the database, not all of them.
        /// </summary>
        public bool UpdateFirmwareVersion(List<PrinterMonitorCollection.printerUpdateFWPatchCollection> printerList)
        {
            bool PatchEnabled = false;
            if (printerList.Count == 0)
                return true;

            StringBuilder PrinterIDList = new StringBuilder();
            foreach (var item in printerList)
            {
                PrinterIDList.AppendFormat("{0},", item.PrinterID);
            }
            // Drops the trailing comma; safe because the empty list already returned.
            PrinterIDList = PrinterIDList.Remove(PrinterIDList.Length - 1, 1);
            DeviceDB printersDB = new DeviceDB(GS.Dsn);

            using (IDataReader printers = printersDB.getPrintersByPrinterIDList(PrinterIDList.ToString()))
            {
                while (printers.Read())
                {
                    string ipAddress = getDBString(printers, "p_ipAddress");
                    int printerID = getDBInt32(printers, "p_printerID");
                    // FirstOrDefault yields false when no matching entry exists, so an unmatched
                    // printer is treated as patch-disabled.
                    bool printerPatchEnabled = printerList.Where(i => i.PrinterID == printerID).Select(i => i.FirmwarePatchEnabled).FirstOrDefault();
                    try
                    {
                        // Rows with no IP address are skipped and leave the result unchanged.
                        if (ipAddress != null && ipAddress.Length > 0)
                        {
                            // SWPROD-24887: Do not update if patch Enabled flag is false
                            // Get the firmware version from the printer
                            FirmwareUpdate firmwareUpdate = new FirmwareUpdate(ipAddress);
                            // Update the firmware patch version into the database directly from discovery
                            PatchEnabled = firmwareUpdate.RefreshFirmwarePatchLevel(printerPatchEnabled);
                            if (PatchEnabled) // SWPROD-23543: Do not update the patch version if disabled
                                m_pda.UpdatePrinterFirmwarePatchVersionFromDiscoveryData(ipAddress);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Because the condition includes !(ex is SqlException) and ex is
                        // SystemException, the throw branch is never reached: every exception is
                        // logged as info and the loop moves on to the next printer.
                        if (ex is InvalidOperationException || ex is ArgumentOutOfRangeException || ex is ArgumentException ||
                            !(ex is SqlException) || ex is SystemException)
                        {
                            ErrorLog.getInstance().logInfo(ex.Message);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            return PatchEnabled;
        }

    }
}
