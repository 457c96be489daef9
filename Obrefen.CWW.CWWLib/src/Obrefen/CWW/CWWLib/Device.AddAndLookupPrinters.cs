#if CCTXNSCOPE
#endif
using Obrefen.CWW.XrxDiscoveryConst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.EnterpriseServices;
using System.Windows.Forms;
using System.Security;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.Http;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.Net.Address;
using System.Web;
using Obrefen.CWW.DiscoveryDb.Services;
using System.Net;
using Obrefen.CWW.CWWLib;
using Obrefen.DotNetLib.Print;
using Const = Obrefen.CWW.XrxDiscoveryConst.Const;

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Obrefen.CWW.CWWLib.Base
    {
        public IList<PrinterSimple> GetAllPrintersSimple()
        {
            IList<PrinterSimple> printers = new List<PrinterSimple>();
            DeviceDB db = new DeviceDB(GS.Dsn);
            using (IDataReader reader = db.GetAllPrintersSimple())
            {
                while (reader.Read())
                {
                    PrinterSimple printer = new PrinterSimple();
                    printer.PrinterID = reader.GetInt32(0);
                    printer.PCLCommand = reader["PCLCommand"] as int?;
                    printer.PostScriptCommand = reader["PostScriptCommand"] as int?;
                    printers.Add(printer);
                }
            }
            return printers.Distinct().ToList();
        }

        public IDataReader GetAllDeviceDataXPA()
        {
            DeviceDB db = new DeviceDB(GS.Dsn);
            return db.GetAllDeviceDataXPA();
        }

        public int addDeviceLocal(string strModel, long printerStatusID, long printerImmediateStatusID,
            int intStatusStringID, string strIcon, string strLocation, Guid guid,
            E_DiscoveryType discType,
            int mfgID)
        {
            DiscoDB discoveryDB = new DiscoDB(this.GS.DiscoDsn);
            int discoveryCapabilities = discoveryDB.getMethodSettingsContains((int)discType);
            return addDeviceLocal(strModel, printerStatusID, printerImmediateStatusID, intStatusStringID,
                strIcon, strLocation, guid, discoveryCapabilities, discType, mfgID);
        }

        public int addDeviceLocal(string strModel, long printerStatusID, long printerImmediateStatusID,
            int intStatusStringID, string strIcon, string strLocation, Guid guid,
            int discoveryMethod,
            E_DiscoveryType discoveryType,
            int mfgID)
        {
            DeviceDB db = new DeviceDB(this.GS.Dsn);
            return db.addDeviceLocalOrUnknown(strModel, printerStatusID, printerImmediateStatusID, intStatusStringID,
                strIcon, strLocation, guid, discoveryMethod, (int)discoveryType, (int)PrinterType.LocalPrinter, mfgID);
        }

        public int addDeviceUnknown(string strModel, long printerStatusID, long printerImmediateStatusID,
            int intStatusStringID, string strIcon, string strLocation, Guid guid,
            E_DiscoveryType discoveryType,
            int mfgID)
        {
            DiscoDB discoveryDB = new DiscoDB(this.GS.DiscoDsn);
            DeviceDB db = new DeviceDB(this.GS.Dsn);
            int discoveryCapabilities = discoveryDB.getMethodSettingsContains((int)discoveryType);
            return db.addDeviceLocalOrUnknown(strModel, printerStatusID, printerImmediateStatusID, intStatusStringID,
                strIcon, strLocation, guid, discoveryCapabilities, (int)discoveryType, (int)PrinterType.Unknown, mfgID);
        }

        // Hooking this into the normal printer upgrade script isn't straight-forward because that
        // is run at the beginning of the app (before login) and that's when the upgrade script is run.
        // (Running the upgrade scripts when the user logs in wouldn't be practical either since the upgrade
        //  script could take a while to run.)
        public void upgradeNetworkPrinterGuids()
        {
            DeviceDB db = new DeviceDB(GS.Dsn);
            using (IDataReader reader = db.GetByPrinterType((int)CommonConstants.PrinterType.Network))
            {
                while (reader.Read())
                {
                    string macAddr = Common.getDBString(reader, "p_macAddress");
                    if (macAddr.Length > 0)
                    {
                        db.UpdateUniqueID(Common.getDBInt32(reader, "p_printerID"), Common.CreateNetworkPrinterGuid(macAddr));
                    }
                }
            }
        }

        public void updateCommunityStrings(int printerID, string getCommunityString, string setCommunityString, string trapCommunityString)
        {
            RecordUpdater r = new RecordUpdater(printerID, "printer", GS.Dsn, "p_printerID");
            DataRow dr = r.Row;
            if (getCommunityString != null)
            {
                dr["p_getCommunityStr"] = getCommunityString;
            }
            if (setCommunityString != null)
            {
                dr["p_setCommunityStr"] = setCommunityString;
            }
            if (trapCommunityString != null)
            {
                dr["p_trapCommunityStr"] = trapCommunityString;
            }
            r.Update("p_printerID");
        }

        public bool UpdateFirmwareOverride(int intPrinterID, string firmware, bool firmwareOverride)
        {
            DeviceDB db = new DeviceDB(this.GS.Dsn);
            return db.updateFirmwareOverrideStatus(intPrinterID, firmware, firmwareOverride);
        }
        public bool UpdateSerialOverride(int intPrinterID, string serialNumber, bool serialNumberOverride)
        {
            DeviceDB db = new DeviceDB(this.GS.Dsn);
            return db.updateSerialOverrideStatus(intPrinterID, serialNumber, serialNumberOverride);
        }


        public static PrinterType DeterminePrinterTypeBasedOnPortType(PortType portType)
        {
            switch (portType)
            {
                case PortType.TCPIP: { return PrinterType.Network; }
                case PortType.LPT1: { return PrinterType.LocalPrinter; }
                case PortType.USB:
                    { return PrinterType.LocalPrinter; }
                case PortType.FAX: { return PrinterType.Unknown; }
                case PortType.File: { return PrinterType.Unknown; }
                default: { return PrinterType.Unsupported; }
            }
        }

        public ManfType getManufactureType(int deviceIP)
        {
            DeviceDB db = new DeviceDB(GS.Dsn);
            int manufacturerID = (int)ManfType.Other;
            using (IDataReader dr = db.getDeviceByPrinterID(deviceIP))
            {
                if (dr.Read())
                {
                    manufacturerID = Common.getDBInt32(dr, "p_manufacturerID");
                }

            }
            return (ManfType)manufacturerID;
        }


        /// <summary>
        /// Gets HTTPS port for a device based on the IP address
        /// </summary>
        /// <param name="hostAddress">hostname or IP address</param>
        /// <returns>The HTTPS port for the specified device</returns>
        public HttpConfiguration GetHttpPortFromDevice(string hostAddress)
        {
            DeviceDB Db = new DeviceDB(this.Dsn);

            //Make sure we get the printerID, MAcaddress or DNS name or hostname or ipaddress, All of these are required.
            int printerID = 0;
            string strhostmacAddress = "";
            string strDeviceDNSName = "";
            string strSysObj = "";
            if (hostAddress != null && hostAddress.Length > 0)
            {
                using (IDataReader reader = Db.getDeviceHttpDataByHostNameorDns(hostAddress))
                {
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            hostAddress = getDBString(reader, "p_ipaddress");
                            strhostmacAddress = getDBString(reader, "p_macAddress");
                            printerID = Convert.ToInt32(reader["p_printerid"]);
                            strSysObj = getDBString(reader, "p_sysobjectID");
                        }
                    }
                }
            }
            
            HttpConfiguration retConfig = new HttpConfiguration(hostAddress);
            DisplayDevice dispDev = new DisplayDevice(GS);
            HttpHttpsPorts portsScan = dispDev.getHttpHttpsPortInfo(printerID, LangID, hostAddress, strDeviceDNSName, strhostmacAddress, strSysObj);

            if (portsScan.HttpPortStatus == Const.PortAvailability.Http_Only || 
                (portsScan.HttpPortStatus == Const.PortAvailability.PortUnkown && (portsScan.HttpsPortStatus == Const.PortAvailability.PortUnkown || portsScan.HttpsPortStatus == Const.PortAvailability.Https_Only)))
            {
                retConfig.httpPort = portsScan.HttpPortNumber;
                retConfig.HttpEnabled = true;
            }

            if (portsScan.HttpsPortStatus == Const.PortAvailability.Https_Only)
            {
                retConfig.httpsPort = portsScan.HttpsPortNumber;
                retConfig.HttpsEnabled = true;
            }
            HttpConfiguration DBHttpConfig = GetHttpConfiguration(hostAddress);
            if (DBHttpConfig != retConfig)
            {
                if (hostAddress != "" && hostAddress != null)
                {
                    int status = Db.updateDeviceHttpPort(hostAddress, retConfig.httpPort, retConfig.httpsPort);
                }
                //update the discovery data and write logs
                DiscoveryData discoveryData = null;
                DiscoveryDataDisc discoveryDevice = new DiscoveryDataDisc();
                if (!string.IsNullOrEmpty(strhostmacAddress))
                {
                    discoveryData = discoveryDevice.GetByMACAddress(strhostmacAddress);
                    discoveryData.WebEnabled = retConfig.httpPort;
                    discoveryData.HttpsEnabled = retConfig.httpsPort;
                    discoveryDevice.Update(discoveryData);
                }
                if (ApplicationEntitlement.getInstance().StoreDeviceChangeLogHistory == true)
                {
                    List<ConfigSetResult> ConfigSetResultlst = new List<ConfigSetResult>();
                    if (DBHttpConfig.httpPort != retConfig.httpPort)
                        ConfigSetResultlst.Add(new ConfigSetResult(DeviceProperty.HTTP_PORT, ConfigurationResult.ApplySucceeded, DBHttpConfig.httpPort, retConfig.httpPort, DateTime.Now, CommunicationResponse.Unknown, SnmpResponse.Unknown, 0));
                    if (DBHttpConfig.httpsPort != retConfig.httpsPort)
                        ConfigSetResultlst.Add(new ConfigSetResult(DeviceProperty.HTTPS_PORT, ConfigurationResult.ApplySucceeded, DBHttpConfig.httpsPort, retConfig.httpsPort, DateTime.Now, CommunicationResponse.Unknown, SnmpResponse.Unknown, 0));

                    if (ConfigSetResultlst.Count > 0)
                    {
                        DevicePropertyHistory h = new DevicePropertyHistory(GS);
                        h.LogResults(printerID, PrinterChangeSourceType.Discovery, null, Common.GetRemoteWebUser(), ConfigSetResultlst);
                    }
                }
            }
            return retConfig;
        }

        /// <summary>
        /// Gets the HTTP configuration, including port and whether it is enabled, from the database
        /// </summary>
        /// <param name="ipAddress">DNS name or IP address</param>
        /// <returns>The HTTP configuration</returns>
        public HttpConfiguration GetHttpConfiguration(string ipAddress)
        {
            HttpConfiguration retConfig = new HttpConfiguration(ipAddress);
            if (ipAddress == null || ipAddress.Length <= 0)
            {
                return retConfig;
            }

            DeviceDB Db = new DeviceDB(this.Dsn);
            using (IDataReader reader = Db.getDeviceHttpDataByHostNameorDns(ipAddress))
            {
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        
                        if (Convert.ToInt32(reader["p_webenabled"]) > 1)
                        {
                            retConfig.HttpEnabled = true;
                        }
                        else
                        {
                            retConfig.HttpEnabled = false;
                        }

                        if (getDBInt32(reader, "p2_sslEnabled") > 1)
                        {
                            retConfig.HttpsEnabled = true;
                        }
                        else
                        {
                            retConfig.HttpsEnabled = false;
                        }

                        retConfig.httpPort = Common.getDBInt32(reader, "p_webEnabled");
                        retConfig.httpsPort = Common.getDBInt32(reader, "p2_sslEnabled");                       
                    }
                }
            }

            return retConfig;
        }

        // not a web method; called from web and forms
        public bool RefreshDeviceData(int PrinterID, out E_AddDeviceStatus status, out string error, CommunicationSystem comm)
        {
            status = default(E_AddDeviceStatus);
            error = null;
            bool retFlag = false;

            DeviceDB db = new DeviceDB(this.GS.Dsn);
            using (IDataReader dr = db.getDeviceByPrinterIDNoLock(PrinterID))
            {
                if (dr.Read())
                {
                    string strHostAddress = getDBStringEmpty(dr, "p_ipAddress");
                    string strIpxAddress = getDBStringEmpty(dr, "p_ipxAddress");
                    string strIpxNetwork = getDBStringEmpty(dr, "p_ipxNetwork");
                    E_DiscoveryType discType = Const.DEFAULT_DISC_TYPE;
                    string UserName, Password, PrivacyPassword, PrivacyType, AuthenticationType, snmpError;
                    bool isAuthenticated, isXSAAuth;
                    IDiscovery discovery = Common.getDiscovery();

                    if (strHostAddress.Length > 0)
                    {
                        discovery.FindSNMPv3SettingsByIPAddress(strHostAddress, out isAuthenticated, out UserName, out Password, out PrivacyPassword, out PrivacyType, out AuthenticationType, out snmpError, out isXSAAuth);
                        if (isAuthenticated)
                        {
                            status = this.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.Discovery, getString("SDE_MANUAL_REFRESH"), strHostAddress, null, false, false, false, false, UserName, Password, isXSAAuth, PrivacyPassword, PrivacyType, AuthenticationType, snmpError, comm, out _);
                        }
                        else
                        {
                            status = this.DiscoverOneDevice(PrinterChangeSourceType.Discovery, getString("SDE_MANUAL_REFRESH"), strHostAddress, null, false, false, false, false, discType, comm, out _);
                        }
                        if (CWWPro)
                        {
                            switch (status)
                            {
                                case E_AddDeviceStatus.Success:
                                    break;
                                case E_AddDeviceStatus.WebOnly:
                                    break;
                                case E_AddDeviceStatus.HostNotFound:
                                case E_AddDeviceStatus.NoResponse:
                                case E_AddDeviceStatus.NotAObrefenDevice:
                                case E_AddDeviceStatus.RemoteLoginFailed:
                                case E_AddDeviceStatus.AlreadyExists:
                                case E_AddDeviceStatus.NoAttributes:
                                    {
                                        int credentialStatus = -1;
                                        error = Common.getDiscErrorString(status, strHostAddress, null, true, GS, LangObject, LangID, ref credentialStatus);
                                        break;
                                    }
                            }
                        }
                    }
                    else if (strIpxAddress.Length > 0 && strIpxNetwork.Length > 0)
                    {
                        discovery.FindSNMPv3SettingsByIpxAddress(strIpxAddress, strIpxNetwork, out isAuthenticated, out UserName, out Password, out PrivacyPassword, out PrivacyType, out AuthenticationType, out snmpError, out isXSAAuth);
                        if (isAuthenticated)
                        {
                            status = this.DiscoverOneDeviceSNMPV3(PrinterChangeSourceType.Discovery, getString("SDE_MANUAL_REFRESH"), strIpxAddress, strIpxNetwork, true, false, false, false, UserName, Password, isXSAAuth, PrivacyPassword, PrivacyType, AuthenticationType, snmpError, comm, out _);
                        }
                        else
                        {
                            status = this.DiscoverOneDevice(PrinterChangeSourceType.Discovery, getString("SDE_MANUAL_REFRESH"), strIpxAddress, strIpxNetwork, true, false, false, false, discType, comm, out _);
                        }
                        if (CWWPro)
                        {
                            switch (status)
                            {
                                case E_AddDeviceStatus.Success:
                                    break;
                                case E_AddDeviceStatus.WebOnly:
                                    break;
                                case E_AddDeviceStatus.HostNotFound:
                                case E_AddDeviceStatus.NoResponse:
                                case E_AddDeviceStatus.NotAObrefenDevice:
                                case E_AddDeviceStatus.RemoteLoginFailed:
                                case E_AddDeviceStatus.AlreadyExists:
                                case E_AddDeviceStatus.NoAttributes:
                                    {
                                        int credentialStatus = -1;
                                        error = Common.getDiscErrorString(status, strIpxAddress, strIpxNetwork, true, GS, LangObject, LangID, ref credentialStatus);
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        if (getDBInt32(dr, "p_type") == (int)PrinterType.Network)
                        {
                            status = E_AddDeviceStatus.Success;
                        }
                    }

                    if (status == E_AddDeviceStatus.Success || status == E_AddDeviceStatus.WebOnly)
                    {
                        retFlag = true;
                    }
                }
            }
            return retFlag;
        }

        public static DeviceData GetDeviceData(int printerID)
        {
            DeviceData deviceData = null;
            DeviceDB db = new DeviceDB(GlobalSettings.getInstance().Dsn);
            using (IDataReader dr = db.GetDeviceDataForPrinter(printerID))
            {
                if (dr != null)
                {
                    if (dr.Read())
                    {
                        deviceData = new DeviceData(dr);
                    }
                }
            }
            return deviceData;
        }

        public static bool GetDistinctQueueData(int printerID, ref string serverName, ref string portName, ref string driverName)
        {
            QueueDB db = new QueueDB(GlobalSettings.getInstance().Dsn);
            bool more = false;
            using (IDataReader dr = db.getDistinctQueuesByPrinterID(printerID))
            {
                if (dr != null)
                {
                    if (dr.Read())
                    {
                        if (!dr.IsDBNull(dr.GetOrdinal("c_Name")))
                        {
                            serverName = dr.GetString(dr.GetOrdinal("c_Name"));
                        }
                        if (!dr.IsDBNull(dr.GetOrdinal("q_portName")))
                        {
                            portName = dr.GetString(dr.GetOrdinal("q_portName"));
                        }
                        if (!dr.IsDBNull(dr.GetOrdinal("q_driverName")))
                        {
                            driverName = dr.GetString(dr.GetOrdinal("q_driverName"));
                        }
                        if (!dr.Read())
                        {
                            more = true;
                        }
                    }
                }
            }
            return more;
        }

        /// <summary>
        ///  Tries to find a printer by MAC address and return its model name.
        /// </summary>
        /// <param name="macAddress">MAC address of the target printer</param>
        /// <returns>string: model name or null if not found.
        /// </returns>
        public static String GetModelByMacAddress(String macAddress)
        {
            DeviceDB db = new DeviceDB(GlobalSettings.getInstance().Dsn);
            int printerID = db.GetPrinterIDByMACAddress(macAddress);

            using (IDataReader dr = db.getModelsByPrinterIDList(printerID.ToString()))
            {

                if (dr.Read())
                    return Common.getDBString(dr, "p_model");

                return null;
            }


        }

        public void LogNetworkInfo(string msg, long oldStatusID, PrinterStatusIDType newStatusID,
            long oldSuppliesStatusMask, long suppliesStatusMask,
            int printerID, DataRow r, MarkerSuppliesTable supplyTable)
        {
            try
            {
                hx.Length = 0;
                hx.AppendLine(msg);
                hx.AppendLine("oldStatusID=" + ((PrinterStatusIDType)oldStatusID).ToString());
                hx.AppendLine("newStatusID=" + newStatusID.ToString());
                hx.AppendLine("oldSuppliesStatusMask=" + ((ExtendedSuppliesStatus)oldSuppliesStatusMask).ToString());
                hx.AppendLine("suppliesStatusMask=" + ((ExtendedSuppliesStatus)suppliesStatusMask).ToString());
                hx.AppendLine("printerID=" + printerID);
                hx.AppendLine("p_ipAddress=" + r["p_ipAddress"].ToString());
                hx.AppendLine("p_model=" + r["p_model"].ToString());
                if (supplyTable.MarkerEntries == null)
                {
                    hx.AppendLine("(null == supplyTable.MarkerEntries)");
                }
                else if (supplyTable.MarkerEntries.Count == 0)
                {
                    hx.AppendLine("0 == supplyTable.MarkerEntries.Count");
                }
                else
                {
                    foreach (MarkerSuppliesEntry suppliesEntry in supplyTable.MarkerEntries)
                    {
                        hx.AppendLine("suppliesEntry.NormalizedColorantIndex=" + suppliesEntry.NormalizedColorantIndex);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesClass=" + suppliesEntry.prtMarkersSuppliesClass);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesDescription=" + suppliesEntry.prtMarkersSuppliesDescription);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesLevel=" + suppliesEntry.prtMarkersSuppliesLevel);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesMaxCapacity=" + suppliesEntry.prtMarkersSuppliesMaxCapacity);
                        hx.AppendLine("suppliesEntry.prtMarkersSuppliesSupplyUnit=" + suppliesEntry.prtMarkersSuppliesSupplyUnit);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesColorantIndex=" + suppliesEntry.prtMarkerSuppliesColorantIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesIndex=" + suppliesEntry.prtMarkerSuppliesIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesMarkerIndex=" + suppliesEntry.prtMarkerSuppliesMarkerIndex);
                        hx.AppendLine("suppliesEntry.prtMarkerSuppliesType=" + suppliesEntry.prtMarkerSuppliesType);
                    }
                }
                ErrorLog.getInstance().logInfo(hx.ToString());
            }
            catch (Exception)
            {
            }
        }
        public bool IsCreoDevice(string IPV4AddressDecimal)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + IPV4AddressDecimal);
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (System.IO.Stream resStream = response.GetResponseStream())
                {
                    string tempString = null;
                    int count = 0;

                    do
                    {
                        count = resStream.Read(buf, 0, buf.Length);
                        if (count != 0)
                        {
                            tempString = Encoding.ASCII.GetString(buf, 0, count);
                            if (tempString.ToUpper().Contains("CREO"))
                            {
                                return true;
                            }
                        }
                    }
                    while (count > 0); // any more data to read? 
                }
            }
            catch (Exception excp)
            {
               ErrorLog.getInstance().logInfo(excp.Message);
            }
            return false;
        }

        private string Truncate(string source, int length)
        {
            string buffer = source;
            if (buffer.Length > length)
            {
                buffer = buffer.Substring(0, length);
            }
            return buffer;
        }

        private static void PerformCopyToSesGroupAsyncTask(Object printerIDNew)
        {
            //This method is used to add devices to the selected groups.
            GlobalSettings GS = new GlobalSettings();
            Group GroupLib = new Group(GS);

            GroupLib.PerformCopyToGroups((new string[] { printerIDNew.ToString() }),
                    (new string[] { ((int)GroupIDType.AutomaticMeterRead).ToString() }), (int)GroupIDType.NoParent,
                     GS, GS.LangObject, null, null, -1, null, true);
        }

        public double? GetPrinterChargebackPrice(string ipAddress, ChargebackPriceType cbType)
        {
            DeviceDB delDB = new DeviceDB(this.GS.Dsn);
            return delDB.GetPrinterChargebackPrice(ipAddress, cbType);
        }

        /// <summary>
        /// For the device with the specified IP address, get its console language setting
        /// </summary>
        /// <param name="ipAddress">IP address (or DNS name) of the device</param>
        public string GetDeviceConsoleLanguage(string ipAddress)
        {
            DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
            return deviceDB.GetDeviceConsoleLanguage(ipAddress);
        }

        private Obrefen.CWW.Discovery.RegistrationSession_WebServiceInfo GetRegistrationSessionWebServiceState(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData discoveryData)
        {
            try
            {
                System.Collections.Hashtable outputTable = new System.Collections.Hashtable();
                int printerID = 0;
                DiscoveryInfo discInfo = new DiscoveryInfo();
                discInfo.PrinterID = printerID;
                discInfo.IPAddress = discoveryData.IpAddressDecimal;
                discInfo.IPXAddress = discoveryData.IPXAddress;
                discInfo.MACAddr = discoveryData.MACAddress;
                discInfo.SysObjID = discoveryData.SysObjectID;
                System.Collections.ArrayList discInfoList = new System.Collections.ArrayList();
                discInfoList.Add(discInfo);
                outputTable.Add(printerID, discInfoList);
                long deviceInfoDesired = 0x0002000000000000L;
                CTalriraDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
                deviceInfo.GetDeviceInfo(ref outputTable, deviceInfoDesired);
                deviceInfo.Cleanup();
                discInfoList = (System.Collections.ArrayList)outputTable[printerID];
                if (discInfoList == null)
                {
                    return new Obrefen.CWW.Discovery.RegistrationSession_WebServiceInfo(-1, -1);
                }

                for (int i = 0; i < discInfoList.Count; i++)
                {
                    string objName = discInfoList[i].GetType().Name;
                    if (objName == "RegistrationSession_WebServiceInfo")
                    {
                        Obrefen.CWW.Discovery.RegistrationSession_WebServiceInfo rsws = (Obrefen.CWW.Discovery.RegistrationSession_WebServiceInfo)discInfoList[i];
                        if (m_traceLevel.TraceVerbose == true && discoveryData != null)
                        {
                            ErrorLog.getInstance().logInfo("GetRegistrationSessionWebServiceState for ipAddress=" + discoveryData.IpAddressDecimal + " RegistrationEnabled=" + rsws.RegistrationEnabled.ToString() + " SessionEnabled=" + rsws.SessionEnabled.ToString());
                        }
                        return rsws;
                    }
                }
            }
            catch (Exception ex)
            {
                if (discoveryData != null)
                {
                    ErrorLog.getInstance().logError("GetRegistrationSessionWebServiceState for ipAddress=" + discoveryData.IpAddressDecimal + " " + ex.ToString());
                }
                else
                {
                    ErrorLog.getInstance().logError(ex.ToString());
                }
            }
            return new Obrefen.CWW.Discovery.RegistrationSession_WebServiceInfo(-1, -1);
        }

        private void GetServiceIndexStatus(TList<XcmSvcMonServiceTable> xcmSvcMonServiceTableList, System.Collections.Generic.List<XcmSvcMonServiceTableRow> rowList)
        {
            foreach (XcmSvcMonServiceTableRow ssmt in rowList)
            {
                foreach (XcmSvcMonServiceTable xsmst in xcmSvcMonServiceTableList)
                {
                    if (xsmst.XcmSvcMonServiceIndex == ssmt.RowIndex)
                    {
                        ssmt.XcmSvcMonServiceStateDetail = xsmst.XcmSvcMonServiceStateDetail;
                    }
                }
            }
        }
    }
}
