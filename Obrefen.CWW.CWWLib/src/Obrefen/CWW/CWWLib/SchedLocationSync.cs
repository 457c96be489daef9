using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Configuration;
using System.Data.Common;
using System.Net;
using System.Web.Services.Protocols;
using System.EnterpriseServices;

using Obrefen.DotNetLib.Print;

using CaldaNex.ConstantsLib;

namespace Obrefen.CWW.CWWLib
{
    [Transaction(TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
    public class SchedLocationSync : SchedulerEvent
    {
        private QueueDB objQueueDB = null;
        private PrintQueue objPQ = null; 

        public SchedLocationSync(IGlobalSettings GS) : this()
        {
            this.GS = GS;
        }

        public SchedLocationSync() : base(false)
        {
            WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
        }

        /// <LastUpdated>November 4, 2002</LastUpdated>
        /// <summary>
        /// WakeUpEventHandler is called by BradaVia when the event 
        /// is triggered.  Set up for another synchronization here.
        /// </summary>
        private void WakeUpEventHandler(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = devicesAnswered = 0;
            success = false;
            objQueueDB = new QueueDB(GS.Dsn);
            objPQ = new PrintQueue(); 

            // Set the local variable LangID so it matches the global value.
            // keep it in sync with the translateLocation method.
            LangID = GS.gs_locSyncLang;

            LocSyncError result = syncNow(out devicesAttempted, out devicesAnswered);
            success = (result != LocSyncError.COULD_NOT_SYNCHRONIZE) && (result != LocSyncError.DEFAULT_ERROR);
        }

        /// <summary>
        /// Confirm web service settings saved to the dB
        /// </summary>
        private bool haveSettingsForWebService()
        {
            if(!CWWPro || !GS.gs_assetMgrPushEnabled || !GS.gs_assetMgrWebService)
                return false;

            return true;
        }

        /// <summary>
        /// StartSyncTask() starts a new pull-style Location Sync 
        /// AccountNumberSync task to run as soon as Scheduler running
        /// and not in use.
        /// THIS METHOD IS FOR XAM ONLY.
        /// </summary>
        public AMTaskStatus StartSyncTask()
        {
            lock(typeof(SchedLocationSync))
            {
                Obrefen.Scheduler.BradaVia scheduler = CWWLib.Common.getScheduler(GS);
                if( scheduler.IsEventRunning("LSync") ) // Check if scheduler is busy
                    return AMTaskStatus.Busy; // Scheduler busy

                if( haveSettingsForWebService() )
                {
                    scheduler.RunEventOnceWithoutSchedule("LSync");
                    return AMTaskStatus.Started;
                }
                else
                {
                    // No web service configured or parameters haven't been entered
                    return AMTaskStatus.XAMNoComm;
                }
            }
        }

        /// <summary>
        /// syncNow syncs asset info (account number and location)
        /// clients command (using location and account number passed and updating the dB).
        /// </summary>
        public LocSyncError syncNow(out int devicesAttempted, out int devicesAnswered)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            LocSyncError result = LocSyncError.NO_ERROR;
            DateTime LocalStartTime = System.DateTime.Now;

            // Start all by getting the settings
            LocationSyncSourceType locSyncSource = (LocationSyncSourceType)GS.gs_locSyncSource;
            bool getCPC = GS.gs_GetCostPerClick;
            // The chargeback-price setting forces the pull branch even when the location source is
            // not AssetManager, so a Printer source with prices enabled never reaches the
            // printer-to-queue branch below.
            bool getChargebackPrices = getCPC;
            bool pullXANLoc = (locSyncSource == LocationSyncSourceType.AssetManager) || getChargebackPrices;
            int locSyncDest = GS.gs_locSyncDest;
            bool xanOnly = GS.gs_locSyncXANOnly;
            bool locationXANOnly = GS.gs_locSyncLoctnOnly;
            // Asset-number-only mode applies only when the location-only flag is off; with both
            // flags set, locations are still written.
            bool locSyncXANOnly = xanOnly && !(locationXANOnly);

            if(pullXANLoc)
            {
                // Web Service to AM Client
                if(GS.gs_xsmHighSecurity)
                {
                    // Check again. It could have changed.
                    return LocSyncError.AM_DISABLED;
                }

                #region Client-initiated IP sync

                    DataSynchronizationWithXsmClass cmd = new DataSynchronizationWithXsmClass();
                    cmd.id = System.Guid.NewGuid().ToString();
                    cmd.version="1.0";
                    // The command is queued and marked Taken before any work, so every exit below
                    // must move it to Processed or Failed; an exception type not caught here
                    // leaves it Taken.
                    CaldaNex.Process.CommandInterpreterDB.AddCommandToQueue(cmd, ActionLogConstants.ActionSource.Scheduler, "Obrefen.CWW.CWWLib.DataSynchronizationWithXsmClass", "");
                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Taken);

                try
                {
                    CaldaNex.Process.XDMLocationSync xdmLocSync = new CaldaNex.Process.XDMLocationSync();
                    xdmLocSync.BuildLocationSynEnabledDeviceList();

                    if(xdmLocSync.DeviceList == null || xdmLocSync.DeviceList.Count == 0)
                    {
                        // Nothing To Report
                        this.UpdateStatistics(LocalStartTime, (int) locSyncSource, locSyncDest, LocSyncError.NO_PRINTERS);
                        devicesAttempted = 0;
                        devicesAnswered = 0;
                    }
                    else
                    {
                        int nAnswered = 0;
                        //If GetChargebackPricing, sync prices with info from XDM
                        if(GS.gs_assetMgrPushEnabled && GS.CWWPro)
                        {
                            if(getCPC)
                            {
                                SyncChargebackPrices(xdmLocSync.DeviceList);
                            }

                            // only update Obrefen Asset Number and Location if configured to do so...
                            if(locSyncSource != LocationSyncSourceType.DoNotSynchronize)
                            {
                                devicesAttempted = xdmLocSync.DeviceList.Count;
                                foreach (CaldaNex.Process.XSMLocationSyncData pair in xdmLocSync.DeviceList)
                                {
                                    // Embedded NUL characters are stripped after translation so
                                    // they never reach the printer or the queue location strings.
                                    string strLocationToWrite = TranslateLocation(pair.Location).Replace("\0","");

                                    // Bit 1 of locSyncDest writes to the printer and bit 2 writes
                                    // to its queues; a value of 3 does both, and 0 only counts the
                                    // device as answered.
                                    if( (locSyncDest & 1) > 0 )
                                        syncPrinter(pair.PrinterID, strLocationToWrite, pair.AssetNum, locSyncXANOnly);
                        
                                    if( (locSyncDest & 2) > 0 )
                                        syncQueues(pair.PrinterID, strLocationToWrite);
                        
                                    ++nAnswered;
                                }
                                // Statistics are written here with SYNCHRONIZED and again in
                                // finally with result, so the finally call decides the stored
                                // status.
                                this.UpdateStatistics(LocalStartTime, (int) locSyncSource, locSyncDest, LocSyncError.SYNCHRONIZED);
                                devicesAnswered = nAnswered;
                            }// End locSyncSourceEnabled specific
                        }// CWWPro && gs_assetMgrPushEnabled
                    }

                    #region Normal Termination

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Processed); 

                    #endregion
                                
                }
                catch (InvalidCastException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (ObjectDisposedException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (System.IO.IOException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (InvalidOperationException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (System.Data.SqlClient.SqlException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (ConfigurationException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (ArgumentException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                catch (NotSupportedException exception)
                {
                    result = ProcessException(exception);

                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(cmd.id,Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                }
                finally
                {
                    // This runs on success as well, overwriting the earlier SYNCHRONIZED or
                    // NO_PRINTERS entry with result, which is NO_ERROR unless an exception was
                    // caught.
                    this.UpdateStatistics(LocalStartTime, (int) locSyncSource, locSyncDest, result);
                }

                #endregion Client-initiated IP sync
            }
            else if(locSyncSource == LocationSyncSourceType.Printer)
            {
                // Printer to Queue Location Sync
                // Don't bring over anything if source is set to "Nothing"
                if(locSyncSource == LocationSyncSourceType.DoNotSynchronize) return result;

                string location = null;
                try
                {
                    #region Printer to Queue Sync

                    #region Create a list of printer IDs

                    Hashtable printerList = new Hashtable();

                    DeviceDB deviceDB			= new DeviceDB(GS.Dsn);

                    using(IDataReader reader	= deviceDB.getPrintersBySelection(1/*PRINTERS_DEVICE_TYPE*/,
                        2, // PRINTER_INCLUDE_NETWORK_ONLY
                        -1)) // PRINTERS_CREATED_DISCOVERY_ONLY
                    {
                        //
                        //add data to hashtable for key: p_uniqueID and value: p_printerID
                        //
                        while (reader.Read())
                        {
                            // Hashtable.Add throws ArgumentException on a duplicate unique ID,
                            // which the catch below turns into COULD_NOT_SYNCHRONIZE for the whole
                            // run.
                            printerList.Add(getGuid(reader,"p_uniqueID"),getDBInt32(reader,"p_printerID"));
                        }
                    }
                    #endregion
                    devicesAttempted = printerList.Count;
                    int nAnswered = 0;
                    foreach(int printerID in printerList.Values)
                    {
                        // location is reused across iterations; a printer whose lookup fails
                        // leaves the previous value but is skipped because the call returns false.
                        if(getPrinterLocation(printerID, ref location))
                        {
                            // Only queue destinations apply here, so a printer is counted as
                            // answered only when bit 2 is set and its location was read.
                            if((locSyncDest & 2) > 0)
                            {
                                syncQueues(printerID, location);
                                ++nAnswered;
                            }
                        }
                    }
                    devicesAnswered = nAnswered;
                    this.UpdateStatistics(LocalStartTime, (int) locSyncSource, locSyncDest, LocSyncError.SYNCHRONIZED);

                    #endregion
                }
                catch (InvalidCastException exception)
                {
                    result = ProcessException(exception);
                }
                catch (ObjectDisposedException exception)
                {
                    result = ProcessException(exception);
                }
                catch (System.IO.IOException exception)
                {
                    result = ProcessException(exception);
                }
                catch (InvalidOperationException exception)
                {
                    result = ProcessException(exception);
                }
                catch (System.Data.SqlClient.SqlException exception)
                {
                    result = ProcessException(exception);
                }
                catch (ConfigurationException exception)
                {
                    result = ProcessException(exception);
                }
                catch (ArgumentException exception)
                {
                    result = ProcessException(exception);
                }
                catch (NotSupportedException exception)
                {
                    result = ProcessException(exception);
                }
                finally
                {
                    this.UpdateStatistics(LocalStartTime, (int) locSyncSource, locSyncDest, result);
                }
            }
            return result;
        }


        private void SyncChargebackPrices(ArrayList syncData)
        {
            try
            {
                // A null or empty list returns without touching the database.
                if (syncData == null || syncData.Count == 0)
                    return;

                System.Collections.Generic.List<PrinterChargebackPrices> prices = new System.Collections.Generic.List<PrinterChargebackPrices>(syncData.Count);
                PrinterChargebackPrices priceRec;
                foreach (CaldaNex.Process.XSMLocationSyncData dataRecord in syncData)
                {
                    priceRec = new PrinterChargebackPrices();
                    priceRec.PrinterID = dataRecord.PrinterID;
                    priceRec.ChargebackPriceMono = dataRecord.BlackImpressionChargebackPrice;
                    priceRec.ChargebackPriceColor = dataRecord.ColorImpressionChargebackPrice;
                    prices.Add(priceRec);
                }

                DeviceDB db = new DeviceDB(GS.Dsn);
                db.UpdateChargebackPrices(prices);
            }
            catch (InvalidCastException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
            catch (ObjectDisposedException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
            catch (System.IO.IOException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
            catch (ConfigurationException ex)
            {
                Logger.logError("Error synchronizing Chargeback Prices:", ex);
            }
        }

        /// <summary>
        /// Figure out what type of Exception was thrown, log it appropriately, return a
        /// XAM Error code.
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public static LocSyncError ProcessException(Exception exp)
        {
            LocSyncError locSyncResult;
            // The type comparisons are exact, so subclasses such as SqlException fall through to
            // the generic branch; every path logs, and only UriFormatException maps to
            // NOT_REGISTERED.
            if (exp.GetType() == typeof(DbException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                locSyncResult = LocSyncError.COULD_NOT_SYNCHRONIZE;
            }
            else if(exp.GetType() == typeof(UriFormatException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                locSyncResult = LocSyncError.NOT_REGISTERED;
            }
            else if(exp.GetType() == typeof(WebException))
            {
                ErrorLog.getInstance().logError(exp.ToString());

                locSyncResult = LocSyncError.COULD_NOT_SYNCHRONIZE;
            }
            else if(exp.GetType() == typeof(SoapException))
            {
                SoapException soapEx = (SoapException)exp;
                ErrorLog.getInstance().logError(soapEx.ToString());

                locSyncResult = LocSyncError.COULD_NOT_SYNCHRONIZE;
            }
            else
            {
                ErrorLog.getInstance().logError(exp.ToString());

                locSyncResult = LocSyncError.COULD_NOT_SYNCHRONIZE;
            }
            return locSyncResult;
        }

        /// <summary>
        /// translateLocation is a function to handle any transletation between locations that
        /// the client wants to pass and whatever rules Obrefen wishes to choose; examples are converting
        /// backslashes in Japanese Location paths to dots.
        /// </summary>
        private string TranslateLocation(string location)
        {
            // Converting to dots for Japanese locations
            if(LangID == "ja")
                return location.Replace('\\', '.');
            else
                return location;
        }

        /// <summary>
        /// Update the values on the Statistics page to reflect the last Print Queue Location Sync
        /// </summary>
        private void UpdateStatistics(DateTime locSyncStart,
        int locSyncSource,
        int locSyncDest,
        LocSyncError result)
        {
            GS.gs_locSyncStartDate = locSyncStart;
            GS.gs_locSyncEndDate = System.DateTime.Now;
            GS.gs_locSyncLastSource = locSyncSource;
            GS.gs_locSyncLastDest = locSyncDest;
            GS.gs_locSyncStatus = (int)result;
        }

        /// <summary>
        /// Location history is logged only when locations are being written, but an asset-number
        /// change is always logged; equal old and new values log nothing.
        /// </summary>
        private void PrinterHistoryTestAndLogChanges(int printerID, string oldLocation, string newLocation, string oldObrefenAssetNumber, string newObrefenAssetNumber, bool locSyncXANOnly)
        {
            try
            {
                DevicePropertyHistory dh = new DevicePropertyHistory(GS);

                if(!locSyncXANOnly && newLocation != oldLocation)
                {
                    Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult result;
                    result = new Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult(
                        Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.Location,
                        Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult.Matches,
                        oldLocation,
                        newLocation,
                        System.DateTime.Now,
                        Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse.Success,
                        Obrefen.CWW.Discovery.ConfigSet.SnmpResponse.NoError,
                        0,
                        null,
                        null);

                    // this operation is from a client-initiated location sync, use that code per CR 742.
                    dh.LogResult(printerID, PrinterChangeSourceType.LocSync, null, Common.GetRemoteWebUser(), result);
                }

                if(newObrefenAssetNumber != oldObrefenAssetNumber)
                {
                    Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult result;
                    result = new Obrefen.CWW.Discovery.ConfigSet.ConfigSetResult(
                        Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ObrefenAssetNumber,
                        Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult.Matches,
                        oldObrefenAssetNumber,
                        newObrefenAssetNumber,
                        System.DateTime.Now,
                        Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse.Success,
                        Obrefen.CWW.Discovery.ConfigSet.SnmpResponse.NoError,
                        0,
                        null,
                        null);

                    // this operation is from a client-initiated location sync, use that code per CR 742.
                    dh.LogResult(printerID, PrinterChangeSourceType.LocSync, null, Common.GetRemoteWebUser(), result);
                }
            }
            catch (InvalidCastException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
            catch (ObjectDisposedException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
            catch (System.IO.IOException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
            catch (ConfigurationException ex)
            {
                Logger.logError("Error in SchedLocationSync.PrinterHistoryTestAndLogChanges:", ex);
            }
        }

        /// <summary>
        /// syncPrinter (originally v_syncPrinter) updates the location info of the printer to the information
        ///	provided.
        /// </summary>
        private void syncPrinter(int  printerID,
            string location,
            string assetNumber,
            bool locSyncXANOnly)
        {
            Hashtable devInfos   = new Hashtable();
            RecordUpdater printer = new RecordUpdater(printerID, "printer", this.Dsn, "p_printerID");
            // Direct casts throw InvalidCastException on DBNull columns, which the caller's
            // handlers catch and turn into a failed run.
            PrinterType type = (PrinterType) printer.Row["p_type"];
            int    ManufacturerID = (int)printer.Row["p_manufacturerID"];

            // Local and non-network printers cannot be reached on the network, so only the
            // database row and history are updated.
            if(type == PrinterType.LocalPrinter || type == PrinterType.NonNetwork)
            {
                PrinterHistoryTestAndLogChanges(
                    printerID,
                    Common.getDBStringEmpty(printer.Row, "p_location"),
                    location,
                    Common.getDBStringEmpty(printer.Row, "p_obrefenAssetNumber"),
                    assetNumber,
                    locSyncXANOnly);
                if(!locSyncXANOnly)
                    printer.Row["p_location"] = location;
                printer.Row["p_obrefenAssetNumber"] = assetNumber;
                printer.Update("p_printerID");
            }
            else
            {
                Obrefen.CWW.Discovery.DiscoveryInfo discInfo = new Obrefen.CWW.Discovery.DiscoveryInfo();
                discInfo.PrinterID		= printerID;
                discInfo.IPAddress		= printer.Row["p_ipAddress"].ToString();
                discInfo.IPXAddress		= getIPXAddressString(printer.Row["p_ipxNetwork"].ToString(),
                    printer.Row["p_ipxAddress"].ToString());
                discInfo.MACAddr		= printer.Row["p_macAddress"].ToString();
                discInfo.SysObjID		= printer.Row["p_sysObjectID"].ToString();
                
                ArrayList al = new ArrayList();
                al.Add(discInfo);
                //					
                // Set the System Location
                //
                Obrefen.CWW.Discovery.SetSysLocation sysLocation = new Obrefen.CWW.Discovery.SetSysLocation();
                sysLocation.sysLocation = location;
                al.Add(sysLocation);
                //
                // Set the Obrefen Asset Tag Number
                //
                Obrefen.CWW.Discovery.SetObrefenAssetTagNumber sysRname = new Obrefen.CWW.Discovery.SetObrefenAssetTagNumber();
                sysRname.obrefenAssetTag = assetNumber;
                al.Add(sysRname);

                devInfos.Add(printerID, al);
                Obrefen.CWW.Discovery.CXrxDeviceInfo disc = CWWLib.Common.getDeviceInfo(GS);
				
                // First determine what the kind of checks will be done with a given set of parameters
                long getCapabilitiesMask = 0;
                // 8589950976 = GC_SYS_LOCATION + GC_PROD_STATUS enum members
                // 8589934592 = GC_PROD_STATUS enum member
                // 16384      = GC_SYS_LOCATION enum member               
                if (253 ==  ManufacturerID || 297 ==  ManufacturerID)
				{
					if (!locSyncXANOnly)
                        getCapabilitiesMask = 8589950976L;
					else
                        getCapabilitiesMask = 8589934592L;
				}
				else
				{
					if (!locSyncXANOnly)
                        getCapabilitiesMask = 16384L;
				}

                // Update the data here
                if (getCapabilitiesMask > 0)
                {
                    disc.GetDeviceInfo(ref devInfos, getCapabilitiesMask);
                    disc.Cleanup();
                }
				
                //
                // If statusUnknown are returned, update the printer history table
                //
                al = (System.Collections.ArrayList) devInfos[printerID];
                // A missing entry after the device query means the printer was not handled, so the
                // database is left unchanged.
                if(al == null) return;

                discInfo = (Obrefen.CWW.Discovery.DiscoveryInfo) al[0];

                // Here the old values come through getDBStringEmpty, so NULL columns compare as
                // empty strings, as in the local branch.
                PrinterHistoryTestAndLogChanges(
                    printerID,
                    Common.getDBStringEmpty(printer.Row, "p_location"),
                    location,
                    Common.getDBStringEmpty(printer.Row, "p_obrefenAssetNumber"),
                    assetNumber,
                    locSyncXANOnly);
                if(!locSyncXANOnly)
                    printer.Row["p_location"] = location;
                printer.Row["p_obrefenAssetNumber"] = assetNumber;
                printer.Update("p_printerID");
            }
        }//End syncPrinter()

        /// <summary>
        /// syncQueues updates the location of all the printer's queues using the information passed to this method.
        /// </summary>
        public void syncQueues(int printerID, string location)
        {
            QueueDB queueDB = new QueueDB(GS.Dsn);
            string hostName;
            string strQueueName;
            string strNTQueueName;
            int queueID;

            using(IDataReader reader = queueDB.getByPrinterID(printerID))
            {
                while (reader.Read())
                {
                    queueID = getDBInt32(reader, "q_queueID");
                    hostName = getDBString(reader, "c_Name");
                    strQueueName = getDBString(reader, "q_queueName");
                    // This builds a UNC path such as \\HOST\QUEUE from the client name and queue
                    // name.
                    strNTQueueName = @"\\" + hostName + @"\" + strQueueName;
                    PrintQueue printQueue = new PrintQueue();
                    // The queue row is updated only after the Windows queue accepts the new
                    // location, so the database never records a location the queue rejected.
                    if(printQueue.SetQueueLocation(strNTQueueName,location)==PrintErrorType.Success)
                    {
                        RecordUpdater queue = new RecordUpdater(queueID, "queue", this.Dsn, "q_queueID");
                        DataRow queueData = queue.Row;
                        queueData["q_location"] = location;
                        queue.Update("q_queueID");
                    }
                }
            }
        }

        private bool getPrinterLocation(int printerID, ref string location)
        {
            bool retVal = false;
            Hashtable devInfos  = new Hashtable();
            RecordUpdater printer = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
            PrinterType type = (PrinterType) printer.Row["p_type"];

            // Only LocalPrinter returns the stored location; NonNetwork printers go on to be
            // queried like network ones.
            if(type == PrinterType.LocalPrinter)
            {
                location = printer.Row["p_location"].ToString();
                return true;
            }
            else
            {
                Obrefen.CWW.Discovery.DiscoveryInfo discInfo = new Obrefen.CWW.Discovery.DiscoveryInfo();
                discInfo.PrinterID		= printerID;
                discInfo.IPAddress		= printer.Row["p_ipAddress"].ToString();
                discInfo.IPXAddress		= printer.Row["p_ipxAddress"].ToString();
                discInfo.MACAddr		= (string)printer.Row["p_macAddress"];
                discInfo.SysObjID		= (string)printer.Row["p_sysObjectID"];

                ArrayList al = new ArrayList();
                al.Add(discInfo);
                devInfos.Add(printerID, al);
                Obrefen.CWW.Discovery.CXrxDeviceInfo disc = CWWLib.Common.getDeviceInfo(GS);
                // Only the status capability is requested; the location is read from any
                // SysDescriptionTable entry in the returned list.
                long getCapabilitiesMask = 1; //GC_STATUS
                disc.GetDeviceInfo(ref devInfos, getCapabilitiesMask);
                disc.Cleanup();
                //
                // If statusUnknown are returned, update the printer history table
                //
                al = (System.Collections.ArrayList) devInfos[printerID];
                if(al == null) return false;

                discInfo = (Obrefen.CWW.Discovery.DiscoveryInfo) al[0];

                if (discInfo.Status == Obrefen.CWW.Discovery.CTalriraDevStatus.Stat_OkResponse)
                {
                    for(int cnt = 0; cnt < al.Count; cnt++)
                    {
                        Type innerObjecttype = al[cnt].GetType();
                        switch(innerObjecttype.Name)
                        {
                            case "SysDescriptionTable":
                                Obrefen.CWW.Discovery.SysDescriptionTable sysDesc = (Obrefen.CWW.Discovery.SysDescriptionTable) al[cnt];
                                // A null sysObjectID is treated as no valid reply, so the stored
                                // location is not overwritten.
                                if(sysDesc.sysObjectID != null)
                                {
                                    printer.Row["p_location"] = (string) sysDesc.sysLocation;
                                    location = (string) sysDesc.sysLocation;
                                    printer.Update("p_printerID");

                                    retVal = true;
                                }
                                break;
                        }
                    }
                }
            }
            return retVal;
        }

    }//End Class SchedLocationSync
} //End Namespace Obrefen.CWW.CWWLib
