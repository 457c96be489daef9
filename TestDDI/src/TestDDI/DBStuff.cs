using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using Obrefen.CWW.Discovery;
using Obrefen.Net.Utilities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace TestDDI
{
    /// <summary>
    /// Loads the discovery table into memory and collects the distinct device types, the IPX
    /// networks, and the subnets found from the device IP addresses. The column-name constants must
    /// match the DiscoveryData schema, because the ordinals are looked up by these names.
    /// </summary>
    internal class DBStuff : BaseDB
    {
        #region DBColumn Defines

        public const string DISCOVERY_TABLE_NAME = "DiscoveryData";

        public const string DISCOVERY_DATA_KEY = "PrimKey";
        public const string DISCOVERY_DATA_PRINTER = "deviceType";

        //OID Match entry for display names
        public const string DISCOVERY_DATA_MAC = "MACAddress";
        public const string DISCOVERY_DATA_IP_INT = "ipAddressInt";
        public const string DISCOVERY_DATA_IP_DEC = "ipAddressDecimal";

        //SNMPv2->system
        public const string DISCOVERY_DATA_SYSDESCR = "sysDescr";
        public const string DISCOVERY_DATA_SYSOBJECTID = "sysObjectID";
        public const string DISCOVERY_DATA_SYSNAME = "sysName";
        public const string DISCOVERY_DATA_SYSLOCATION = "sysLocation";

        //HostResources
        public const string DISCOVERY_DATA_HRDEVICESTATUS = "hrDeviceStatus";
        public const string DISCOVERY_DATA_HRPRINTERSTATUS = "hrPrinterStatus";
        public const string DISCOVERY_DATA_HRPRINTERDECTEDERRORSTATE = "hrPrinterDetectedErrorState";

        //Agent Fields
        // Discovery Specific Fields
        public const string DISCOVERY_DATA_DISCOVERYDATE = "discoveryDate";
        public const string DISCOVERY_DATA_LAST_COMM = "lastCommunication";
        public const string DISCOVERY_DATA_HRDEVICEDESCR = "hrDeviceDescr";
        public const string DISCOVERY_DATA_LHRDEVICEINDEX = "hrDeviceIndex";

        //Agent.Enterprise Discovery Specific Fields
        public const string DISCOVERY_DATA_GET_COMM_STR = "GetCommunityString";
        public const string DISCOVERY_DATA_SET_COMM_STR = "SetCommunityString";
        public const string DISCOVERY_DATA_TRAP_COMM_STR = "TrapCommunityString";
        public const string DISCOVERY_DATA_SUBNET = "Subnet";
        public const string DISCOVERY_DATA_IMPORTED = "imported";

        //General System Fields for Windows and Non-Windows discovered systems
        public const string DISCOVERY_DATA_SERIALNUM = "SerialNumber";
        public const string DISCOVERY_DATA_COLOR = "ColorSupport";
        public const string DISCOVERY_DATA_FIRMWARE = "Firmware";
        public const string DISCOVERY_DATA_PPM = "PPM";
        public const string DISCOVERY_DATA_PAGECOUNT = "pageCount";
        public const string DISCOVERY_DATA_PAGECOUNTUNIT = "pageCountUnit"; //kByte or Pages
        public const string DISCOVERY_DATA_DUPLEX = "Duplexsupport";
        public const string DISCOVERY_DATA_IPXNETWORK = "IPXNetwork";
        public const string DISCOVERY_DATA_IPXADDRESS = "IPXAddress";
        public const string DISCOVERY_DATA_MODEL = "Model";
        public const string DISCOVERY_DATA_DNSNAME = "DNSName";
        public const string DISCOVERY_DATA_IPXSERVNAME = "IPXServiceName";
        public const string DISCOVERY_DATA_WMIVER = "WMIVersion";
        public const string DISCOVERY_DATA_WMIDAT = "WMIData";

        #endregion

        //public variables
        public string sqlConnStr = "user id=sa;password=; Data Source=(local); Initial Catalog=TalriraDBDiscovery";

        //Private variables
        private ArrayList m_DeviceData;
        private ArrayList m_DeviceTypes;
        private ArrayList m_IPAddresses;
        private ArrayList m_KnownSubnets;
        private ArrayList m_KnownSubnetMasks;
        public String m_SuggestedSubnetMask;
        private ArrayList m_IPXNetworks;

        private string orig_sqlConnStr;
        private string m_User;
        private string m_Password;
        private string m_DBName;
        private string m_ServerName;
        private string m_Error;

        public event AmtCompleteEventHandler AmtComplete;
        protected virtual void OnAmtCompleteChanged(AmtCompleteArg e)
        {
            if (AmtComplete != null) // If there are events to process
                AmtComplete(this, e); // Raise the event(s)
        }

        public event ConnectionStatusEventHandler ConnStatus;
        protected virtual void OnConnectionStatusChange(ConnStatusArg e)
        {
            if (ConnStatus != null) // If there are events to process
                ConnStatus(this, e); // Raise the event(s)
        }

        /*
        // Get/Sets
        */
        public string Username
        {
            get { return m_User; }
            set { m_User = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public string DBName
        {
            get { return m_DBName; }
            set { m_DBName = value; }
        }

        public string Servername
        {
            get { return m_ServerName; }
            set { m_ServerName = value; }
        }

        public ArrayList DeviceData
        {
            get { return m_DeviceData; }
        }

        public ArrayList DeviceTypes
        {
            get { return m_DeviceTypes; }
        }

        public ArrayList IPSubnets
        {
            get { return m_KnownSubnets; }
        }

        public ArrayList IPSubnetMasks
        {
            get { return m_KnownSubnetMasks; }
            set { m_KnownSubnetMasks = value; }
        }

        public ArrayList IPXNetworks
        {
            get { return m_IPXNetworks; }
        }

        public string LastError
        {
            get { return m_Error; }
        }

        public DBStuff()
        {
            m_DeviceData = new ArrayList();
            m_DeviceTypes = new ArrayList();
            m_IPAddresses = new ArrayList();
            m_KnownSubnets = new ArrayList();
            m_KnownSubnetMasks = new ArrayList();
            m_IPXNetworks = new ArrayList();

            // Fetch our Database name and credentials from our registry
            try
            {
                // On failure sqlConnStr becomes null and m_Error holds the message. The final
                // check then overwrites m_Error with a generic message, so the original error text
                // is lost.
                sqlConnStr = DiscoDsn.GetDiscoDsn();
                orig_sqlConnStr = sqlConnStr;
            }
            catch (ArgumentException e1)
            {
                sqlConnStr = null;
                m_Error = e1.Message;
            }
            catch (System.Security.SecurityException e2)
            {
                sqlConnStr = null;
                m_Error = e2.Message;
            }
            catch (System.ObjectDisposedException e3)
            {
                sqlConnStr = null;
                m_Error = e3.Message;
            }
            catch (System.UnauthorizedAccessException e4)
            {
                sqlConnStr = null;
                m_Error = e4.Message;
            }
            catch (System.IO.IOException e5)
            {
                sqlConnStr = null;
                m_Error = e5.Message;
            }

            if (sqlConnStr != null)
            {
                ParseSQLConnStr();
            }
            else
            {
                m_Error = "Unable to fetch CWW database key from registry.";
            }
        } //DBStuff()

        private void ParseSQLConnStr()
        {
            // The pattern requires the keys in exactly this order and this spelling, with \w-only
            // values, so a password containing punctuation will not match. On no match every group
            // is empty and all four fields become empty strings, with no error raised.
            Regex r1 = new Regex(@"user id=(?<user>\w*);password=(?<pass>\w*);database=(?<dbname>\w*);server=(?<sname>.*)");
            Match m = r1.Match(sqlConnStr);
            m_User = m.Groups["user"].Value;
            m_Password = m.Groups["pass"].Value;
            m_DBName = m.Groups["dbname"].Value;
            m_ServerName = m.Groups["sname"].Value;
        } // ParseSQLConnStr()

        // GetDeviceCountFromDB()
        public int GetDeviceCountFromDB()
        {
            // Returns -1 when the count cannot be read. Only IndexOutOfRangeException is caught,
            // so database exceptions reach the caller.
            int intDBDeviceCount = -1;

            try
            {
            string strCadena = "MyCol";
            string strSql = "SELECT COUNT(*) AS " + strCadena + " FROM DiscoveryData";

            try
            {

                using (var IDataReader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strSql))
                {
                    IDataReader.Read();

                    int Ordinal0 = IDataReader.GetOrdinal(strCadena);
                    intDBDeviceCount = IDataReader.GetInt32(Ordinal0);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                m_Error = e.Message;
            }
            }
            catch (IndexOutOfRangeException e)
            {
                m_Error = e.Message;
            }

            return intDBDeviceCount;
        } //GetDeviceCountFromDB()

        /// <summary>
        /// Refills the device data and the derived lists from the database. Any previously
        /// loaded devices are discarded first.
        /// </summary>
        public void GetDevicesFromDB()
        {
            int iMaxCount = 0;
            ConnStatusArg conVar = new ConnStatusArg();

            // Ensure that the database provider and optionally the connection
            // is supplied - we don't want nulls floating around..
            if (sqlConnStr == null)
            {
                conVar.bConnected = false;
                conVar.strError = "SQL Connection String is NULL";
                OnConnectionStatusChange(conVar);
            }

            // Zero out our stats first
            m_DeviceData.Clear();
            m_DeviceTypes.Clear();
            m_IPAddresses.Clear();
            m_IPXNetworks.Clear();
            m_KnownSubnets.Clear();
            m_KnownSubnetMasks.Clear();

            try
            {
            string strCadena = "MyCol";
            string strSql = "SELECT COUNT(*) AS " + strCadena + " FROM DiscoveryData";

            try
            {

                using (var IDataReader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strSql))
                {
                // If no row comes back, iMaxCount stays 0, and progress events then report a
                // current count above the maximum.
                if (IDataReader.Read())
                   {
                       int Ordinal0 = IDataReader.GetOrdinal(strCadena);
                       iMaxCount = IDataReader.GetInt32(Ordinal0);

                   }
                }

                strSql = "Select PrimKey, deviceType, sysDescr, ipAddressDecimal, sysObjectID, MACAddress, IPXNetwork, IPXAddress, Firmware from DiscoveryData";
                using (var  IDataReader1 = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strSql))
                {                

                    //get the ordinal
                      int iOrd0 = IDataReader1.GetOrdinal(DISCOVERY_DATA_KEY);
                      int iOrd1 = IDataReader1.GetOrdinal(DISCOVERY_DATA_PRINTER);
                      int iOrd2 = IDataReader1.GetOrdinal(DISCOVERY_DATA_SYSDESCR);
                      int iOrd3 = IDataReader1.GetOrdinal(DISCOVERY_DATA_IP_DEC);
                      int iOrd4 = IDataReader1.GetOrdinal(DISCOVERY_DATA_SYSOBJECTID);
                      int iOrd5 = IDataReader1.GetOrdinal(DISCOVERY_DATA_MAC);
                      int iOrd6 = IDataReader1.GetOrdinal(DISCOVERY_DATA_IPXNETWORK);
                      int iOrd7 = IDataReader1.GetOrdinal(DISCOVERY_DATA_IPXADDRESS);
                      int iOrd8 = IDataReader1.GetOrdinal(DISCOVERY_DATA_FIRMWARE);

                        
                    DBItem dev;
                    // One args object is reused for every row, so a handler that keeps a reference
                    // sees its count change later.
                    AmtCompleteArg adv = new AmtCompleteArg();
                    adv.m_MaxCount = iMaxCount;

                    while (IDataReader1.Read()) 
                    {
                        dev = new DBItem();

                        //populate the DBItem structure
                        if (!IDataReader1.IsDBNull(iOrd0))
                            dev.PrtID = IDataReader1.GetInt32(iOrd0);

                        if (!IDataReader1.IsDBNull(iOrd1))
                        {
                            dev.DevType = IDataReader1.GetInt32(iOrd1);
                            // Contains on an ArrayList is a linear scan, so building the distinct
                            // lists costs O(rows × distinct values).
                            if (!m_DeviceTypes.Contains(dev.DevType))
                                m_DeviceTypes.Add(dev.DevType);
                        }
                        if (!IDataReader1.IsDBNull(iOrd2))
                        {
                            dev.SysDesc = IDataReader1.GetString(iOrd2);
                        }
                        if (!IDataReader1.IsDBNull(iOrd3))
                        {
                            dev.IPAddress = IDataReader1.GetString(iOrd3);
                            m_IPAddresses.Add(dev.IPAddress);
                        }
                        // IPX is recorded only when both the network and the address are present,
                        // and is stored as "network:address".
                        if ((!IDataReader1.IsDBNull(iOrd6)) && (!IDataReader1.IsDBNull(iOrd7)))
                        {
                            dev.IPXAddress = IDataReader1.GetString(iOrd6) + ":" + IDataReader1.GetString(iOrd7);
                            if (!m_IPXNetworks.Contains(IDataReader1.GetString(iOrd6)))
                                m_IPXNetworks.Add(IDataReader1.GetString(iOrd6));
                        }
                        if (!IDataReader1.IsDBNull(iOrd5))
                        {
                            dev.MACAddress = IDataReader1.GetString(iOrd5);
                        }
                        if (!IDataReader1.IsDBNull(iOrd4))
                        {
                            dev.SysObjID = IDataReader1.GetString(iOrd4);
                        }
                        if (!IDataReader1.IsDBNull(iOrd8))
                        {
                            dev.FirmwareLvl = IDataReader1.GetString(iOrd8);
                        }

                        //final add to m_DeviceData
                        m_DeviceData.Add(dev);
                        // Counts all of m_DeviceData, which holds only the rows from this query.
                        adv.m_CurrCount = m_DeviceData.Count;
                        OnAmtCompleteChanged(adv);
                    }

                    conVar.bConnected = true;
                    conVar.strError = "";
                    OnConnectionStatusChange(conVar);
                }

                // Works only from the IP addresses gathered in this call, and it runs after the
                // connected event has already been raised.
                AddressUtil.DetermineSubnets(m_IPAddresses, m_KnownSubnets, m_KnownSubnetMasks, m_SuggestedSubnetMask);
            }
            catch (NotSupportedException e)
            {
                conVar.bConnected = false;
                conVar.strError = e.Message;
                OnConnectionStatusChange(conVar);
            }
            catch (IndexOutOfRangeException e)
            {
                conVar.bConnected = false;
                conVar.strError = e.Message;
                OnConnectionStatusChange(conVar);
            }
            }
            catch (NotSupportedException e)
            {
                conVar.bConnected = false;
                conVar.strError = e.Message;
                OnConnectionStatusChange(conVar);
            }
            catch (IndexOutOfRangeException e)
            {
                conVar.bConnected = false;
                conVar.strError = e.Message;
                OnConnectionStatusChange(conVar);
            }
        } //GetDevicesFromDB()
    }
}
