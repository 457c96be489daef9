using System;
using System.Net;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Globalization;
using Microsoft.Win32;
using EnterpriseServices = System.EnterpriseServices;

namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// Every public method runs inside a COM+ transaction at read-committed isolation, so database
    /// work done here commits or rolls back with the caller's transaction.
    /// </summary>
    [EnterpriseServices.Transaction(EnterpriseServices.TransactionOption.Required, Isolation = EnterpriseServices.TransactionIsolationLevel.ReadCommitted)]
    public class Import : Base
    {
        /// <summary>
        /// These three names must stay the same in PerfmonInstall and PerfmonUninstall and in any
        /// code that updates the counters, because Windows finds a category and its counters by
        /// name.
        /// </summary>
        public static readonly string PerformanceCategory = "Obrefen CentreWareWeb";
        public static readonly string PerformanceCounterDevTot = "Devices/Total";
        public static readonly string PerformanceCounterDevSec = "Devices/Second";

        private string sPerfCat = PerformanceCategory;
        private string sPerfSec = PerformanceCounterDevSec;
        private string sPerfTot = PerformanceCounterDevTot;

        Obrefen.CWW.Discovery.DiscoveryDataDisc discoveryDataService = new Obrefen.CWW.Discovery.DiscoveryDataDisc();

        /// <summary>
        /// Needed for COM+ component
        /// </summary>
        [Obsolete("Don't use Import(); use Import( GlobalSettings GS ) instead")]
        public Import()
        {
            logSource = MimeZo.Services.API.Client.Constants.LogSource.COMPONENT;
        }

        /// <summary>
        /// This is the constructor to use. The parameterless one exists only so COM+ can create the
        /// component.
        /// </summary>
        public Import(IGlobalSettings GS) : base(GS)
        {
            logSource = MimeZo.Services.API.Client.Constants.LogSource.COMPONENT;
        }

        /// <summary>The lines of an import file; null when the file is not there.</summary>
        public System.Collections.Specialized.StringCollection ReadFile(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
                return null;
            System.Collections.Specialized.StringCollection lines = new System.Collections.Specialized.StringCollection();
            lines.AddRange(System.IO.File.ReadAllLines(fileName));
            return lines;
        }

        /// <summary>
        /// Registers the counter category with both counters in one call. A category cannot get new
        /// counters later, so adding one means deleting the category and creating it again.
        /// Failures are logged and not thrown, so the caller cannot tell whether the category
        /// exists.
        /// </summary>
        public void PerfmonInstall()
        {
            try
            {
                CounterCreationDataCollection CCDC = new CounterCreationDataCollection();
                // NumberOfItems64 holds a running total, while RateOfCountsPerSecond32 shows the
                // change per second between two samples.
                CCDC.Add(new CounterCreationData(sPerfTot, "Total Devices Processed", PerformanceCounterType.NumberOfItems64));
                CCDC.Add(new CounterCreationData(sPerfSec, "Devices Processed a Second", PerformanceCounterType.RateOfCountsPerSecond32));
                PerformanceCounterCategory.Create(sPerfCat, "Obrefen CentreWareWeb Counters", CCDC);
            }
            catch (InvalidEnumArgumentException ieaex)
            {
                Logger.logError("Cannot Register Perfmon Categories: " + ieaex.Message);
            }
            catch (ArgumentNullException anex)
            {
                Logger.logError("Cannot Register Perfmon Categories: " + anex.Message);
            }
            catch (InvalidOperationException ioex)
            {
                Logger.logError("Cannot Register Perfmon Categories: " + ioex.Message);
            }
            catch (UnauthorizedAccessException uaex)
            {
                Logger.logError("Cannot Register Perfmon Categories: " + uaex.Message);
            }
        }

        /// <summary>
        /// Deleting the category takes both counters with it. Failures, such as a category that was
        /// never installed, are logged and not thrown.
        /// </summary>
        public void PerfmonUninstall()
        {
            try
            {
                PerformanceCounterCategory.Delete(sPerfCat);
            }
            catch (ArgumentNullException anex)
            {
                Logger.logError("Cannot UnRegister Perfmon Categories: " + anex.Message);
            }
            catch (ArgumentException aex)
            {
                Logger.logError("Cannot UnRegister Perfmon Categories: " + aex.Message);
            }
            catch (InvalidOperationException ioex)
            {
                Logger.logError("Cannot UnRegister Perfmon Categories: " + ioex.Message);
            }
            catch (UnauthorizedAccessException uaex)
            {
                Logger.logError("Cannot UnRegister Perfmon Categories: " + uaex.Message);
            }
        }

        /// <summary>
        /// Entry point for a scheduled run. It performs every import operation with a new
        /// communication system.
        /// </summary>
        public void wakeUp()
        {
            CommunicationSystem comm = new CommunicationSystem();
            PerformOperations(ImportOperations.All, comm);
        }

        /// <summary>
        /// The order matters. DBA setup needs the device list that the device import returns, so it
        /// can only run after that import.
        /// </summary>
        private void PerformOperations(ImportOperations importOperations, CommunicationSystem comm)
        {
            VerboseLogger.logVerboseInfo("****************************************************************************************************", logSource);
            VerboseLogger.logVerboseInfo("Import -> PerformOperations - Started ", logSource);
            List<ImportDeviceInfo> importedDevices = null;

            if ((importOperations & ImportOperations.Devices) > 0)
            {
                // SetupDBA is removed from the flags passed to ImportDevices because this method
                // does DBA setup itself, after the import, for the returned devices.
                importedDevices = ImportDevices(ImportOperations.All & ~ImportOperations.SetupDBA, comm);
            }
            if ((importOperations & ImportOperations.Computers) > 0)
            {
                ImportComputers();
            }
            if ((importOperations & ImportOperations.SetupDBA) > 0)
            {
                // DBA setup runs only when the device import ran in this same call and returned at
                // least one device. Asking for SetupDBA alone does nothing.
                if (AppCapabilities.NeedJBAFunctionality && GS.gs_ImportOneDeviceDBASetupEnabled && importedDevices != null && importedDevices.Count != 0)
                {
                    ImportDevicesDba(importedDevices, comm);
                }
            }

            VerboseLogger.logVerboseInfo("Import -> PerformOperations - Completed ", logSource);
        }
               
        /// <summary>
        /// Runs DBA setup for each device that has an IP address. Devices without one are logged
        /// and skipped. The "completed" count is the size of the input list, skipped devices
        /// included.
        /// </summary>
        public void ImportDevicesDba(List<ImportDeviceInfo> importedDevices, CommunicationSystem comm)
        {
            if (importedDevices == null || importedDevices.Count == 0)
            {
                Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device DBA Import started, no devices to import."), Verbosity.EventLog_AlwaysLogged_Information);
                VerboseLogger.logVerboseInfo("Import -> ImportDevicesDba - Device DBA Import started, no devices to import.", logSource);
                return;
            }
            
            Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device DBA Import starting, importing {0} devices...", importedDevices.Count), Verbosity.EventLog_AlwaysLogged_Information);
            VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Import -> ImportDevicesDba - Device DBA Import starting, importing {0} devices...", importedDevices.Count), logSource);

            Device devCls = new Device(this.GS);

            // Actually do the import for the devices..
            foreach (ImportDeviceInfo info in importedDevices)
            {
                if (string.IsNullOrEmpty(info.IPAddress))
                {
                    Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device DBA Import with printerID {0} aborted because IP address is null.", info.PrinterID), Verbosity.EventLog_AlwaysLogged_Information);
                    VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Import -> ImportDevicesDba - Device DBA Import with printerID {0} aborted because IP address is null.", info.PrinterID), logSource);
                    continue;
                }

                devCls.ImportOneDeviceDBASetup(info, comm);
            }

            Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device DBA Import completed, imported {0} devices.", importedDevices.Count), Verbosity.EventLog_AlwaysLogged_Information);
            VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Import -> ImportDevicesDba - Device DBA Import completed, imported {0} devices.", importedDevices.Count), logSource);
        }

        /// <summary>
        /// This method handles a de-serialized request
        /// to import Server Printers. 
        /// </summary>
        /// <returns></returns>
        public ArrayList ImportDevices(CommunicationSystem comm)
        {
            // Runs every operation, SetupDBA included, and returns only the printer IDs. For a
            // device reached only by the trap/DNS path, or found under no address, the ID is 0.
            List<ImportDeviceInfo> importedDevices = ImportDevices(ImportOperations.All, comm);
            if (importedDevices != null || importedDevices.Count > 0)
            {
                return new ArrayList(importedDevices.Select(d => d.PrinterID).ToArray());
            }
            else
            {
                return new ArrayList();
            }
        }

        /// <summary>
        /// Imports all printers that haven't been imported yet.
        /// </summary>
        public List<ImportDeviceInfo> ImportDevices(ImportOperations importOperationsToPerform, CommunicationSystem comm)
        {
            List<ImportDeviceInfo> importedDevices = new List<ImportDeviceInfo>();
            List<int> addedNewDevicePrintedIds = new List<int>();

            int newPrinterID = 0;

            Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData> dData = discoveryDataService.GetNotImportedPrinters();
                        
            if(null == dData || dData.Count == 0)
            {
                VerboseLogger.logVerboseInfo("Import -> ImportDevices - No devices to import. ", logSource);
                Logger.logInfo("Device Import started, no devices to import.", Verbosity.EventLog_AlwaysLogged_Information);
                return importedDevices;
            }
            VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Import -> ImportDevices - importing {0} devices.", dData.Count), logSource);
            Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device Import starting, importing {0} devices...", dData.Count), Verbosity.EventLog_AlwaysLogged_Information);

            DiscoDB discoDBConnection = new DiscoDB(GS.DiscoDsn);
            Device devCls = new Device(GS);
            DeviceDB DevDB = new DeviceDB(GS.Dsn);
            DateTime deviceMaxDiscoveryDateCWW = DevDB.getMaxDiscoveryDate();


            PrinterType deviceType;
            ArrayList PrintersToRegisterTraps = new ArrayList();
            bool y;
            XrxDiscoveryConst.E_SNMPImportReason importReason;

            bool isTriStateTypeChanged = false;
            bool isQueuesFunctionalityRequired = false;

            if (dData != null)
            {
                foreach (Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData data in dData)
                {
                    y = false;
                    // ImportReason is a bit mask. TRAP and DNS mean update a known printer, NEW
                    // means add one, and 0 means nothing to do.
                    importReason = (XrxDiscoveryConst.E_SNMPImportReason)data.ImportReason;
                    string discoveredIpAddress = data.IpAddressDecimal;
                    string discoveredNetwork = data.IPXNetwork;
                    string discoveredipxAddress = data.IPXAddress;

                    int discoveredPrinterID = 0;

                    // An IP address takes priority over an IPX network/address pair. A row with
                    // neither keeps ID 0 and is treated as a new device.
                    if (!string.IsNullOrEmpty(discoveredIpAddress))
                    {
                        // Check if this printer is already in the CWW Database. 
                        // Ignore the ip address that came back in the DNS field.
                        discoveredPrinterID = DevDB.getPrinterIDByIPAddress(discoveredIpAddress);
                        VerboseLogger.logVerboseInfo("Import -> ImportDevices - completed getPrinterIDByIPAddress for Printer - " + discoveredIpAddress, logSource);
                    }
                    else if (!string.IsNullOrEmpty(discoveredipxAddress) && !string.IsNullOrEmpty(discoveredNetwork)) 
                    {
                        discoveredPrinterID = DevDB.getPrinterIDByIPXAddress(discoveredNetwork, discoveredipxAddress);
                        VerboseLogger.logVerboseInfo("Import -> ImportDevices - completed getPrinterIDByIPXAddress for ipxAddress - " + discoveredipxAddress, logSource);
                    }

                    // A printer's MAC address that differs from the discovered one sets a flag for
                    // the rest of the batch. From then on every device this loop adds goes to the
                    // export and config-set list.
                    if (discoveredPrinterID > 0)
                    {
                        RecordUpdater printerRecordUpdater = new RecordUpdater(discoveredPrinterID, "printer", Dsn, "p_printerID");
                        DataRow drPrinter = printerRecordUpdater.Row;
                        if (drPrinter["p_macAddress"] is System.String && ((String)drPrinter["p_macAddress"]) != data.MACAddress)
                        {
                            isTriStateTypeChanged = true;
                        }
                    }
                    else
                    {
                        // y marks a device not found in the database, so it is added even if its
                        // import reason lacks the NEW bit. importOneDevice overwrites y through
                        // its out parameter.
                        y = true;
                    }

                    // Update the Existing Device SNMP capability details on the Printer table.
                    if ((importReason & (XrxDiscoveryConst.E_SNMPImportReason.TRAP | XrxDiscoveryConst.E_SNMPImportReason.DNS)) > 0 && (importReason & XrxDiscoveryConst.E_SNMPImportReason.NEW) == 0)
                    {
                        if (0 < discoveredPrinterID)
                        {
                            RecordUpdater printerRecordUpdater = new RecordUpdater(discoveredPrinterID, "printer", Dsn, "p_printerID");
                            DataRow drPrinter = printerRecordUpdater.Row;
                            // This update the Trap capability fields on the existing device and Register Trap depend on the criteria.
                            if ((importReason & XrxDiscoveryConst.E_SNMPImportReason.TRAP) > 0)
                            {
                                TriStateType currTrapsCapable = (TriStateType)data.TrapsCapable;
                                TrapsEnabled currTrapsInstalled = (TrapsEnabled)data.TrapsInstalled;

                                // The old capability is read before it is overwritten, because the
                                // decision to register traps depends on the value stored before
                                // this import.
                                int printerrecordTraps = (int)drPrinter["p_trapsCapable"];

                                drPrinter["p_trapsCapable"] = (int)currTrapsCapable;
                                drPrinter["p_trapsInstalled"] = (int)currTrapsInstalled;

                                //Updating the Trap details of the printer
                                //Register the traps for the printers installed
                                //The Default is to turn on traps
                                if (printerrecordTraps != (int)TriStateType.No)
                                {
                                    // A null manufacturer becomes -1 before the auto-enable check.
                                    if (devCls.checkAutoTrapEnable(currTrapsCapable, currTrapsInstalled, data.Manufacturer ?? -1))
                                    {
                                        PrintersToRegisterTraps.Add(discoveredPrinterID);
                                    }
                                }
                            }

                            if ((importReason & XrxDiscoveryConst.E_SNMPImportReason.DNS) > 0)
                            {
                                drPrinter["p_dnsName"] = data.DNSName;
                                drPrinter["p_webEnabled"] = data.WebEnabled;
                            }

                            // Update the Printer table with the new details.
                            printerRecordUpdater.Update("p_printerID");

                            VerboseLogger.logVerboseInfo("Import -> ImportDevices - Completed Printer record update for Trap/DNS update", logSource);
                            // Mark this printer as imported in the discovery data so we can skip it next time.
                            discoDBConnection.markDeviceImported(data.PrimKey);

                            VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Import -> ImportDevices - Marked the device as imported in the discovery database for Primkey - {0} ", data == null ? 0 : data.PrimKey), logSource);

                        }
                    }

                    // Any added device means queue mapping must run once after the loop.
                    if ((importReason & XrxDiscoveryConst.E_SNMPImportReason.NEW) > 0 || y)
                    {
                        isQueuesFunctionalityRequired = true;
                        switch ((DiscPrinterType)data.DeviceType)
                        {
                            case DiscPrinterType.Supported:
                                deviceType = PrinterType.Network;
                                break;
                            case DiscPrinterType.Unsupported:
                                deviceType = PrinterType.Unsupported;
                                break;
                            default:
                                deviceType = PrinterType.Unknown;
                                break;
                        }

                        // Add a new printer to the database.
                        newPrinterID = devCls.importOneDevice(PrinterChangeSourceType.DISCOVERY, null, data, PrintersToRegisterTraps,
                            deviceType, importOperationsToPerform, out y, comm);
                        VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Device -> ImportDevices - Completed importOneDevice for Printer ID - {0} ", discoveredPrinterID), logSource);
                    }

                    // newPrinterID is not reset for each row. A later row that adds nothing can
                    // still add the previous row's ID again, so the list may hold duplicates.
                    if ((y || isTriStateTypeChanged) && newPrinterID > 0)
                        addedNewDevicePrintedIds.Add(newPrinterID);


                    // A row with no reason bits would never match any path, so it is marked
                    // imported here to stop it coming back on every run.
                    if (importReason == (XrxDiscoveryConst.E_SNMPImportReason)0)
                    {
                        //Strange mode, mark it as imported..
                        discoDBConnection.markDeviceImported(data.PrimKey);
                        VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Device -> ImportDevices - Completed markDeviceImported for device with no import reason for Prim Key - {0} ", data == null ? 0 : data.PrimKey), logSource);
                    }

                    // discoveredPrinterID is 0 for newly added devices. The ID assigned by
                    // importOneDevice is not recorded here.
                    importedDevices.Add(new ImportDeviceInfo(discoveredPrinterID, data.IpAddressDecimal, data.JBAConfigured, data.SysObjectID));
                }
            }

            #region Traps
            if (AppCapabilities.NeedTrapsFunctionality)
            {
                if (PrintersToRegisterTraps.Count > 0)
                    devCls.registerTraps(PrintersToRegisterTraps, true, false);
            }
            #endregion

            #region Queues
            if (AppCapabilities.NeedQueuesFunctionality)
            {
                if (isQueuesFunctionalityRequired)
                {
                    Queue queCls = new Queue(this.GS);
                    string sFunc = "\n" + "Import.cs: " + "ImportDevices(): " + "mapQueuesToPrinters(): ";
                    Int32 attempt;
                    bool mapped = false;
                    var discType = XrxDiscoveryConst.E_DiscoveryType.JOBACCOUNTING;

                    attempt = 1;
                    // mapQueuesToPrinters is retried up to 10 times on the exceptions listed
                    // below. Any other exception ends the import. After 10 failures an error is
                    // logged but the import carries on.
                    while (attempt <= 10 && !mapped)
                    {
                        try
                        {
                            queCls.mapQueuesToPrinters(true, -1, discType);
                            mapped = true;
                        }
                        catch (IndexOutOfRangeException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            // There seem to be thread Synchronization issue in in the the Queue-function mapQueuesToPrinters, so we have a repeat.
                            attempt++;
                        }
                        catch (ArgumentException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (NotSupportedException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (System.Reflection.TargetInvocationException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (MethodAccessException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (MemberAccessException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (System.Runtime.InteropServices.COMException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                        catch (TypeLoadException ex)
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + ex.ToString());
                            attempt++;
                        }
                    }

                    if (mapped)
                    {
                        // attempt counts the tries, so a value of 1 means success on the first try. A
                        // later success is logged as a warning to show that retries happened.
                        if (1 == attempt)
                        {
                            if (base.Verbose)
                                base.Logger.logInfo(sFunc + "succeeded on try #" + attempt.ToString());
                        }
                        else
                        {
                            if (base.Verbose)
                                base.Logger.logWarning(sFunc + "succeeded on try #" + attempt.ToString());
                        }
                    }
                    else
                    {
                        base.Logger.logError(sFunc + "failed");
                    }
                }
            }
            #endregion

            #region AssetManagerPush
            
            if (addedNewDevicePrintedIds.Count > 0)
            {
                if (AppCapabilities.PlatformFamily != FamilyType.NA)
                {
                    // Bit 0x0010 of the traffic switches, push enabled, and the Pro edition are
                    // all needed before new printers are exported.
                    if ((GS.gs_trafficSwitches & 0x0010) > 0 && GS.gs_assetMgrPushEnabled && GS.CWWPro)
                    {
                        SchedUpdateAssetManager.ExportPrinters(new ArrayList(addedNewDevicePrintedIds));
                        VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Device -> ImportDevices - Completed ExportPrinters for Printer ID's ", addedNewDevicePrintedIds), logSource);
                    }
                }                                
            }
            #endregion

            #region ConfigSetWizard
            if (addedNewDevicePrintedIds.Count > 0)
            {
                if (AppCapabilities.PlatformFamily == FamilyType.XDMCWW)
                {
                    if (GS.gs_ImportRunConfigSetOnNewDevicesEnabled)
                    {
                        foreach (int printerId in addedNewDevicePrintedIds)
                        {
                            // A printerInTask result of -1 or below means the printer belongs to
                            // no config-set task. Otherwise an ApplyPending/DISCOVER status row is
                            // queued for that task.
                            int TaskId = DevDB.printerInTask(printerId);
                            if (TaskId > -1)
                            {
                                Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTask objConfigsetTask = new CWWLib.ConfigurationSet.Task.ConfigSetTask(TaskId, comm);
                               
                                ConfigSetTasksStatusDB TasksStatusDB = new ConfigSetTasksStatusDB(Dsn);
                                TasksStatusDB.Insert(TaskId, printerId, ((int)ConfigSetStatus.ApplyPending), ((int)ConfigSetAction.DISCOVER));

                                VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Device -> ImportDevices - Completed taskStatusDB Insert for Printer - {0} & Task ID - {1} ", printerId, TaskId), logSource);
                            }
                        }
                    }
                }
            }

            // ConfigSetApply is started if this run added devices or if ApplyPending rows are left
            // from earlier runs. This way pending work runs even when nothing new was imported.
            if (AppCapabilities.PlatformFamily == FamilyType.XDMCWW)
            {
                ConfigSetTasksStatusDB taskStatusDB = new ConfigSetTasksStatusDB(Dsn);
                int taskPendingCount = taskStatusDB.GetPrinterStatusCount(((int)ConfigSetStatus.ApplyPending));

                if (addedNewDevicePrintedIds.Count > 0 || taskPendingCount > 0)
                {
                    Obrefen.Scheduler.BradaVia schedCls = getScheduler();

                    schedCls.RunEventOnceWithoutSchedule("ConfigSetApply");

                    VerboseLogger.logVerboseInfo("Device -> ImportDevices - Completed Config Set Apply for new devices", logSource);
                }
            }
            #endregion

            Logger.logInfo(String.Format(CultureInfo.InvariantCulture, "Device Import completed, imported {0} devices.", importedDevices.Count), Verbosity.EventLog_AlwaysLogged_Information);
            VerboseLogger.logVerboseInfo(String.Format(CultureInfo.InvariantCulture, "Device -> ImportDevices - Completed Device Import for {0}, devices", importedDevices == null ? 0 : importedDevices.Count), logSource);
            return importedDevices;
        }

        /// <summary>
        /// Imports all computers that haven't been imported yet.
        /// </summary>
        private void ImportComputers()
        {
            VerboseLogger.logVerboseInfo("Import -> ImportComputers - Started ", logSource);

            // Without a discovery object no computers can be imported, so the import stops after
            // logging.
            Obrefen.CWW.Discovery.IDiscovery objDisc = Common.getDiscovery();
            string sFunc = "\n" + "Import.cs: " + "ImportComputers():";

            if (null == objDisc)
            {
                Logger.logError(sFunc + " objDisc was null.");
                return;
            }

            IDataReader dReader;
            DiscoDB discoDBConnection = new DiscoDB(GS.DiscoDsn);
            dReader = discoDBConnection.getLatestComputers();

            if (null == dReader)
            {
                Logger.logError(sFunc + " dReader was null.");
            }
            else
            {
                Computers compCls = new Computers(GS);
                Hashtable ht = new Hashtable();
                int devType;
                while (dReader.Read())
                {
                    // Import this computer and count it by device type.
                    devType = compCls.importOneComputer("Import", dReader, ref objDisc);

                    // ht counts imported computers by the device type each import returns, for the
                    // statistics line.
                    if (ht.Contains(devType))
                    {
                        ht[devType] = (Int32)ht[devType] + 1;
                    }
                    else
                    {
                        ht.Add(devType, 1);
                    }
                }
                dReader.Close();

                // Let's log off some stats.
                string sStats = " Computer Import Statistics:";
                foreach (object k in ht.Keys)
                {
                    sStats = sStats + "key=" + k.ToString() + " value=" + ht[k].ToString() + ", ";
                }

                // Log off stats.
                if (ht.Count > 0)
                {
                    // Removes the trailing ", " left by the last entry. This is done only when
                    // there was at least one entry, because otherwise the string would lose real
                    // characters.
                    sStats = sStats.Remove(sStats.Length - 2, 2);
                    if (GS.Verbose)
                        Logger.logInfo(sFunc + sStats);
                }

                VerboseLogger.logVerboseInfo("Import -> ImportComputers - Completed ", logSource);
            }
            return;
        }
    }
}
