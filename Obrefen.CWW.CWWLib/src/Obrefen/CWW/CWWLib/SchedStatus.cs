using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.EnterpriseServices;
using System.Text;
using System.Threading;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Every public entry point runs inside a COM+ transaction at read-committed isolation, so the
    /// database work below takes part in that transaction.
    /// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class SchedStatus : SchedulerEvent
    {
        public const string STATUS_VERBOSE_REGKEY = @"SOFTWARE\Obrefen\CentreWare Web\AssetManager\Verbose";

        private Hashtable m_ht = new Hashtable();
        public bool SaveDynamicDeviceData = false;

        private int m_chunkSize = 1000;

        /// <summary>
        /// Null and -1 mean "not set yet". The getters below then read the value from GS on first
        /// use. Setting a property back to null or -1 makes the next read fetch it from GS again.
        /// </summary>
        private bool? m_statusPollMultiThreadedEnabled = null;
        private int m_statusPollMultiThreaded_MinNumberOPrinters = -1;
        private int m_statusPollingNumberOfThreads = -1;
        private StringBuilder m_sb = new StringBuilder();
        /// <summary>
        /// Number of slices the supported printers are split into. It must not be zero when
        /// multi-threading applies, because SplitDataListsForMultipleThreads divides by it.
        /// </summary>
        public int StatusPollingNumberOfThreads
        {
            get
            {
                if (-1 == m_statusPollingNumberOfThreads)
                {
                    m_statusPollingNumberOfThreads = GS.gs_StatusPollMultiThreaded_NumberOfThreads;
                }
                return m_statusPollingNumberOfThreads;
            }

            set { m_statusPollingNumberOfThreads = value; }
        }

        public bool StatusPollingMultiThreadedEnabled
        {
            get
            {
                if (null == m_statusPollMultiThreadedEnabled)
                {
                    m_statusPollMultiThreadedEnabled = GS.gs_StatusPollMultiThreaded_Enabled;
                }
                return m_statusPollMultiThreadedEnabled.Value;
            }

            set { m_statusPollMultiThreadedEnabled = value; }
        }

        /// <summary>
        /// Supported-printer count at or below which polling stays on the calling thread, even when
        /// multi-threading is enabled.
        /// </summary>
        public int StatusPollMultiThreaded_MinNumberOPrinters
        {
            get
            {
                if (-1 == m_statusPollMultiThreaded_MinNumberOPrinters)
                {
                    m_statusPollMultiThreaded_MinNumberOPrinters = GS.gs_StatusPollMultiThreaded_MinNumberOPrinters;
                }
                return m_statusPollMultiThreaded_MinNumberOPrinters;
            }

            set { m_statusPollMultiThreaded_MinNumberOPrinters = value; }
        }

        /// <summary>
        /// Use SchedStatus(GS) instead.
		/// </summary>
		[Obsolete("Don't use SchedStatus(); use SchedStatus( GlobalSettings GS ) instead")]
        public SchedStatus() : base()
        {
            WakeUpEvent += new wakeUpDelegate(SchedStatus_WakeUpEvent);
        }


        /// <summary>
        /// GS is refreshed here so the polling settings read later reflect the current stored
        /// values. A null GS is passed to the base class without refreshing.
        /// </summary>
        public SchedStatus(IGlobalSettings GS)
            : base(GS, "Status")
        {
            WakeUpEvent += new wakeUpDelegate(SchedStatus_WakeUpEvent);
            if (GS != null)
            {
                GS.Refresh();
            }
        }
        public System.Collections.Hashtable Hashtable
        {
            get { return m_ht; }
        }
        public int ChunkSize
        {
            get { return m_chunkSize; }
            set { m_chunkSize = value; }
        }

        private bool m_skipCommNameDetection = false;
        public bool SkipCommNameDetection
        {
            get { return m_skipCommNameDetection; }
            set { m_skipCommNameDetection = value; }
        }

        /// <summary>
        /// Scheduler calls this method to perform status polling operation. 
        /// </summary>
        /// <param name="strParam"></param>
        /// <param name="devicesAttempted"></param>
        /// <param name="devicesAnswered"></param>
        /// <param name="success"></param>
        protected void SchedStatus_WakeUpEvent(
            string strParam, 
            out int devicesAttempted, 
            out int devicesAnswered, 
            out bool success)
        {
            // The out values must be assigned before any work starts. The three passes below add
            // their counts on top of these zeros.
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            
           
            // All three passes always run in this order, even when an earlier one fails. The event
            // reports success only if every pass succeeded, and its counts are the sums of the
            // three passes.
            bool success1 = updateStatusOnAllSysDefaultDevices(out int numAttempted, out int numAnswered);
            devicesAttempted = devicesAttempted + numAttempted;
            devicesAnswered = devicesAnswered + numAnswered;
            bool success2 = UpdateManagedServersSetToUseSystemDefault(out numAttempted, out numAnswered);
            devicesAttempted = devicesAttempted + numAttempted;
            devicesAnswered = devicesAnswered + numAnswered;

            bool success3 = UpdateManagedDirectoriesSetToUseSystemDefault(out numAttempted, out numAnswered);
            devicesAttempted = devicesAttempted + numAttempted;
            devicesAnswered = devicesAnswered + numAnswered;

            success = success1 && success2 && success3;
        }

        internal delegate void recieveTrapsDelegate( ArrayList ipAddresses, ArrayList ipxAddresses, CommunicationSystem comm );

        /// <summary>
        /// Runs on a delegate worker thread. It maps trap source addresses to printer IDs, then
        /// polls just those printers with a fixed set of operations.
        /// </summary>
        private void recieveTrapsAsync(ArrayList ipAddresses, ArrayList ipxAddresses, CommunicationSystem comm)
        {
            if (Verbose) {
                EventLog e = new EventLog("Application");
                e.Source = "Obrefen CentreWare Web";
                e.WriteEntry(string.Format("Start Process Traps.  IPAddress Count: {0}, IPXAddress Count: {1}", ipAddresses.Count, ipxAddresses.Count), EventLogEntryType.Information);
            }
            ArrayList aPrinterIDs = new ArrayList();
            GS.Refresh();
            DeviceDB dev = new DeviceDB(GS.Dsn);
            StringBuilder sbIPAddressList = new StringBuilder();
            foreach (string ipAddress in ipAddresses) {
                if (Verbose) {
                    if (sbIPAddressList.Length > 0) sbIPAddressList.AppendFormat(", {0}", ipAddress); else sbIPAddressList.Append(ipAddress);
                }
                // An address that does not resolve to a printer ID leads to a rediscovery attempt,
                // followed by a second lookup for that same address.
                int iprinterID = dev.getPrinterIDByIPAddress(ipAddress);
                if( (0<iprinterID) && (-0>aPrinterIDs.BinarySearch(iprinterID)))
                    aPrinterIDs.Add(iprinterID);
                else {
                    RediscoverPrinter(ipAddress, comm);
                    iprinterID = dev.getPrinterIDByIPAddress(ipAddress);
                    if ((0 < iprinterID) && (-0 > aPrinterIDs.BinarySearch(iprinterID)))
                        aPrinterIDs.Add(iprinterID);
                }
            }
            if (Verbose) {
                ErrorLog.getInstance().logInfo(string.Format("Received trap from IP Addresses: {0}", sbIPAddressList.ToString()));
            }
            foreach( string ipxAddress in ipxAddresses )
            {
                string[] tmpArray = ipxAddress.Split( ':' );
                string network = "";
                string node = "";
                if (Verbose)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Received trap from IPX Address {0}",ipxAddress));
                }
          
                // IPX addresses are expected as "network:node". Anything without exactly one
                // colon, or with an empty part, is skipped without a log entry.
                if ( tmpArray.Length == 2 )
                {
                    if ( tmpArray[0].Length > 0)
                    {
                        network = tmpArray[0];
                        if ( tmpArray[1].Length > 0 )
                        {
                            node = tmpArray[1];
                            int iprinterID = dev.getPrinterIDByIPXAddress( network, node );
                            if( (0<iprinterID) && (-0>aPrinterIDs.BinarySearch(iprinterID)))
                                aPrinterIDs.Add(iprinterID);
                        }
                    }
                }
            }
            if ( aPrinterIDs.Count > 0 )
            {
                // Builds a comma-separated ID list, e.g. IDs 12, 40, 7 become "12,40,7", for the
                // single database query below.
                StringBuilder PrinterIDList = new StringBuilder();
                foreach( int iprinterID in aPrinterIDs )
                {
                    if (PrinterIDList.Length == 0)
                        PrinterIDList.Append( iprinterID );
                    else
                        PrinterIDList.AppendFormat( ",{0}", iprinterID );
                }
                if (Verbose)
                {
                    ErrorLog.getInstance().logInfo(string.Format("Printer ID list: {0}", PrinterIDList.ToString()));
                }
                //
                // Bug#EDGE for 
                //  4275420 - CWW - FIP 2.0 SP1 Installs printers by SNMP lock before traps remediate
                //  4272650 - Once Info or Alert traps take Asset Manager to sleep state, data changes are not updated to DB
                //
                long ops = (long)(XrxDiscoveryConst.E_Operations.ADD_MIB_COUNTERS          |
                                  XrxDiscoveryConst.E_Operations.ADD_SYS_OBJECT_ID         |
                                  XrxDiscoveryConst.E_Operations.ADD_MAC_ADDR);
                // The reader is disposed in the finally block even if polling throws. Trap-driven
                // counts are computed but not reported anywhere.
                IDataReader drPrinters = dev.getPrintersByPrinterIDList(PrinterIDList.ToString());
                try {
                    collectStatusEx(drPrinters, ops, out int numAttempted, out int numAnswered); 
                }
                finally {
                    if (drPrinters != null) drPrinters.Dispose();
                }
            }
            if (Verbose) {
                ErrorLog.getInstance().logInfo("End Process Traps.");
            }
        }

        private void RediscoverPrinter(String ipAddress, CommunicationSystem comm)
        {
            ErrorLog.getInstance().logWarning(string.Format("Received trap from unknown printer at IP Address: {0}.  Attempting rediscovery.",ipAddress));
            Device d = new Device(GS);
            int devicesFound = 0;
            d.DiscoverOneDevice(PrinterChangeSourceType.Trap, null, ipAddress, null, false, false, false, true, XrxDiscoveryConst.E_DiscoveryType.IP_TRAP_RECEIPT, comm, out devicesFound );
        }

        public void ReceiveTraps(ArrayList ipAddresses, ArrayList ipxAddresses)
        {
            CommunicationSystem comm = new CommunicationSystem();
            if (Verbose) {
                EventLog e = new EventLog("Application");
                e.Source = "Obrefen CentreWare Web";
                e.WriteEntry(string.Format("Start Traps Received.  IPAddress Count: {0}, IPXAddress Count: {1}", ipAddresses.Count, ipxAddresses.Count), EventLogEntryType.Information);
            }
            // The caller's lists are copied before the asynchronous call. The caller may therefore
            // change or reuse its own lists once this method returns.
            ArrayList _ipAddresses = new ArrayList(ipAddresses);
            ArrayList _ipxAddresses = new ArrayList(ipxAddresses);
                    
            try {
                recieveTrapsDelegate Dlg = new recieveTrapsDelegate(this.recieveTrapsAsync);
                // BeginInvoke queues the work and returns at once, so this method finishes before
                // the traps are processed. The catch below covers only failures to start the
                // delegate.
                IAsyncResult ar = Dlg.BeginInvoke(_ipAddresses, _ipxAddresses, comm, null, null);
            }
            catch (Exception ex) {
                if (Verbose) {
                    ErrorLog.getInstance().logInfo("Error invoking delegate.");
                }
                ErrorLog.getInstance().logError("Error invoking trap delegate.", ex);
            }
            if (Verbose) {
                ErrorLog.getInstance().logInfo("End Traps Received.");
            }
        }

        public bool updateStatusOnAllSysDefaultDevices(out int numAttempted, out int numAnswered)
        {
            numAttempted = 0;
            numAnswered = 0;
            DeviceDB dbDevice = new DeviceDB(GS.Dsn);
            // The configured polling operations always get ADD_MIB_COUNTERS added, so meter
            // counters are read on every scheduled poll.
            long ops = (long)GS.gs_pollingSettings | (long)XrxDiscoveryConst.E_Operations.ADD_MIB_COUNTERS;
            using (IDataReader printers = dbDevice.getPrintersBySelection(1, 0, -1))
            {
                return collectStatusEx(printers, ops, out numAttempted, out numAnswered);
            }

        }

        public bool UpdateManagedServersSetToUseSystemDefault(out int numAttempted, out int numAnswered)
        {
            numAttempted = 0;
            numAnswered = 0;
            String ErrorMessageID = "";
            ComputersDB dbComputers = new ComputersDB(GS.Dsn);
            Queue qq = new Queue(GS);
            bool allSuccess = true;
            // Bug 36924 - CWW - UpdateDirectories Status Poller does not work in multi-threaded mode for SQL Server because this wants a result set 
            // that we can hold open while this routine opens more result sets
            // Unwrap the getAllManagedServers inside another dataset so that it is closed by the time we get to do the next thing.
            // We aren't iterating large sets here anyway so the extra work isn't big and will allow us to work under SQL Server
            ArrayList theManagedDevices = new ArrayList();
            // The server IDs are copied into a list and the reader is closed. Only after that do
            // the per-server updates open their own queries.
            using (IDataReader computers = dbComputers.getAllUseSystemDefaultManagedServers())
            {
                while (computers.Read())
                {
                    theManagedDevices.Add(getDBInt32(computers, "c_ComputersID"));
                }
            }
            foreach (int computerID in theManagedDevices)
            {
                try
                {
                    // numAttempted and numAnswered are overwritten by each server's call, so after
                    // the loop they hold the values from the last server processed.
                    if (!qq.updateServerQueues(computerID, false, true, out ErrorMessageID, out numAttempted, out numAnswered))
                    {
                        allSuccess = false;
                        ErrorLog.getInstance().logError("UpdateManagedServersSetToUseSystemDefault failed to updateServerQueues with computer " + dbComputers.getComputerNameByID(computerID) + " Failed with error : " + LangObject.getString(LangID, ErrorMessageID));
                    }
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    ErrorLog.getInstance().logError("Error during Computer status poll (SchedStatus " + computerID.ToString() + ").", e);
                    allSuccess = false;
                }
            }
            return allSuccess;
        }
        public bool UpdateManagedDirectoriesSetToUseSystemDefault(out int numAttempted, out int numAnswered)
        {
            numAttempted = 0;
            numAnswered = 0;
            DomainsDB dbManagedDirectories = new DomainsDB(GS.Dsn);
            bool allSuccess = true;
            // Bug 36924 - CWW - UpdateDirectories Status Poller does not work in multi-threaded mode for SQL Server because this wants a result set 
            // that we can hold open while this routine opens more result sets
            // Unwrap the getAllManagedDirectories inside another dataset so that it is closed by the time we get to do the next thing.
            // We aren't iterating large sets here anyway so the extra work isn't big and will allow us to work under SQL Server
            ArrayList theManagedDevices = new ArrayList();
            // Same pattern as the managed servers: IDs are buffered and the reader is closed
            // before any directory is updated.
            using (IDataReader domains = dbManagedDirectories.getAllUseSystemDefaultManagedDirectories())
            {
                while (domains.Read())
                {
                    theManagedDevices.Add(getDBInt32(domains, "do_DomainsID"));
                }
            }
            Domains domain = new Domains(GS);
            foreach (int domainID in theManagedDevices)
            {
                try
                {
                    // don't need to regen the .od file after a status poll
                    if (!domain.updateDirectoryDevices(domainID, true, out numAttempted, out numAnswered))
                    {
                        allSuccess = false;
                        ErrorLog.getInstance().logError("UpdateManagedDirectoriesSetToUseSystemDefault failed to updateDirectoryDevices with domain :" + domainID.ToString());
                    }
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    ErrorLog.getInstance().logError("Error during Directory status poll (SchedStatus " + domainID.ToString() + ").", e);
                    allSuccess = false;
                }
            }
            return allSuccess;
        }

        /// <summary>
        /// This method is used to poll multiple devices.  Each time it is called,
        /// it takes 1000 devices at a time out of the database.  It is hard-coded 
        /// to 1000 because there is a limit of 2100 parameters that can be passed 
        /// back to the Database server.
        /// </summary>
        /// <param name="dReader"></param>
        /// <param name="ops"></param>
        /// <returns></returns>
        public bool collectStatusEx(IDataReader dReader, long ops, out int numAttempted, out int numAnswered)
        {
            // -1 for timeout and retries leaves the DeviceInfo defaults unchanged; see
            // collectStatusExFromDeviceLists.
            return collectStatusEx(dReader, ops, -1, -1, out numAttempted, out numAnswered);
        }

        /// <summary>
        /// Sorts reader rows into three groups: local printers; network printers with an IP or IPX
        /// address (supported); and unsupported printers with an address. Index i of each ID list
        /// matches index i of its Info list.
        /// </summary>
        public CollectStatusDataLists FillDataListsFromReader(IDataReader dReader, out int numAttempted)
        {
            CollectStatusDataLists collectStatusDataLists = new CollectStatusDataLists();

            PrinterType type = PrinterType.Unknown;
            int pID = 0;
            int numSupportedD = 0;

            numAttempted = 0;

            while (dReader.Read())
            {
                type = (PrinterType)getDBInt32(dReader, "p_type");
                pID = getDBInt32(dReader, "p_printerID");
                string ipAddress = getDBString(dReader, "p_ipAddress");
                string ipxAddress = getDBString(dReader, "p_ipxAddress");
                // Local printers are never SNMP-polled. Only their IDs are kept, for the status
                // update at the end of each polling thread.
                if ( type == PrinterType.LocalPrinter )
                {
                    collectStatusDataLists.aListIDLocalPrinter.Add(pID);
                }
                else
                    if (((type == PrinterType.Unsupported ||
                        type == PrinterType.Network) &&
                        ((!String.IsNullOrEmpty(ipAddress)) ||
                        (!String.IsNullOrEmpty(ipxAddress)))))
                {
                    DiscoveryInfo dInfo = new DiscoveryInfo();
                    dInfo.PrinterID = pID;
                    dInfo.IPAddress = ipAddress;
                    // The stored IPX network and node columns are combined into one address string
                    // before being given to discovery.
                    dInfo.IPXAddress = getIPXAddressString(getDBString(dReader, "p_ipxNetwork"), ipxAddress);
                    dInfo.MACAddr = getDBString(dReader, "p_macAddress");
                    dInfo.SysObjID = getDBString(dReader, "p_sysObjectID");
        
                    switch ( type )
                    {
                        case PrinterType.Unsupported:
                            collectStatusDataLists.aListIDUnsupported.Add(pID);
                            collectStatusDataLists.aListInfoUnsupported.Add(dInfo);
                            numSupportedD++;
                            break;
                        case PrinterType.Network:
                            collectStatusDataLists.aListIDSupported.Add(pID);
                            collectStatusDataLists.aListInfoSupported.Add(dInfo);
                            numSupportedD++;
                            break;
                    }
                }
                // A network or unsupported printer with neither an IP nor an IPX address cannot be
                // polled. Its row is updated at once instead: IP sort and subnet are cleared, and
                // its status and icon are set here.
                if (( ( type == PrinterType.Unsupported )       ||
                    ( type == PrinterType.Network ) )           &&
                    (( String.IsNullOrEmpty(ipAddress) ) &&
                    ( String.IsNullOrEmpty(ipxAddress) )))
                {
                    string nullString = null;
                    // no answer, let's clear out things like ip sort and IP Group info.
                    RecordUpdater RecUpdate = new RecordUpdater(pID, "printer", Dsn, "p_printerID");
                    DataRow row = RecUpdate.Row;
                    row["p_ipSort"] = nullString;
                    row["p_subnetAddress"] = nullString;
                    // only do this for network printers, not usb...
                    if (( type == PrinterType.Network ))
                        row["p_statusID"] = PrinterStatusIDType.NoResponse;
                    else
                        row["p_statusID"] = 0;
                    
                    int StringID = 0;
                    string Icon = "";
                    // A new Device instance is used on purpose; the existing comment warns against
                    // the statics.
                    Device device = new Device(GS); // Don't use Device class statics for this
                    device.getIconAndStatusStringID(type, PrinterStatusIDType.NoResponse, ref StringID, ref Icon); 
                    row["p_statusStringID"] = StringID;
                    row["p_icon"] = Icon;
                    RecUpdate.Update();
                }
            }
            // The reader is closed here. Callers that also dispose it afterwards are unaffected.
            dReader.Close();

            // Counts only printers that will actually be polled or updated. Address-less rows
            // handled above are not counted.
            numAttempted = collectStatusDataLists.aListInfoSupported.Count + collectStatusDataLists.aListInfoUnsupported.Count +
                            collectStatusDataLists.aListIDLocalPrinter.Count;
            return collectStatusDataLists;
        }
        /// <summary>
        /// Returns one list per polling thread. When multi-threading is off, or there are too few
        /// supported printers, the input comes back as the only element.
        /// </summary>
        public List<CollectStatusDataLists> SplitDataListsForMultipleThreads(
            CollectStatusDataLists inputCollectStatusDataLists)
        {
            List<CollectStatusDataLists> newCollectStatusDataListArray
                = new List<CollectStatusDataLists>();
            int totalSupported = inputCollectStatusDataLists.aListIDSupported.Count;
            if (!StatusPollingMultiThreadedEnabled || totalSupported <= StatusPollMultiThreaded_MinNumberOPrinters)
            {
                newCollectStatusDataListArray.Add(inputCollectStatusDataLists);
            }
            else
            {
                // The +1 makes sure the slices cover every printer. For example, 2500 supported
                // printers over 4 threads gives slices of 626, 626, 626 and 622; 10 printers over
                // 4 gives 3, 3, 3 and 1.
                int maxSizePerStatusThread = (totalSupported / StatusPollingNumberOfThreads) + 1;
                int indexSupported = 0;
                for (int idataSplit = 0; idataSplit < StatusPollingNumberOfThreads; idataSplit++)
                {
                    CollectStatusDataLists dataListsTmp = new CollectStatusDataLists();
                    // Local and unsupported printers are assigned only to the first slice, so each
                    // of them is handled by exactly one thread. The first slice's lists share
                    // references with the input lists.
                    if (idataSplit == 0)
                    {
                        dataListsTmp.aListIDLocalPrinter = inputCollectStatusDataLists.aListIDLocalPrinter;
                        dataListsTmp.aListIDUnsupported = inputCollectStatusDataLists.aListIDUnsupported;
                        dataListsTmp.aListInfoUnsupported = inputCollectStatusDataLists.aListInfoUnsupported;
                    }

                    for (int idMaxInner = 0; idMaxInner < maxSizePerStatusThread && indexSupported < inputCollectStatusDataLists.aListIDSupported.Count; idMaxInner++, indexSupported++)
                    {
                        dataListsTmp.aListIDSupported.Add(inputCollectStatusDataLists.aListIDSupported[indexSupported]);
                        dataListsTmp.aListInfoSupported.Add(inputCollectStatusDataLists.aListInfoSupported[indexSupported]);
                    }
                    // Slices left empty are dropped, so the thread count can be lower than
                    // StatusPollingNumberOfThreads. For example, 5 printers over 4 threads gives
                    // slices of 2, 2 and 1.
                    if (dataListsTmp.aListIDSupported.Count + dataListsTmp.aListIDLocalPrinter.Count +
                        dataListsTmp.aListIDUnsupported.Count > 0)
                        newCollectStatusDataListArray.Add(dataListsTmp);
                }
            }
            if (m_traceLevel.TraceVerbose)
            {
                // m_sb is an instance field reused by several methods. It is cleared before each
                // trace message is built.
                m_sb.Length = 0;
                m_sb.AppendLine("SplitDataListsForMultipleThreads");
                m_sb.Append("Thread.CurrentThread.ManagedThreadId=");
                m_sb.AppendLine(Thread.CurrentThread.ManagedThreadId.ToString());
                m_sb.Append("inputCollectStatusDataLists Total Count=");
                m_sb.AppendLine((
                    inputCollectStatusDataLists.aListIDSupported.Count +
                    inputCollectStatusDataLists.aListIDLocalPrinter.Count +
                    inputCollectStatusDataLists.aListIDUnsupported.Count).ToString());
                m_sb.Append("inputCollectStatusDataLists.aListIDSupported.Count=");
                m_sb.AppendLine(inputCollectStatusDataLists.aListIDSupported.Count.ToString());
                m_sb.Append("inputCollectStatusDataLists.aListIDLocalPrinter.Count=");
                m_sb.AppendLine(inputCollectStatusDataLists.aListIDLocalPrinter.Count.ToString());
                m_sb.Append("inputCollectStatusDataLists.aListIDUnsupported.Count=");
                m_sb.AppendLine(inputCollectStatusDataLists.aListIDUnsupported.Count.ToString());

                int newCollectStatusDataListsAlldevices = 0;
                for (int idataSplit = 0; idataSplit < newCollectStatusDataListArray.Count; idataSplit++)
                {
                    newCollectStatusDataListsAlldevices += newCollectStatusDataListArray[idataSplit].aListIDLocalPrinter.Count;
                    m_sb.Append("newCollectStatusDataLists[");
                    m_sb.Append(idataSplit.ToString());
                    m_sb.Append("].aListIDLocalPrinter.Count=");
                    m_sb.AppendLine(newCollectStatusDataListArray[idataSplit].aListIDLocalPrinter.Count.ToString());
                    newCollectStatusDataListsAlldevices += newCollectStatusDataListArray[idataSplit].aListIDSupported.Count;
                    m_sb.Append("newCollectStatusDataLists[");
                    m_sb.Append(idataSplit.ToString());
                    m_sb.Append("].aListIDSupported.Count=");
                    m_sb.AppendLine(newCollectStatusDataListArray[idataSplit].aListIDSupported.Count.ToString());
                    newCollectStatusDataListsAlldevices += newCollectStatusDataListArray[idataSplit].aListIDUnsupported.Count;
                    m_sb.Append("newCollectStatusDataLists[");
                    m_sb.Append(idataSplit.ToString());
                    m_sb.Append("].aListIDUnsupported.Count=");
                    m_sb.AppendLine(newCollectStatusDataListArray[idataSplit].aListIDUnsupported.Count.ToString());
                }
                m_sb.AppendLine("");
                m_sb.Append("Stack=");
                m_sb.AppendLine(new StackTrace(true).ToString());

                ErrorLog.getInstance()
                        .logInfo(m_sb.ToString());
            }
            return newCollectStatusDataListArray;
        }
        public bool collectStatusEx(IDataReader dReader, long ops, int timeout, int retries, out int numAttempted, out int numAnswered)
        {
            // The numAttempted set here is replaced. collectStatusExFromDeviceLists resets it to
            // zero and sums the per-thread counts.
            CollectStatusDataLists collectStatusDataLists = FillDataListsFromReader(dReader, out numAttempted);

            //
            // Here we divide the collectStatusDataLists into multiple lists that will be
            // given to different threads as parameters
            //
            List<CollectStatusDataLists> collectStatusDataListArray = SplitDataListsForMultipleThreads(
                collectStatusDataLists);

            return collectStatusExFromDeviceLists(collectStatusDataListArray, ops, timeout, retries,
                                                  out numAttempted, out numAnswered);

        }

        public static TraceSwitch m_traceLevel = new TraceSwitch(
            "XrxSchedServTraceSwitch", "Controls trace logging levels");
        
        /// <summary>
        /// Parallel lists: aListIDSupported[i] belongs to aListInfoSupported[i], and
        /// aListIDUnsupported[i] to aListInfoUnsupported[i]. aListID and aListInfo hold the block
        /// currently being polled.
        /// </summary>
        public class CollectStatusDataLists
        {
            public ArrayList aListIDSupported = new ArrayList();
            public ArrayList aListInfoSupported = new ArrayList(); // This is an array list of type DiscoveryInfo;
            public ArrayList aListIDLocalPrinter = new ArrayList();
            public ArrayList aListIDUnsupported = new ArrayList();

            public ArrayList aListID;
            public ArrayList aListInfoUnsupported = new ArrayList(); // This is an array list of type DiscoveryInfo;
            public ArrayList aListInfo;
        }

        public class StatusPolling
        {
            public int numAttempted = 0;
            public int numAnswered = 0;

            public string queryParam;
            public IGlobalSettings GS;

            public long ops;
            public bool success = true;
            public CollectStatusDataLists collectStatusDataLists;
            public int chunkSize;
            public bool Verbose;
            public CXrxDeviceInfo DeviceInfo;
            public bool skipCommNameDetection;

            public Hashtable m_ht = new Hashtable();
            public bool SaveDynamicDeviceData;
            public LanguageDictionary LangObject;
            public string Dsn;
            /// <summary>
            /// Thread entry point. Each polling thread creates its own CommunicationSystem, so no
            /// comm object is shared between threads.
            /// </summary>
            public static void CollectStatusCommunicateWithDevicesStatic(object inputObject)
            {
                StatusPolling polling = (StatusPolling)inputObject;
                CommunicationSystem comm = new CommunicationSystem();
                polling.CollectStatusCommunicateWithDevices(comm);
            }
            /// <summary>
            /// This method is used to poll multiple devices.  Each time it is called,
            /// it takes 1000 devices at a time out of the database.  It is hard-coded 
            /// to 1000 because there is a limit of 2100 parameters that can be passed 
            /// back to the Database server.
            /// </summary>
            public void CollectStatusCommunicateWithDevices(CommunicationSystem comm)
            {
                int aListLen = 0;
                int count = 1;
                int start = 0;
                int numAnswered;
                // The per-thread attempted count is set once, before polling. Answered counts
                // build up across blocks and the local printer pass.
                numAttempted = collectStatusDataLists.aListInfoSupported.Count + collectStatusDataLists.aListInfoUnsupported.Count + collectStatusDataLists.aListIDLocalPrinter.Count;

                //
                // The meter read plugin
                //
                PluginMeter pluginMeter;
                // Meter plugin setup is best effort. Any failure leaves pluginMeter null, and
                // polling continues without it.
                if (Common.isMeterReadPluginEnabled(GS))
                {
                    try
                    {
                        pluginMeter = new PluginMeter(
                            GS.Dsn, 
                            string.Empty, 
                            GS.gs_customMeteringAssemblyName, 
                            null);
                        pluginMeter.init(
                            string.Format(@"{0}data",Common.getCWWInstallDirectory()));
                    }
                    catch (Exception)
                    {
                        // continue without plugin support
                        pluginMeter = null;
                    }
                }
                else
                    pluginMeter = null;
                ArrayList aPrinterStatusChanges = new ArrayList();
                aListLen = collectStatusDataLists.aListInfoSupported.Count;
                // Supported printers are polled in blocks of chunkSize. With chunkSize 1000 and
                // 2500 printers the blocks are 1000, 1000 and 500. When the count is an exact
                // multiple, the last pass takes a range of zero items.
                while (aListLen > 0)
                {
                    if (aListLen >= start + chunkSize)
                    {
                        collectStatusDataLists.aListID = collectStatusDataLists.aListIDSupported.GetRange(start, chunkSize);
                        collectStatusDataLists.aListInfo = collectStatusDataLists.aListInfoSupported.GetRange(start, chunkSize);
                        try
                        {
                            if (Verbose) ErrorLog.getInstance().logWarning(string.Format("Getting status for Block {0}.  Count={1}",count.ToString(),collectStatusDataLists.aListInfo.Count.ToString()));
                            aPrinterStatusChanges.AddRange(getDeviceStatusInformation(collectStatusDataLists.aListID, collectStatusDataLists.aListInfo, chunkSize, ops, pluginMeter, out numAnswered));
                            count++;
                            this.numAnswered += numAnswered;
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.getInstance().logInfo("SchedStatus.collectStatusEx() aborting a block of devices\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);
                            // A failed block is logged and marks this thread unsuccessful. Polling
                            // then goes on with the next block.
                            success = false;
                        }
                        // start advances even when the block failed, so the same block is never
                        // retried.
                        start += chunkSize;
                    }
                    else
                    {
                        collectStatusDataLists.aListID = collectStatusDataLists.aListIDSupported.GetRange(start, aListLen - start);
                        collectStatusDataLists.aListInfo = collectStatusDataLists.aListInfoSupported.GetRange(start, aListLen - start);
                        try
                        {
                            if (Verbose) ErrorLog.getInstance().logWarning(string.Format("Getting status for Block {0}.  Count={1}", count.ToString(), collectStatusDataLists.aListInfo.Count.ToString()));
                            aPrinterStatusChanges.AddRange(getDeviceStatusInformation(collectStatusDataLists.aListID, collectStatusDataLists.aListInfo, aListLen - start, ops, pluginMeter, out numAnswered));
                            count++;
                            this.numAnswered += numAnswered;
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.getInstance().logInfo("SchedStatus.collectStatusEx() aborting a block of devices\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);
                            success = false;
                        }
                        aListLen = 0;
                    }
                }
                start = 0;
                aListLen = collectStatusDataLists.aListInfoUnsupported.Count;
                // Unsupported printers are polled the same way, with ops 0, so no extra operations
                // are requested from them.
                while (aListLen > 0)
                {
                    if (aListLen >= start + chunkSize)
                    {
                        collectStatusDataLists.aListID = collectStatusDataLists.aListIDUnsupported.GetRange(start, chunkSize);
                        collectStatusDataLists.aListInfo = collectStatusDataLists.aListInfoUnsupported.GetRange(start, chunkSize);
                        try
                        {
                            aPrinterStatusChanges.AddRange(getDeviceStatusInformation(collectStatusDataLists.aListID, collectStatusDataLists.aListInfo, chunkSize, 0, pluginMeter, out numAnswered));
                            this.numAnswered += numAnswered;
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.getInstance().logInfo("SchedStatus.collectStatusEx() aborting a block of devices\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);
                            success = false;
                        }
                        start += chunkSize;
                    }
                    else
                    {
                        collectStatusDataLists.aListID = collectStatusDataLists.aListIDUnsupported.GetRange(start, aListLen - start);
                        collectStatusDataLists.aListInfo = collectStatusDataLists.aListInfoUnsupported.GetRange(start, aListLen - start);
                        try
                        {
                            aPrinterStatusChanges.AddRange(getDeviceStatusInformation(collectStatusDataLists.aListID, collectStatusDataLists.aListInfo, aListLen - start, 0, pluginMeter, out numAnswered));
                            this.numAnswered += numAnswered;
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.getInstance().logInfo("SchedStatus.collectStatusEx() aborting a block of devices\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);
                            success = false;
                        }
                        aListLen = 0;
                    }
                }
                #region purge old printer status history
                // The cutoff is now minus the retention setting; with 30 days kept, history older
                // than 30 days ago is deleted. Every polling thread runs this purge.
                DateTime purgedDateTime = DateTime.Now.AddDays(-1 * GS.gs_statusHistoryDaysToKeep);
                try
                {
                    PrinterStatusHistoryDB dbPrinterStatus = new PrinterStatusHistoryDB(GS.Dsn);
                    dbPrinterStatus.deletePrinterStatusHistoryByDate(purgedDateTime);
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception)
                {
                    // A failed purge is only a warning, but it still marks the thread
                    // unsuccessful.
                    ErrorLog.getInstance().logWarning(string.Format("SchedStatus.collectStatusEx() failed to purge records.  Purge date: {0}", purgedDateTime.ToString("s")));
                    success = false;
                }
                #endregion purge old printer status history
                // the do notification event code for the local printers here, no snmp polling happens here.
                Device dev = new Device(GS);
                // Local printers get a direct status update with no SNMP, and each one always
                // counts as answered.
                try
                {
                    for (int i = 0; i < collectStatusDataLists.aListIDLocalPrinter.Count; i++)
                    {
                        dev.updateDeviceStatusNow((int)collectStatusDataLists.aListIDLocalPrinter[i], true, comm, true);
                        this.numAnswered++;
                    }
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    ErrorLog.getInstance().logError("SchedStatus.collectStatusEx() failed to update local printer status.", e);
                    success = false;
                }
                // clean up meter plugin if there is one
                if (pluginMeter != null)
                {
                    // The plugin is released only after the last use above.
                    pluginMeter.uninit();
                    pluginMeter = null;
                }
            }

            /// <summary>
            /// Polls one block. intArraySize must not be larger than either list, since items are
            /// read by index up to it. The method returns the IDs whose update reported a change.
            /// </summary>
            public ArrayList getDeviceStatusInformation(ArrayList aPrinterID, ArrayList aInfo, int intArraySize, long ops, PluginMeter pluginMeter, out int numAnswered)
            {
                if (Verbose) {
                    ErrorLog.getInstance().logInfo(string.Format("PrinterID Count: {0}, Info Count: {1}, ArraySize: {2}, Ops: {3}",
                        new object[]{  aPrinterID.Count, 
                                       aInfo.Count,
                                       intArraySize.ToString(),
                                       ops.ToString()}));
                }
                numAnswered = 0;
                int i2 = 0;
                Hashtable ht = new Hashtable();
                // First, the idea of the method is to to create a hash of idevices so
                // that for a given device, the hash contains all interfaces.
                // ID -> {IP, IPX}
                // Create a hashtable for getting a printers information

                for (i2 = 0; i2 < intArraySize; i2++)
                {
                    ArrayList list = new ArrayList();
                    list.Add(aInfo[i2]);
                    try
                    {
                        // Hashtable.Add throws on a duplicate printer ID. That exception is logged
                        // and skipped, so only the first entry for an ID is polled.
                        ht.Add(aPrinterID[i2], list);
                    }
                    catch (ThreadAbortException e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                        throw;
                    }
                    catch (Exception e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                }
                if (Verbose) {
                    ErrorLog.getInstance().logInfo(string.Format("Sending {0} devices to GetDeviceInfo()", ht.Count.ToString()));
                }
                try
                {
                    try
                    {
                        DeviceInfo.SkipCommunityNameGuessing = this.skipCommNameDetection;
                        // GetDeviceInfo fills the table in place. Each ID's list gains result
                        // objects, such as DiscoveryInfo and BasicStatus, which are read below.
                        DeviceInfo.GetDeviceInfo(ref ht,ops);
                    }
                    catch (ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        ErrorLog.getInstance().logError("Error calling CXrxDeviceInfo.GetDeviceInfo()\n\n" + e.Source + "\n\n" + e.Message + "\n\n" + e.StackTrace);
                    }
                }
                finally
                {
                    try
                    {
                        // Cleanup runs whether or not GetDeviceInfo failed. Its own errors are
                        // logged only, so they cannot hide the original outcome.
                        DeviceInfo.Cleanup();
                    }
                    catch (Exception e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                }
                Device dev = new Device(GS);
                dev.LangObject = LangObject;

                DeviceAlertsDB DeviceAlertsDB = new DeviceAlertsDB(GS.Dsn);
                ArrayList aPrinterStatusChanges = new ArrayList();
                if (Verbose) {
                    ErrorLog.getInstance().logInfo(string.Format("Got back {0} devices from GetDeviceInfo()",ht.Count.ToString()));
                }
                int numOK = 0;
                int numNoResponse = 0;
                int numMACChange = 0;
                int numNoCommunity = 0;
                int numOther = 0;
                int numBasicStatus = 0;
                DeviceAlertsDB DeviceDB = new DeviceAlertsDB(GS.Dsn);
                TableUpdater Printer1Updater = new TableUpdater("printer", Dsn, "p_printerID");
                TableUpdater Printer2Updater = new TableUpdater("PrinterServices", Dsn, "ps_PrinterID");
                TableUpdater Printer3Updater = new TableUpdater("printer2", Dsn, "p2_printerID");
                try
                {
                    #region If device answered, parse all the info
                    foreach (int key in ht.Keys)
                    {
                        ArrayList arrayDiscoveryInfo = (ArrayList)ht[key];
                        if( Verbose )
                            CollectDebugStats(arrayDiscoveryInfo, ref numOK, ref numNoResponse, ref numMACChange, ref numNoCommunity, ref numOther, ref numBasicStatus);
                        // Rows are staged in the three table updaters, and numAnswered is
                        // increased by reference inside this call.
                        try
                        {
                            bool devBuzzer = dev.updatePrinterNetworkInfo(key, arrayDiscoveryInfo, Printer1Updater, Printer2Updater, Printer3Updater, false, pluginMeter, ref numAnswered);
                            if (devBuzzer)
                            {
                                aPrinterStatusChanges.Add(key);
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            throw;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.getInstance().logError("Error updating network info for printer " + key.ToString() + ".", e);
                            success = false;
                        }
                    }

                }
                catch(Exception e)
                {
                    ErrorLog.getInstance().logError("Error parsing device information from GetDeviceInfo().", e);
                    success = false;
                }
                finally
                {
                    // The updaters are flushed in finally, so rows staged before a parse error are
                    // still written.
                    Printer1Updater.Update();
                    Printer2Updater.Update();
                    Printer3Updater.Update();
                }
                #endregion
                if ( Verbose )
                {
                    ErrorLog.getInstance().logInfo(string.Format("Block Stats: numOK({0}), numNoResponse({1}), numMACChanged({2}), numNoCommunity({3}), numOther({4}), numBasicStatus({5})",
                        numOK, numNoResponse, numMACChange, numNoCommunity, numOther, numBasicStatus));
                }
                // Results kept for the caller are merged per ID. A new object replaces any stored
                // object of the same type, and other types are added.
                if (SaveDynamicDeviceData)
                {
                    foreach (DictionaryEntry entry in ht)
                    {
                        if (!m_ht.Contains(entry.Key))
                            m_ht.Add(entry.Key, entry.Value);
                        else
                        {
                            ArrayList newList = (ArrayList)entry.Value;
                            ArrayList oldList = (ArrayList)m_ht[entry.Key];
                            foreach (object objItem in newList)
                            {
                                Type newObjType = objItem.GetType();
                                //===check if oldList contain the same object type
                                object objInOldList = null;
                                foreach (object objOldListItem in oldList)
                                {
                                    if (objOldListItem.GetType() == newObjType)
                                    {
                                        objInOldList = objOldListItem;
                                        break;
                                    }
                                }
                                if (objInOldList != null)
                                {
                                    oldList.Remove(objInOldList);
                                }
                                oldList.Add(objItem);
                            }
                        }
                    }
                }
                return aPrinterStatusChanges;
            }

            private void CollectDebugStats(ArrayList al, ref int numOK, ref int numNoResponse, ref int numMACChange, ref int numNoCommunity, ref int numOther, ref int numBasicStatus)
            {
                for (int i = 0; i < al.Count; i++)
                {
                    switch (al[i].GetType().Name)
                    {
                        case "DiscoveryInfo":
                            DiscoveryInfo d = (DiscoveryInfo)al[i];
                            switch ((CXrxDevStatus)d.Status)
                            {
                                case CXrxDevStatus.SUCCESS:
                                    numOK++;
                                    break;
                                case CXrxDevStatus.DISC_NO_RESPONSE:
                                    numNoResponse++;
                                    break;
                                case CXrxDevStatus.DISC_MAC_CHANGED:
                                    numMACChange++;
                                    break;
                                case CXrxDevStatus.DISC_FAILED_COMMUNITY:
                                    numNoCommunity++;
                                    break;
                                default:
                                    numOther++;
                                    break;
                            }
                            break;
                        case "BasicStatus":
                            numBasicStatus++;
                            break;
                    }
                }
            }
        }

        public bool collectStatusExFromDeviceLists(
            List<CollectStatusDataLists> collectStatusDataListArray, long ops, int timeout, int retries,
            out int numAttempted, out int numAnswered)
        {
            numAttempted = 0;
            numAnswered = 0;

            //
            // Now actually start the polling on multiple threads
            //
            Thread[] pollingThreads = new Thread[collectStatusDataListArray.Count];
            StatusPolling[] pollingArray = new StatusPolling[collectStatusDataListArray.Count];
            for (int ipoll = 0; ipoll < pollingThreads.Length && ipoll < pollingArray.Length; ipoll++)
            {
                pollingArray[ipoll] = new StatusPolling();
                pollingArray[ipoll].GS = GS;
                // The detailed-status chunk size applies only when ops is exactly
                // ADD_SYS_DESCRIPTION. Any other combination uses m_chunkSize, which is 1000 by
                // default.
                if (ops == (long)XrxDiscoveryConst.E_Operations.ADD_SYS_DESCRIPTION)
                    pollingArray[ipoll].chunkSize = GS.gs_DetailedStatusPollNumberOPrintersPerCollection;
                else
                    pollingArray[ipoll].chunkSize = m_chunkSize;
                pollingArray[ipoll].Verbose = Verbose;
                // Every thread gets its own DeviceInfo instance. Timeout and retries are
                // overridden only when a timeout other than -1 is passed.
                DeviceInfo = Common.getDeviceInfo(GS);
                if (timeout != -1)
                {
                    DeviceInfo.Timeout = timeout;
                    DeviceInfo.Retries = retries;
                }
                pollingArray[ipoll].DeviceInfo = DeviceInfo;
                pollingArray[ipoll].collectStatusDataLists
                    = collectStatusDataListArray[ipoll];
                pollingArray[ipoll].skipCommNameDetection = m_skipCommNameDetection;
                pollingArray[ipoll].SaveDynamicDeviceData = SaveDynamicDeviceData;
                pollingArray[ipoll].LangObject = LangObject;
                pollingArray[ipoll].Dsn = Dsn;
                pollingArray[ipoll].ops = ops;
                pollingThreads[ipoll] = new Thread(
                    StatusPolling.CollectStatusCommunicateWithDevicesStatic);
                pollingThreads[ipoll].Name = string.Format(@"MT_StatusPolling_Parent_TID-{0}_TNumber-{1}",
                                                           Thread.CurrentThread.ManagedThreadId, ipoll);

                pollingThreads[ipoll].Start(pollingArray[ipoll]);
            }
            if (m_traceLevel.TraceVerbose)
            {
                m_sb.Length = 0;
                foreach (Thread thread in pollingThreads)
                {
                    m_sb.Append("collectStatusExFromDeviceLists started thread name=");
                    m_sb.AppendLine(thread.Name);
                }
                m_sb.AppendLine("");
                m_sb.Append("Stack=");
                m_sb.AppendLine(new StackTrace(true).ToString());

                ErrorLog.getInstance()
                        .logInfo(m_sb.ToString());
            }
            foreach (Thread thread in pollingThreads)
            {
                if (null != thread)
                {
                    if (thread.IsAlive)
                    {
                        // Join waits 30 seconds at a time only so that a waiting message can be
                        // traced. The loop has no overall limit and waits for each thread to
                        // finish.
                        while (thread.IsAlive)
                        {
                            thread.Join(30000);
                            if (m_traceLevel.TraceVerbose && thread.IsAlive)
                            {
                                ErrorLog.getInstance()
                                        .logInfo("collectStatusExFromDeviceLists waiting for thread name=" + thread.Name);
                            }
                        }
                    }
                }
            }
            //
            // Now go through all the StatusPolling threads and combine statistics together
            //
            bool collectStatusExFromDeviceListsReturnStatus = true;
            // Counts are summed over all threads, and one failed thread makes the whole call fail.
            foreach (StatusPolling polling in pollingArray)
            {
                numAttempted += polling.numAttempted;
                numAnswered += polling.numAnswered;
                if (!polling.success)
                {
                    collectStatusExFromDeviceListsReturnStatus = false;
                }
                if (m_traceLevel.TraceVerbose)
                {
                    m_sb.Length = 0;
                    m_sb.Append("collectStatusExFromDeviceLists polling.numAttempted=");
                    m_sb.AppendLine(polling.numAttempted.ToString());
                    m_sb.Append(" polling.numAnswered=");
                    m_sb.AppendLine(polling.numAnswered.ToString());
                    m_sb.Append("polling.success=");
                    m_sb.AppendLine(polling.success.ToString());
                    m_sb.Append("Thread.CurrentThread.ManagedThreadId=");
                    m_sb.Append(Thread.CurrentThread.ManagedThreadId);
                    ErrorLog.getInstance()
                            .logInfo(m_sb.ToString());
                }
                // For an ID found in more than one thread's results, the first thread's entry is
                // kept, and entries already in Hashtable are never replaced.
                foreach (DictionaryEntry entry in polling.m_ht)
                {
                    if (!Hashtable.Contains(entry.Key))
                        Hashtable.Add(entry.Key, entry.Value);
                }
            }
            return collectStatusExFromDeviceListsReturnStatus;
        }
    }
}
