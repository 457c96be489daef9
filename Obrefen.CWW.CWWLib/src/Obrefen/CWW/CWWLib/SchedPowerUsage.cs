/*
 * Polls supported network printers for power-usage data and writes the results back to the printer
 * tables. On wake-up the handler asks Populateprinterlist for the custom printer selection, which
 * FillDataListsFromReader sorts by printer type and address. Each supported printer becomes a
 * Hashtable entry keyed by its ID and holding a one-item ArrayList of its DiscoveryInfo; the table
 * is passed by ref, with a collection flag, to the device-info collector. A finally block then
 * hands every entry to Device.updatePrinterNetworkInfo and commits three shared TableUpdaters. The
 * attempted and answered counts are reported through the out parameters.
 */
using System;
using System.Collections;
using System.Data;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Powerusage Scheduled event class
    /// </summary>
    public class SchedPowerUsage : SchedulerEvent
    {
        /// <summary>
        /// Scheduler event name; the base constructor is given this same string, so both must stay
        /// in step.
        /// </summary>
        public const string SchedPowerUsageEventName = "PowerUsage-3";

        /// <summary>
        /// The base is built with false and the event name is assigned afterwards, so this instance
        /// takes its name from the same constant the other constructor passes to the base.
        /// </summary>
        public SchedPowerUsage()
            : base(false)
        {
            EventName = SchedPowerUsageEventName;
            WakeUpEvent += new wakeUpDelegate(this.WakeUpEventHandler);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GS"></param>
        public SchedPowerUsage(IGlobalSettings GS)
            : base(GS, SchedPowerUsageEventName /* EventName - third party developers should not change this line !!! */, false)
        {
            // Each constructor attaches the handler exactly once, so a wake-up runs one collection
            // pass per instance.
            WakeUpEvent += new wakeUpDelegate(this.WakeUpEventHandler);
        }

        /// <summary>
        /// success is set to true at the start and nothing in the handler clears it; collection and
        /// update failures are only logged, so the result is carried by the two counts.
        /// </summary>
        private void WakeUpEventHandler(String strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            double ElapsedMS = 1;
            // Chained assignment: both counters start at 0.
            devicesAttempted =
            devicesAnswered = 0;
            success = true;
            // Collection flag passed unchanged to GetDeviceInfo to select the data gathered.
            long flags = 0x40000000000000L;

            // Keyed by printer ID; every value is an ArrayList holding one DiscoveryInfo, the form
            // the collector is handed by ref.
            Hashtable Devices = new Hashtable();

            CollectStatusDataLists collectionlist;
            collectionlist = new CollectStatusDataLists();

            // Filling the lists also marks address-less network and unsupported printers as lost
            // in the database.
            collectionlist = Populateprinterlist();

            int i, count = 0;
            // The ID and info lists are filled together in the Network case of
            // FillDataListsFromReader, so both have this length and index i refers to the same
            // printer in each.
            count = collectionlist.aListInfoSupported.Count;
            // Only supported network printers are polled; IDs and infos share an index, and a
            // duplicate ID is logged and skipped.
            for (i = 0; i < count; i++)
            {
                ArrayList alist = new ArrayList();
                alist.Add(collectionlist.aListInfoSupported[i]);
                try
                {
                    Devices.Add(collectionlist.aListIDSupported[i], alist);
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
                catch (Exception ex)
                    when (ex is ArgumentException
                            || ex is NotSupportedException
                            || ex is NotSupportedException
                            || ex is Exception
                            || ex is FormatException
                     || ex is SystemException)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }

            }
            CXrxDeviceInfo DeviceInfo = null;
            // devicesAttempted is set before collection starts, so the attempt count is still
            // reported if the collector throws.
            try
            {
                //Going to collect real data:
                devicesAttempted = Devices.Count;
                DeviceInfo = Common.getDeviceInfo(GS);
                // Devices is passed by ref, and the update loop below reads whatever the table
                // holds after this call returns.
                DeviceInfo.GetDeviceInfo(ref Devices, flags);
            }

            catch (System.Threading.ThreadAbortException ex)
            {
                ErrorLog.getInstance().logError("Error calling CXrxDeviceInfo.GetDeviceInfo()\n\n" + ex.Source + "\n\n" + ex.Message + "\n\n" + ex.StackTrace);
            }
            catch (Exception ex)
                when (ex is System.Net.Sockets.SocketException
                        || ex is System.OutOfMemoryException
                        || ex is System.Net.Sockets.SocketException
                        || ex is System.OutOfMemoryException
                        || ex is ArgumentNullException
                        || ex is ArgumentOutOfRangeException
                        || ex is NotSupportedException
                        || ex is Exception
                        || ex is FormatException
                 || ex is SystemException)
            {
                // The error is logged with source, message and stack trace, and control falls
                // through to the finally block, so the database update still runs after a failed
                // collection.
                ErrorLog.getInstance().logError("Error calling CXrxDeviceInfo.GetDeviceInfo()\n\n" + ex.Source + "\n\n" + ex.Message + "\n\n" + ex.StackTrace);
            }
            finally
            {
                // Any exception from the update pass is logged at info level and not rethrown, so
                // the handler always returns normally from here.
                try
                {
                    Device d = new Device(GS);
                    // Passed by ref to every updatePrinterNetworkInfo call.
                    int devsChecked = 0;

                    // One updater per table, keyed by that table's printer-ID column and shared by
                    // all devices so their edits are committed together.
                    TableUpdater u_printer = new TableUpdater("printer", Dsn, "p_printerID");
                    TableUpdater u_PrinterServices = new TableUpdater("PrinterServices", Dsn, "ps_PrinterID");
                    TableUpdater u_printer2 = new TableUpdater("printer2", Dsn, "p2_printerID");

                    PluginMeter meterPlugin;
                    // The metering plugin is built only when enabled; otherwise null is passed to
                    // each device update.
                    if (Common.isMeterReadPluginEnabled(GS))
                    {
                        try
                        {
                            meterPlugin = new PluginMeter(GS.Dsn, string.Empty, GS.gs_customMeteringAssemblyName, null);
                            // The folder name is appended with no separator, so an install
                            // directory of C:\CWW\ yields C:\CWW\data.
                            meterPlugin.init(string.Format("{0}data", Common.getCWWInstallDirectory()));
                        }
                        catch (Exception ex)
                            when (ex is ArgumentException
                                    || ex is FormatException
                                    || ex is NotSupportedException
                                    || ex is Exception
                                    || ex is FormatException
                             || ex is SystemException)
                        {
                            // A plugin that fails to load is dropped and the update continues
                            // without metering.
                            meterPlugin = null;
                        }
                    }
                    else
                    {
                        meterPlugin = null;
                    }

                    foreach (int deviceID in Devices.Keys)
                    {
                        ArrayList deviceInfoList = (ArrayList)Devices[deviceID];
                        // Each device gets its info list, the three shared updaters and the
                        // plugin, which may be null.
                        bool updated = d.updatePrinterNetworkInfo(deviceID, deviceInfoList, u_printer, u_PrinterServices, u_printer2, false, meterPlugin, ref devsChecked);
                        // devsChecked accumulates across calls, so devicesAnswered ends up as the
                        // running total.
                        devicesAnswered = devsChecked;
                    }

                    // DeviceInfo is still null if Common.getDeviceInfo threw, hence the
                    // null-conditional call.
                    DeviceInfo?.Cleanup();

                    // Row changes are only committed here, after every device has been processed.
                    u_printer.Update();
                    u_PrinterServices.Update();
                    u_printer2.Update();
                }
                catch (Exception ex)
                    when (ex is System.Net.Sockets.SocketException
                            || ex is System.OutOfMemoryException
                            || ex is NotSupportedException
                            || ex is Exception
                     || ex is FormatException
                     || ex is SystemException)
                {
                    ErrorLog.getInstance().logInfo(ex.Message);
                }
            }
        }

        /// <summary>
        /// Retrieve the printer information from list of printers
        /// to be used for inventory collection
        /// </summary>
        /// <returns>Printer information</returns>
        private CollectStatusDataLists Populateprinterlist()
        {
            DeviceDB db = new DeviceDB(GS.Dsn);

            // Reads printers of the custom selection with selection value 0, including initialized
            // results.
            IDataReader dReader = db.getPrintersBySelection((int)SelectionType.Custom, 0, (int)ResultType.WithInitialized);

            int numAttempted = 0;

            // The combined count is computed by the helper but not passed on; only the lists are
            // returned.
            CollectStatusDataLists printerlist = FillDataListsFromReader(dReader, out numAttempted);
            return (printerlist);
        }

        /// <summary>
        /// Sorts printers into local, supported and unsupported lists; numAttempted is their
        /// combined count and the reader is closed on return.
        /// </summary>
        public CollectStatusDataLists FillDataListsFromReader(
            IDataReader dReader,
            out int numAttempted
            )
        {
            CollectStatusDataLists printerInfoList = new CollectStatusDataLists();
            PrinterType ptype = PrinterType.Unknown;
            int printerID = 0;
            int printerCount = 0;
            numAttempted = 0;

            // Each row yields the type, ID and both addresses; the type decides which list, if
            // any, receives the printer.
            while (dReader.Read())
            {
                ptype = (PrinterType)getDBInt32(dReader, "p_type");
                printerID = getDBInt32(dReader, "p_printerID");
                string ipaddr = getDBString(dReader, "p_ipAddress");
                string ipxaddr = getDBString(dReader, "p_ipxAddress");

                if (ptype == PrinterType.LocalPrinter)//Local printer
                {
                    printerInfoList.aListIDLocalPrinter.Add(printerID);
                }
                else //needs to be discovered/rediscovered - local printers don't need that
                {
                    // A device needs an IP or IPX address to be rediscovered; local printers are
                    // never rediscovered.
                    if ((ptype == PrinterType.Unsupported  || ptype == PrinterType.Network) &&(!string.IsNullOrEmpty(ipaddr) || !string.IsNullOrEmpty(ipxaddr)))
                    {
                        DiscoveryInfo info = new DiscoveryInfo();
                        info.PrinterID = printerID;
                        info.IPAddress = ipaddr;
                        // The IPX address string is built from the stored network number and node
                        // address.
                        info.IPXAddress = getIPXAddressString(getDBString(dReader, "p_ipxNetwork"), ipxaddr);
                        info.MACAddr = getDBString(dReader, "p_macAddress");
                        info.SysObjID = getDBString(dReader, "p_sysObjectID");
                        switch (ptype)
                        {
                            // Unsupported printers go to their own lists, which the wake-up
                            // handler does not poll.
                            case PrinterType.Unsupported:
                                printerInfoList.aListIDUnsupported.Add(printerID);
                                printerInfoList.aListInfoUnsupported.Add(info);
                                printerCount++;
                                break;

                            case PrinterType.Network:
                                printerInfoList.aListIDSupported.Add(printerID);
                                printerInfoList.aListInfoSupported.Add(info);
                                printerCount++;
                                break;

                            default:
                                break;
                        }

                    }
                } //needs to be discovered/rediscovered

                // Unsupported or network printers without an IP or IPX address
                if ((ptype == PrinterType.Unsupported || ptype == PrinterType.Network) && (string.IsNullOrEmpty(ipaddr) && string.IsNullOrEmpty(ipxaddr)))
                {
                    // mark as lost
                    string empty = null;
                    // Loads the single printer row; unlike the batched TableUpdaters, this change
                    // is written at once by Update below.
                    RecordUpdater printerRecord = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
                    DataRow drPrinter = printerRecord.Row;
                    // A null clears the sort and subnet columns.
                    drPrinter["p_ipSort"] = empty;
                    drPrinter["p_subnetAddress"] = empty;
                    if (ptype == PrinterType.Network)
                    {
                        // Network printers are shown as not responding; unsupported printers get
                        // status ID 0.
                        drPrinter["p_statusID"] = PrinterStatusIDType.NoResponse;
                    }
                    else
                    {
                        drPrinter["p_statusID"] = 0;
                    }
                    // Set status string & icon
                    int statusStringID = 0;
                    string icon = "";
                    Device tdevice = new Device(GS);
                    // The status string and icon are looked up as NoResponse for both types.
                    tdevice.getIconAndStatusStringID((PrinterType)ptype, PrinterStatusIDType.NoResponse, ref statusStringID, ref icon);
                    drPrinter["p_statusStringID"] = statusStringID;
                    drPrinter["p_icon"] = icon;
                    printerRecord.Update();
                }

            }

            dReader.Close();
            // For example, 3 supported, 1 unsupported and 2 local printers give 6; address-less
            // printers marked lost are not counted.
            numAttempted = (printerInfoList.aListInfoSupported.Count + printerInfoList.aListInfoUnsupported.Count + printerInfoList.aListIDLocalPrinter.Count);
            return (printerInfoList);

        }
    }
}
