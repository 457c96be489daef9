using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib {

    public class SuppliesRetrievalChangedEventArgs : EventArgs{

        public List<int> printerIds = null;

        public SuppliesRetrievalChangedEventArgs(List<int> printerIds) {
            this.printerIds = printerIds;
        }
    }

    /// <summary>
    /// Derives from MarshalByRefObject, so it can be used across AppDomain boundaries by reference.
    /// </summary>
    public class Supplies : MarshalByRefObject {

        public event EventHandler<SuppliesRetrievalChangedEventArgs> OnChunckedSuppliesRetrieved = null;
        private bool Stopping = false;
        private GlobalSettings GS = null;
        public int timeOut = -1;
        public int retries = -1;

        public Supplies(GlobalSettings GS) {
            this.GS = GS;
        }

        /// <summary>
        /// Both timeOut and retries must be set away from -1 before the call, or an exception is
        /// thrown. Neither is passed on below. The attempted and answered counts stay 0 and the
        /// result is always true.
        /// </summary>
        public bool RetrieveSupplies(List<int> PrinterIdsComplete, out int devicesAttempted, out int devicesAnswered) {
            // Resets the flag, so a Stop() made before this call has no effect.
            Stopping = false;
            devicesAttempted = 0;
            devicesAnswered = 0;
            bool success = true;

            if (timeOut == -1 || retries == -1) {
                throw new Exception("Please specify valid time out and retries propperty of this object");
            }
            // The same flag value is used in RetrievesSupplies; both must change together.
            long comFlags = 140737488355328L;
            SchedStatus ss = new SchedStatus(GS);
            DeviceDB devDB = new DeviceDB(GS.Dsn);

            //break PrinterIdsComplete into chuncks to have it or other scripts beter respond too stop requests
            //not doing this will cause it to wait until query for all printerIdsComplete completes
            int chuncksCount = 1000;

            // Ceiling division, e.g. 2500 ids give 3 chunks of 1000, 1000 and 500. An empty list
            // gives no chunks.
            int numberOfChunks = PrinterIdsComplete.Count / chuncksCount;
            if (PrinterIdsComplete.Count % chuncksCount > 0) numberOfChunks++;
            List<int>[] PrinterIdsChunks = new List<int>[numberOfChunks];

            for (int i = 0; i < PrinterIdsChunks.Length; i++) {
                if (i < PrinterIdsChunks.Length - 1)
                    PrinterIdsChunks[i] = PrinterIdsComplete.GetRange(i * chuncksCount, chuncksCount);
                else
                    PrinterIdsChunks[i] = PrinterIdsComplete.GetRange(i * chuncksCount, PrinterIdsComplete.Count 
                        - i * chuncksCount);
            }

            foreach (List<int> PrinterIds in PrinterIdsChunks) {

                // Stop is only checked between chunks, so the chunk in progress always finishes.
                if (Stopping) {
                    break;
                }

                if (PrinterIds.Count > 0) {
                    StringBuilder printerIDList = new StringBuilder();
                    foreach (int id in PrinterIds)
                        printerIDList.AppendFormat("{0},", id);
                    // Drops the trailing comma, e.g. "3,7,9," becomes "3,7,9". Chunks are never
                    // empty, so the length is at least 2.
                    printerIDList = printerIDList.Remove(printerIDList.Length - 1, 1);

                    Hashtable validDevices = new Hashtable();

                    using (IDataReader idrPrinters = devDB.GetPrintersByPrinterIDList(printerIDList.ToString())) {

                        while (idrPrinters.Read()) {
                            Obrefen.CWW.Discovery.DiscoveryInfo d = null;
                            
                            string ipAddress = Common.getDBString(idrPrinters, "p_ipAddress");

                            // get the ipx address
                            string ipxAddress = Common.getDBString(idrPrinters, "p_ipxAddress");

                            // only continue if we have a valid ip or ipx address
                            if (ipAddress != null || ipxAddress != null) {
                                d = new Obrefen.CWW.Discovery.DiscoveryInfo();
                                d.PrinterID = Common.getDBInt32(idrPrinters, "p_printerID");
                                d.IPAddress = ipAddress;
                                d.IPXAddress = ipxAddress;
                                d.MACAddr = Common.getDBString(idrPrinters, "p_macAddress");
                                d.SysObjID = Common.getDBString(idrPrinters, "p_sysObjectID");

                                // add printer to the validDevices list if not already added.
                                if (!validDevices.Contains(d.PrinterID)) {
                                    ArrayList dList = new ArrayList();
                                    dList.Add(d);
                                    validDevices.Add(d.PrinterID, dList);
                                }

                            }
                        }
                        idrPrinters.Close();
                    }

                    //despite the name, GetDeviceInfo, being given ipAddresses only and comFlags
                    //it also retrieved supplies and updates db and Hashtable
                    Obrefen.CWW.Discovery.CXrxDeviceInfo devInfo = Common.getDeviceInfo(GS);
                    // Passed by ref; the call appends results to each printer's list, and
                    // updatePrinterNetworkInfo reads them below.
                    devInfo.GetDeviceInfo(ref validDevices, comFlags);

                    TableUpdater printerTU = new TableUpdater("printer", GS.Dsn, "p_printerID");
                    TableUpdater printerServicesTU = new TableUpdater("PrinterServices", GS.Dsn, "ps_PrinterID");
                    TableUpdater printer2TU = new TableUpdater("printer2", GS.Dsn, "p2_printerID");

                    //now update the network info for each device.
                    Device dev = new Device(GS);
                    foreach (int printerID in validDevices.Keys) {
                        ArrayList resultList = (ArrayList)validDevices[printerID];
                        int printerModelID = 0;
                        dev.updatePrinterNetworkInfo(printerID, resultList, printerTU, printerServicesTU, printer2TU, false, null, ref printerModelID);
                    }

                    //delegate
                    if (OnChunckedSuppliesRetrieved != null)
                        OnChunckedSuppliesRetrieved(this, new SuppliesRetrievalChangedEventArgs(PrinterIds));

                    devInfo.Cleanup();
                }
            }
            return success;
        }

        public void Stop() {
            Stopping = true;
        }

        /// <summary>
        /// Builds one marker table from the stored supply rows of a printer; with no rows the table
        /// is still prepared, with no entries.
        /// </summary>
        public DataTable GetMarketEntriesTable(int printerID) {
            DataTable dt = null;
            SuppliesDB sdb = new SuppliesDB(GS.Dsn);
            
            MarkersDisplay supDisplay = new MarkersDisplay(GS);

            ArrayList arOfMarker = new ArrayList();
            Obrefen.CWW.Discovery.MarkerSuppliesTable marker = new Obrefen.CWW.Discovery.MarkerSuppliesTable();
            marker.MarkerEntries = new ArrayList();

            using (IDataReader reader = sdb.GetSuppliesByPrinterID(printerID)) {
                while (reader.Read()) {
                    Obrefen.CWW.Discovery.MarkerSuppliesEntry entry = new Obrefen.CWW.Discovery.MarkerSuppliesEntry();

                    entry.prtMarkerSuppliesIndex = Common.getDBInt32(reader, "s_prtMarkerSuppliesIndex");
                    entry.prtMarkerSuppliesMarkerIndex = Common.getDBInt32(reader, "s_prtMarkerSuppliesMarkerIndex");
                    entry.prtMarkerSuppliesColorantIndex = Common.getDBInt32(reader, "s_prtMarkerSuppliesColorantIndex");
                    entry.prtMarkersSuppliesClass = (Obrefen.CWW.Discovery.eMarkersSuppliesClass)Common.getDBInt32(reader, "s_prtMarkersSuppliesClass");
                    entry.prtMarkerSuppliesType = Common.getDBInt32(reader, "s_prtMarkerSuppliesType");
                    entry.prtMarkersSuppliesDescription = Common.getDBString(reader, "s_prtMarkersSuppliesDescription");
                    entry.prtMarkersSuppliesSupplyUnit = Common.getDBInt32(reader, "s_prtMarkersSuppliesSupplyUnit");
                    entry.prtMarkersSuppliesMaxCapacity = Common.getDBInt64(reader, "s_prtMarkersSuppliesMaxCapacity");
                    entry.prtMarkersSuppliesLevel = Common.getDBInt64(reader, "s_prtMarkersSuppliesLevel");
                    entry.NormalizedColorantIndex = (Obrefen.CWW.Discovery.eCMYK)Common.getDBInt32(reader, "s_prtMarkersSuppliesNormalizedIndex");
                    entry.TonerSerialNumber = Common.getDBString(reader, "s_TonerSerialNumber");
                    entry.PrtMarkerColorantValue = Common.getDBString(reader, "s_prtMarkerColorantValue");

                    marker.MarkerEntries.Add(entry);
                }
            }
            arOfMarker.Add(marker);
            dt = supDisplay.PrepareMarkersForDisplay(arOfMarker, true);
            return dt;
        }

        // this method gets printerIds from the database by checking SuppliesRetrieved field
        // and changching it to true on the fly.
        public void GetRetrieveList(ref List<int> printerIds, int maxCount) {
            DeviceDB devDB = new DeviceDB(GS.Dsn);
            int printerId = 0;
            bool foundpageButNotMaxPrinters;
            do {
                printerId = devDB.GetPrinterIDBySuppliesRetrieved();
                if (printerId != -1) {
                    printerIds.Add(printerId);
                    // mark printerId as found
                    devDB.UpdateSuppliesRetrieved(printerId, true);
                }
                foundpageButNotMaxPrinters =  (printerId != -1 && printerIds.Count < maxCount);
            } while (foundpageButNotMaxPrinters);
        }

        /// <summary>
        /// Static variant with no chunking and no stop support. It uses a new GlobalSettings, not
        /// the instance one, and an empty list still calls GetDeviceInfo with an empty table.
        /// </summary>
        public static void RetrievesSupplies(ArrayList PrinterIds, Obrefen.CWW.Discovery.CXrxDeviceInfo devInfo) {
            GlobalSettings GS = new GlobalSettings();
            DeviceDB devDB = new DeviceDB(GS.Dsn);
            Hashtable validDevices = new Hashtable();
            long comFlags = 140737488355328L;

            if (PrinterIds.Count > 0) {
                StringBuilder printerIDList = new StringBuilder();
                foreach (int id in PrinterIds)
                    printerIDList.AppendFormat("{0},", id);
                printerIDList = printerIDList.Remove(printerIDList.Length - 1, 1);

                using (IDataReader idrPrinters = devDB.GetPrintersByPrinterIDList(printerIDList.ToString())) {

                    while (idrPrinters.Read()) {
                        Obrefen.CWW.Discovery.DiscoveryInfo d = null;

                        string ipAddress = Common.getDBString(idrPrinters, "p_ipAddress");

                        // get the ipx address
                        string ipxAddress = Common.getDBString(idrPrinters, "p_ipxAddress");

                        // only continue if we have a valid ip or ipx address
                        if (ipAddress != null || ipxAddress != null) {
                            d = new Obrefen.CWW.Discovery.DiscoveryInfo();
                            d.PrinterID = Common.getDBInt32(idrPrinters, "p_printerID");
                            d.IPAddress = ipAddress;
                            d.IPXAddress = ipxAddress;
                            d.MACAddr = Common.getDBString(idrPrinters, "p_macAddress");
                            d.SysObjID = Common.getDBString(idrPrinters, "p_sysObjectID");

                            // add printer to the validDevices list if not already added.
                            if (!validDevices.Contains(d.PrinterID)) {
                                ArrayList dList = new ArrayList();
                                dList.Add(d);
                                validDevices.Add(d.PrinterID, dList);
                            }

                        }
                    }
                    idrPrinters.Close();
                }
            }

            devInfo.GetDeviceInfo(ref validDevices, comFlags);

            string connStr = GS.Dsn;
            XcmHrDetailTableDB xcmDevInfoDB = new XcmHrDetailTableDB(connStr);
            SuppliesDB _sdb = new SuppliesDB(connStr);

            foreach (ArrayList devInfoArray in validDevices.Values) {
                int printerId = -1;
                Obrefen.CWW.Discovery.MarkerSuppliesTable marker = new Obrefen.CWW.Discovery.MarkerSuppliesTable();
                for (int idx = 0; idx < devInfoArray.Count; idx++) {
                    // Entries are told apart by their simple type name, since the list mixes
                    // discovery info with supply results.
                    string typeName = devInfoArray[idx].GetType().Name;
                    if (typeName == "DiscoveryInfo") {
                        Obrefen.CWW.Discovery.DiscoveryInfo dInfo = (Obrefen.CWW.Discovery.DiscoveryInfo)devInfoArray[idx];
                        printerId = dInfo.PrinterID;
                    } else if (typeName == "MarkerSuppliesTable") {
                        marker = (Obrefen.CWW.Discovery.MarkerSuppliesTable)devInfoArray[idx];
                    }
                }
                // Printers with no DiscoveryInfo entry are skipped. Supplies are stored only when
                // the device returned marker entries, but the retrieved flag is set either way.
                if (printerId > 0) {
                    //store
                    if (marker.MarkerEntries != null)
                        Device.StoreSuppliesInformationInDB(printerId, xcmDevInfoDB, _sdb, GS, marker);

                    devDB.UpdateSuppliesRetrieved(printerId, true);
                }
            }
        } 
    }
}
