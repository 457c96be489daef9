using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Xml.Serialization;
using System.Net;
using System.Management;
using System.Net.Sockets;
using System.Diagnostics;

using Obrefen.CWW.Discovery;


using XrxDiscovery = Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.CWW.AssemblyLoader;
using System.Web;
using System.Transactions;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.EnterpriseServices;
using Microsoft.Win32;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Collections.Concurrent;
using System.ServiceProcess;
using Microsoft.Practices.Unity;
using Unity;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Base
    {
        /// <summary>
        /// Refreshes one printer. Local printers are updated through their queues. Network printers
        /// are polled directly and their record is rewritten. Rows that are missing, or of any
        /// other printer type, are left untouched.
        /// </summary>
        public void updateDeviceStatusNow(int printerID, bool statusOnly, CommunicationSystem comm, bool boolDoXAMEventExport, params bool[] getMarkerSupplies)
        {
            bool bPrinterStatusChanged = false;
            DeviceAlertsDB objDeviceAlertsDB = new DeviceAlertsDB(GS.Dsn);
            DeviceDB objDB1 = new DeviceDB(GS.Dsn);
            using (System.Data.IDataReader rdr = objDB1.getDeviceByPrinterID(printerID))
            {
                // An unknown printerID is a silent no-op.
                if (rdr.Read() == false)
                {
                    return;
                }
                PrinterType p_type = (PrinterType)getDBInt32(rdr, "p_type");
                if (p_type != PrinterType.Network && p_type != PrinterType.LocalPrinter)
                {
                    return;
                }

                PluginMeter objCustomMeter = null;
                // The metering plugin is optional. If construction or init throws, the refresh
                // goes on without it.
                if (Common.isMeterReadPluginEnabled(GS))
                {
                    try
                    {
                        objCustomMeter = new PluginMeter(GS.Dsn, string.Empty, GS.gs_customMeteringAssemblyName, null);
                        // The data folder is the install directory from the registry with "data"
                        // appended. An empty registry value gives the relative path "data".
                        objCustomMeter.init(string.Format("{0}data", Common.GetStringValueFromRegistry(CWWConstants.INSTALLDIR_REGKEY, "")));
                    }
                    catch (Exception)
                    {
                        objCustomMeter = null;
                    }
                }
                else
                {
                    objCustomMeter = null;
                }

                DeviceDB objDevDB = new DeviceDB(GS.Dsn);

                if (p_type == PrinterType.LocalPrinter)
                {
                    // Read the stored status before refreshing queues, so it can be compared with
                    // the value the queue mapping writes back.
                    PrinterStatusIDType p_status = (PrinterStatusIDType)(ulong)getDBInt64(rdr, "p_statusID");
                    Queue objQueue = new Queue(GS);
                    QueueDB objDB2 = new QueueDB(GS.Dsn);
                    using (System.Data.IDataReader rdrQueues = objDB2.getByPrinterID(printerID))
                    {
                        while (rdrQueues.Read())
                        {
                            objQueue.updateQueueStatusNow(getDBInt32(rdrQueues, "q_queueID"));
                        }
                    }
                    // Runs after every queue has been refreshed, so the printer status comes from
                    // current queue states.
                    objQueue.mapQueuesToPrinters(false, printerID, XrxDiscoveryConst.E_DiscoveryType.DISCOVERY_DEVICE_STATUS);

                    // Re-read the device row after mapping queues to printers. A change in
                    // p_statusID is the only thing that marks the local printer as changed.
                    using (System.Data.IDataReader rdrRefresh = objDB1.getDeviceByPrinterID(printerID))
                    {
                        if (rdrRefresh.Read())
                        {
                            PrinterStatusIDType p_updated_status = (PrinterStatusIDType)(ulong)getDBInt64(rdrRefresh, "p_statusID");
                            if (p_status != p_updated_status)
                            {
                                bPrinterStatusChanged = true;
                            }
                            else
                            {
                                bPrinterStatusChanged = false;
                            }
                        }
                    }
                }
                else
                {
                    Hashtable printerTable = new Hashtable();
                    ArrayList list = new ArrayList();
                    DiscoveryInfo discoveryInfo = new DiscoveryInfo();
                    discoveryInfo.PrinterID = printerID;
                    discoveryInfo.IPAddress = getDBString(rdr, "p_ipAddress");
                    // Combined as "network:address". When both columns are empty this is just ":".
                    discoveryInfo.IPXAddress = getDBString(rdr, "p_ipxNetwork") + ":" + getDBString(rdr, "p_ipxAddress");
                    discoveryInfo.MACAddr = getDBString(rdr, "p_macAddress");
                    discoveryInfo.SysObjID = getDBString(rdr, "p_sysObjectID");

                    list.Add(discoveryInfo);
                    // GetDeviceInfo fills this table in place by printerID, so the same key is
                    // read back below.
                    printerTable.Add(printerID, list);
                    //include supply pull for LIT and Xaero models on health/status pull
                    //--- code changed to accomodate SupplyPull(Fab4.0) during Discovery/hardshutdown process.
                    Int64 attSet = 0;
                    if (statusOnly)
                    {
                        // Status-only poll uses a narrower attribute mask and never adds the
                        // supply bits, even when getMarkerSupplies is passed.
                        attSet = 0x40000022L;
                    }
                    else
                    {
                        // Full poll attribute mask. Supply activation (0x80000000000) and marker
                        // supplies (0x200) are OR-ed onto it below. Changing a bit changes what
                        // the device poll fetches, so keep it in step with the values the
                        // discovery library accepts.
                        attSet = 0x50082031L;
                        if (ApplicationEntitlement.getInstance().SupportsSuppliesActivation)
                        {
                            attSet |= 0x80000000000L;
                        }
                        // Marker supplies are pulled when the capability is on, or when the caller
                        // passes true as the first optional flag. An empty or null params array
                        // counts as false. && binds tighter than ||, so the capability alone is
                        // enough.
                        if (AppCapabilities.PollForSupplies || getMarkerSupplies != null && getMarkerSupplies.Length > 0 && getMarkerSupplies[0] == true)
                        {
                            attSet |= 0x200L;
                        }
                    }

                    CXrxDeviceInfo discoveryDevice = Common.getDeviceInfo(GS);
                    discoveryDevice.GetDeviceInfo(ref printerTable, attSet);
                    // Cleanup comes right after the poll. It is not in a finally block, so an
                    // exception from GetDeviceInfo skips it.
                    discoveryDevice.Cleanup();

                    int bitStatus = 0;
                    // The return value of updatePrinterNetworkInfo decides bPrinterStatusChanged
                    // for network printers. bitStatus is filled but not read here.
                    bPrinterStatusChanged = updatePrinterNetworkInfo(printerID, (ArrayList)printerTable[printerID], null, null, null, false, objCustomMeter, ref bitStatus);

                    // go get some information in case we get capabilities
                    SetMediaPath(printerID, discoveryInfo.IPAddress, comm);
                }

                // The plugin is released only on normal exit. An exception above leaves it
                // initialized.
                if (objCustomMeter != null)
                {
                    objCustomMeter.uninit();
                    objCustomMeter = null;
                }
            }

        } //-updateDeviceStatusNow

        /// <summary>
        /// Replaces all supply and lifetime-usage rows for a printer with the contents of
        /// supplyTable. It returns the number of supply rows inserted, counting the placeholder
        /// row.
        /// </summary>
        public static int StoreSuppliesInformationInDB(int printerID, XcmHrDetailTableDB xcmHrdevTableObj, SuppliesDB objSuppliesDB, IGlobalSettings GS, MarkerSuppliesTable supplyTable)
        {
            int nMarkerTableCount = 0;
            bool bIsSupported = true;
            // Existing rows are removed first and none of this runs in a transaction here. A
            // failure partway through leaves the printer with only part of its new entries.
            objSuppliesDB.DeleteByPrinterID(printerID);
            xcmHrdevTableObj.DeleteByPrinterID(printerID);
            if (supplyTable.MarkerEntries.Count > 0)
            {
                foreach (MarkerSuppliesEntry markerEntry in supplyTable.MarkerEntries)
                {
                    // Entries that have a description are inserted inside try/catch, so a failing
                    // insert is only logged and skipped. Entries without one are inserted without
                    // a guard, and their exceptions go to the caller.
                    if (markerEntry.prtMarkersSuppliesDescription != null && markerEntry.prtMarkersSuppliesDescription.Length > 0)
                    {
                        try 
                        {
                            objSuppliesDB.InsertByPrinterID(
                            printerID,
                            DateTime.Now,
                            bIsSupported,
                            markerEntry.prtMarkerSuppliesIndex,
                            markerEntry.prtMarkerSuppliesMarkerIndex,
                            markerEntry.prtMarkerSuppliesColorantIndex,
                            (int)markerEntry.prtMarkersSuppliesClass,
                            markerEntry.prtMarkerSuppliesType,
                            markerEntry.prtMarkersSuppliesDescription,
                            markerEntry.prtMarkersSuppliesSupplyUnit,
                            markerEntry.prtMarkersSuppliesMaxCapacity,
                            markerEntry.prtMarkersSuppliesLevel,
                            (int)markerEntry.NormalizedColorantIndex,
                            markerEntry.TonerSerialNumber,
                            markerEntry.PrtMarkerColorantValue);

                        // Counted only after a successful supply insert. A failure in the lifetime
                        // inserts after it still leaves the entry counted.
                        ++nMarkerTableCount;

                            if (markerEntry.suppliesLifTimeUsage != null)
                            {
                                // Lifetime rows are keyed by printer, supply index and marker
                                // index, matching the supply row just inserted.
                                foreach (MarkerSuppliesLifeTimeEntry markLifeTableEntry in markerEntry.suppliesLifTimeUsage)
                                    xcmHrdevTableObj.InsertBySuppliesID(
                                    printerID,
                                    markerEntry.prtMarkerSuppliesIndex,
                                    markerEntry.prtMarkerSuppliesMarkerIndex,
                                    markLifeTableEntry.xcmHrDetailType,
                                    markLifeTableEntry.xcmHrDetailUnitsClass,
                                    markLifeTableEntry.xcmHrDetailUnits,
                                    markLifeTableEntry.xcmHrDetailValueInteger,
                                    markLifeTableEntry.xcmHrDetailValueString,
                                    markLifeTableEntry.xcmHrDetailDescription
                                    );
                            }
                        }
                        catch(Exception ex) 
                        {
                            ErrorLog.getInstance().logInfo(ex.Message);
                        }
                    }
                    else
                    {
                        objSuppliesDB.InsertByPrinterID(
                            printerID,
                            DateTime.Now,
                            bIsSupported,
                            markerEntry.prtMarkerSuppliesIndex,
                            markerEntry.prtMarkerSuppliesMarkerIndex,
                            markerEntry.prtMarkerSuppliesColorantIndex,
                            (int)markerEntry.prtMarkersSuppliesClass,
                            markerEntry.prtMarkerSuppliesType,
                            markerEntry.prtMarkersSuppliesDescription,
                            markerEntry.prtMarkersSuppliesSupplyUnit,
                            markerEntry.prtMarkersSuppliesMaxCapacity,
                            markerEntry.prtMarkersSuppliesLevel,
                            (int)markerEntry.NormalizedColorantIndex,
                            markerEntry.TonerSerialNumber,
                            markerEntry.PrtMarkerColorantValue);

                        ++nMarkerTableCount;

                        if (markerEntry.suppliesLifTimeUsage != null)
                        {
                            foreach (MarkerSuppliesLifeTimeEntry markLifeTableEntry in markerEntry.suppliesLifTimeUsage)
                                xcmHrdevTableObj.InsertBySuppliesID(
                                printerID,
                                markerEntry.prtMarkerSuppliesIndex,
                                markerEntry.prtMarkerSuppliesMarkerIndex,
                                markLifeTableEntry.xcmHrDetailType,
                                markLifeTableEntry.xcmHrDetailUnitsClass,
                                markLifeTableEntry.xcmHrDetailUnits,
                                markLifeTableEntry.xcmHrDetailValueInteger,
                                markLifeTableEntry.xcmHrDetailValueString,
                                markLifeTableEntry.xcmHrDetailDescription
                                );
                        }
                    }
                }
            }
            else
            {
                // No marker entries: a single placeholder row with every index set to -1 marks the
                // printer as unsupported, so the function never leaves the printer without a row
                // and returns 1.
                objSuppliesDB.InsertByPrinterID(
                            printerID,
                            DateTime.Now,
                            false,    // was bIsSupported, but we are not
                                      // supported in here, this caused the profiler to fail in FAB I
                            -1,
                            -1,
                            -1,
                            -1,
                            -1,
                            "Marker not supported",
                            -1,
                            -1L,
                            -1L,
                            -1,
                            String.Empty,
                            String.Empty);

                ++nMarkerTableCount;
            }
            return nMarkerTableCount;
        }

    }
}
