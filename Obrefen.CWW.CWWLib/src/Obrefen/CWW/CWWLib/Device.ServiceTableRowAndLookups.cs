using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ServiceProcess;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

using Obrefen.Net.Address;
using Obrefen.Net.Mdt;
using System.EnterpriseServices;
using System.Net;

namespace Obrefen.CWW.CWWLib {
    // Used by CheckForEIPEnabled
    public class XcmSvcMonServiceTableRow
    {
        /// <summary>
        /// Rows are matched by RowIndex. XcmSvcMonServiceStateDetail stays null when no value is
        /// filled in, and CheckForEipEnabled reads null as "not supported".
        /// </summary>
        public int RowIndex = -1;
        public long? XcmSvcMonServiceStateDetail = null;
    }

    /// <summary>
    ///		Summary description for Device.
    /// </summary>
    /// 
    public partial class Device : Base
    {
        private static int m_infoLogCounter = 0;

        private struct QInfo
        {
            public string queueName;
            public string shareName;
            public string ipAddress;
            public bool shared;
            public string driverName;
            public string portName;
            public string portMonitorName;
            public int portType;
            public string location;
            public string comment;
            public string networkAddress;
            public QueueStatusType status;
            public int queueStatusStringID;
            public int printerID;
            public bool updateQueueInfo;
            public bool updateQueueStatus;
        }


        /// <summary>
        /// Checks a discovery data object to see it the printer has (or has had) 
        /// Enterprise Integration Package enabled.  EIP was originally called
        /// the "Java Framework Service"
        /// </summary>
        /// <param name="discoveryData">the discovery Data object to test</param>
        /// <returns>-1 if EIP seems enabled, 0 if not or on exception.</returns>

        private int CheckForEipEnabled(DiscoveryData discoveryData)
        {
            // The -1 = true, 0 = false convention means any caught exception also reports "not
            // enabled".
            int returnValue = 0;

            try
            {
                int eipSeemsEnabled = 0;

                // Start by querying the xcmSvcMonServiceTable using Device's discoveryData to see
                // if the Service Table has everything necessary to determine if device-initiated
                // operations are completely enabled.

                // for information about what the various rows mean see
                // page 26 of kitok-101_oesa2.doc external spec


                XcmSvcMonServiceTableService xcmSvcMonServiceTableService = new XcmSvcMonServiceTableService();
                // A null discoveryData throws here. The catch below covers that case and logs
                // without an address.
                TList<XcmSvcMonServiceTable> XcmSvcMonServiceTableList = xcmSvcMonServiceTableService.GetByDiscoveryDataFK(discoveryData.PrimKey);

                List<XcmSvcMonServiceTableRow> MonServiceRows = new List<XcmSvcMonServiceTableRow>();

                // Both rows are registered before GetServiceIndexStatus so that one pass over the
                // table fills both.
                XcmSvcMonServiceTableRow row27 = new XcmSvcMonServiceTableRow();
                row27.RowIndex = 27;
                MonServiceRows.Add(row27);

                XcmSvcMonServiceTableRow row31 = new XcmSvcMonServiceTableRow();
                row31.RowIndex = 31;
                MonServiceRows.Add(row31);

                // Row 31 decides when it has a value. Row 27 is consulted only when row 31 has
                // none, so the two checks never combine.
                GetServiceIndexStatus(XcmSvcMonServiceTableList, MonServiceRows);

                // If the Meter Service Detail is supported, then it is the best indicator
                // or the operational status for device-initiated operations.  If it's 
                // not supported, then we go to the next fallback solution.


                if (row31.XcmSvcMonServiceStateDetail.HasValue)
                {
                    // Are both registration and session web services enabled?

                    RegistrationSession_WebServiceInfo WebServiceState =
                        GetRegistrationSessionWebServiceState(discoveryData);

                    // Both services must be enabled. Either one alone leaves eipSeemsEnabled at 0.
                    if (WebServiceState.RegistrationEnabled
                        && WebServiceState.SessionEnabled)
                    {
                        ++eipSeemsEnabled;
                    }
                }

                else // need to check to see if it's an early FW1 version using Row 27
                {
                    // Earlier firmware: the Service State Detail of row 27 equals
                    // 0x0000 0000 0008 0000 (EIP enabled, Accounting only) or
                    // 0x0000 0000 0004 0000.

                    if ((row27.XcmSvcMonServiceStateDetail == 0x0000000000080000)
                        || (row27.XcmSvcMonServiceStateDetail == 0x0000000000040000))
                        ++eipSeemsEnabled;
                }

                // if EIP looks like it's enabled in some suspect manner, we'll return true;

                if (eipSeemsEnabled > 0)
                    returnValue = -1;  // true
            }
            catch (Exception e) when (e is ArgumentNullException || e is ArgumentOutOfRangeException || e is InvalidOperationException
                                        || e is NullReferenceException || e is FormatException || e is SystemException)

            {
                // EntLib 5: add discoveryData null check
                if (discoveryData != null)
                {
                    // The filter includes SystemException, so most runtime exceptions are logged
                    // here. Exceptions outside that hierarchy still propagate to the caller.
                    ErrorLog.getInstance().logError("CheckForEipEnabled for ipAddress=" + discoveryData.IpAddressDecimal + " " + e.ToString());
                }
                else
                { ErrorLog.getInstance().logError(e.ToString()); }
            }

            // When eipSeemsEnabled > 0, then we think the device is enabled for some level of EIPF features

            return returnValue;
        }


        public string GetDeviceUsernameByIpAddress(string IpAddress)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return (deviceDB.GetDeviceUsernameByIpAddress(IpAddress));
        }

        public int GetDeviceID(string macAddress, String serialNumber)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return (deviceDB.GetDeviceID(macAddress, serialNumber));
        }
        
        #region Android releated methods

        /// <summary>
        /// Update the Android software level for a printer.
        /// </summary>
        /// <param name="printerID">the printer ID</param>
        /// <param name="androidSoftwareLevel">the new android software level for the printer</param>
        /// <returns>true if the update was successful, false otherwise</returns>
        public bool UpdateAndroidSofwareLevelForPrinter(int printerID, string androidSoftwareLevel)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return (deviceDB.UpdateAndroidSofwareLevelForPrinter(printerID, androidSoftwareLevel));
        }
        
        #endregion Android

        /// <summary>
        /// Update the printer Firmware level for a printer.
        /// </summary>
        /// <param name="printerID">the printer ID</param>
        /// <param name="printerFirmwareLevel">the new firmware level for the printer</param>
        /// <returns>true if the update was successful, false otherwise</returns>
        public bool UpdatePrinterFirmwareLevelForPrinter(int printerID, string printerFirmwareLevel)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return (deviceDB.UpdatePrinterFirmwareLevelForPrinter(printerID, printerFirmwareLevel));
        }

        /// <summary>
        /// Return DatabaseValue if MeterValue is negative, otherwise return MeterValue.
        /// </summary>
        /// <param name="MeterValue">The value retrieved from the meters(SNMP, WMI)</param>
        /// <param name="DatabaseValue">The value in the database</param>
        /// <returns>MeterValue, or DatabaseValue when MeterValue is negative</returns>
        public long GetNonnegativeValue(long MeterValue, long DatabaseValue)
        {
            // A negative meter reading falls back to the stored value. For example, (-1, 1200)
            // returns 1200, while (0, 1200) returns 0 because zero counts as a valid reading.
            if (MeterValue < 0)
            {
                return DatabaseValue;
            }
            else
            {
                return MeterValue;
            }
        }



        #region Advaned Printer Info
        /// <summary>
        /// This is a utility function for many of the printer pages that retrieves the Advanced Printer data
        /// i.e. anything other than the basic status page data (items 1-6) in the status_page stored proc
        /// </summary>
        /// <returns></returns>
        /// <param name="printerID">printerID FK</param>
        /// <param name="ipAddress">the printer's IP address</param>
        /// <param name="ipxAddress">the printer's IPX address</param>
        /// <param name="macAddress">the printer's mac address</param>
        /// <param name="sysObjectID">the printer's sysObjectID</param>
        public ArrayList GetAdvancedPrinterInfo(int printerID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID)
        {
            // The mask is passed unchanged to GetDeviceInfo and selects which data it collects.
            const long DESIRED_INFO = 0x81040F00L;

            Hashtable PrinterHashTable = new Hashtable();
            DiscoveryInfo DI = new DiscoveryInfo();

            DI.PrinterID = printerID;
            DI.IPAddress = ipAddress;
            DI.IPXAddress = ipxAddress;
            DI.MACAddr = macAddress;
            DI.SysObjID = sysObjectID;

            ArrayList aList = new ArrayList();
            aList.Add(DI);
            // The table is keyed by printerID and holds a one-element list. GetDeviceInfo takes it
            // by ref, and the result is read back under the same key.
            PrinterHashTable.Add(printerID, aList);

            // Setup our Get Device Info Object
            CXrxDeviceInfo DeviceInfo = Common.getDeviceInfo(GS);

            DeviceInfo.GetDeviceInfo(ref PrinterHashTable, DESIRED_INFO);

            // Cleanup runs after retrieval. The results already sit in PrinterHashTable, so this
            // order keeps them.
            DeviceInfo.Cleanup();

            // The cast yields null if the key is no longer in the table.
            return ((ArrayList)PrinterHashTable[printerID]);
        }
        #endregion // Advanced Printer Info

    }
}
