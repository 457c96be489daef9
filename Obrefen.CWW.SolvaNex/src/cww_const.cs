using System.Collections;
using System.ComponentModel;
using System;
using System.Threading;
using System.Diagnostics;
using System.Collections.Specialized;
using Obrefen.Net.Utilities;
using Obrefen.Net.Address;
using MimeZo.Services;

namespace Obrefen.CWW.SolvaNex
{
    /// <summary>
    /// Summary description for Const.
    /// </summary>
    public class Const
    {
        /// <summary>
        /// PRIMKEY holds the same column name, so either constant addresses the same field.
        /// </summary>
        public const string PRIM_KEY = "PrimKey";
        public const int COMMAND_TIMEOUT = 60;

        /// <summary>
        /// The trailing semicolon is part of the value, so comparisons and concatenations using it
        /// carry the separator.
        /// </summary>
        public const string talriraPatchSoftware = "xeroxpatchsoftware;";
        public const string talriraPatchNCSoftware = "xeroxnetworkcontrollersoftware;";
        public const string talriraPatchNotSupported = "NA";
        public const string talriraPatchNotInstalled = "No Patches Installed";

        public const string IPXSERVERS = "IPXServers";
        public const string DISCOVERY_TABLE_NAME = "DiscoveryData";
        public const string IPSUBNETS = "IPSubnets";
        public const string COMPUTERDOMAINS_TABLE_NAME = "ComputerDomains";
        public const string COMPUTERS_TABLE_NAME = "DiscoveryComputers";
        public const string COMPUTER_NAMES_IN_DOMAIN = "ComputerNamesInDomain";
        public const string EXCLUDE = "ExclusionSettings";
        public const string DISCOVERED_BY = "DiscoveredBy";
        public const string SWEEP_SETTINGS = "SweepSettings";

        public const string DISC_BY_METHODPK = "MethodPK";
        public const string DISC_BY_DD_PK = "DeviceDataPK";
        public const string DISC_BY_FOUND = "CurrentFound";

        public const string SWEEP_RANGE_IP_START_INT = "SwpRanIPStartInt";
        public const string SWEEP_RANGE_IP_START = "SwpRanIPStart";
        public const string SWEEP_RANGE_IP_END = "SwpRanIPEnd";
        public const string SWEEP_RANGE_IP_MASK = "SwpRanIPMask";
        public const string SWEEP_DNS_NAME = "SwpDnsName";
        public const string SWEEP_COMMENT = "SwpComment";

        public const string IPXSRV_NAME = "ServerName";
        public const string IPXSRV_EXTERNAL = "IPXNetwork";
        public const string IPXSRV_INTERNAL = "IPXNetworkInternal";
        public const string IPXSRV_ADDRESS = "IPXAddress";
        public const string IPXSRV_HOPCNT = "HopCount";
        public const string IPXSRV_AUTO = "AutoAdd";
        public const string IPXSRV_MANADD = "ManualAdd";
        public const string IPXSRV_SELSVR = "SelectedSvr";
        public const string IPXSRV_SELADD = "SelectedAdd";

        public const string IPSUB_ADD = "Address";
        public const string IPSUB_ADDINT = "AddressInt";
        public const string IPSUB_MASK = "Mask";
        public const string IPSUB_HOP = "Hopcount";

        public const string EX_TYPE = "ExcludeType";
        public const string EX_START_INT = "StartAddrInt";
        public const string EX_START = "StartAddr";
        public const string EX_END = "EndAddr";
        public const string EX_MASK = "Mask";
        public const string EX_DNS_NAME = "DnsName";
        public const string EX_COMMENT = "Comment";

        public const string DISCOVERY_DATA_PRINTER = "deviceType";
        public const string DISCOVERY_DATA_MAC = "MACAddress";
        public const string DISCOVERY_DATA_IP_INT = "ipAddressInt";
        public const string DISCOVERY_DATA_IP_DEC = "ipAddressDecimal";
        public const string DISCOVERY_DATA_SYSDESCR = "sysDescr";
        public const string DISCOVERY_DATA_SYSOBJECTID = "sysObjectID";
        public const string DISCOVERY_DATA_SYSNAME = "sysName";
        public const string DISCOVERY_DATA_SYSLOCATION = "sysLocation";
        public const string DISCOVERY_DATA_SYSUPTIME = "sysUptime";
        public const string DISCOVERY_DATA_SYSSERVICES = "sysServices";
        public const string DISCOVERY_DATA_HRDEVICESTATUS = "hrDeviceStatus";
        public const string DISCOVERY_DATA_HRPRINTERSTATUS = "hrPrinterStatus";
        public const string DISCOVERY_DATA_HRPRINTERDECTEDERRORSTATE = "hrPrinterDetectedErrorState";
        public const string DISCOVERY_DATA_DISCOVERYDATE = "discoveryDate";
        public const string DISCOVERY_DATA_LAST_COMM = "lastCommunication";
        public const string DISCOVERY_DATA_HRDEVICEDESCR = "hrDeviceDescr";
        public const string DISCOVERY_DATA_LHRDEVICEINDEX = "hrDeviceIndex";
        public const string DISCOVERY_DATA_GET_COMM_STR = "GetCommunityString";
        public const string DISCOVERY_DATA_SET_COMM_STR = "SetCommunityString";
        public const string DISCOVERY_DATA_TRAP_COMM_STR = "TrapCommunityString";
        public const string DISCOVERY_DATA_SUBNET = "Subnet";
        public const string DISCOVERY_DATA_IMPORTED = "HasBeenImported";
        public const string DISCOVERY_DATA_REASON = "importReason";
        public const string DISCOVERY_DATA_SERIALNUM = "SerialNumber";
        public const string DISCOVERY_DATA_SERVICETAG = "ServiceTag";
        public const string DISCOVERY_DATA_COLOR = "ColorSupport";
        public const string DISCOVERY_DATA_FIRMWARE = "Firmware";
        public const string DISCOVERY_DATA_NIC_FIRMWARE = "NicFirmware";
        public const string DISCOVERY_DATA_NIC_MODEL = "NicModel";
        public const string DISCOVERY_DATA_PPM = "PPM";
        public const string DISCOVERY_DATA_PAGECOUNT = "pageCount";
        public const string DISCOVERY_DATA_PAGECOUNTUNIT = "pageCountUnit";
        public const string DISCOVERY_DATA_DUPLEX = "Duplexsupport";
        public const string DISCOVERY_DATA_IPXNETWORK = "IPXNetwork";
        public const string DISCOVERY_DATA_IPXADDRESS = "IPXAddress";
        public const string DISCOVERY_DATA_MANUFACTURER = "Manufacturer";
        public const string DISCOVERY_DATA_MODEL = "Model";
        public const string DISCOVERY_DATA_DNSNAME = "DNSName";
        public const string DISCOVERY_DATA_DNS_REVERSE_LOOKUP_SUCCEEDED = "DnsReverseLookupSucceeded";
        public const string DISCOVERY_DATA_IPXSERVNAME = "IPXServiceName";
        public const string DISCOVERY_DATA_MIB_LANG = "prtMibLang";
        public const string DISCOVERY_DATA_MIB_COUNTRY = "prtMibCountry";
        public const string DISCOVERY_DATA_CONSOLE_LANG = "prtConsoleLang";
        public const string DISCOVERY_DATA_CONSOLE_COUNTRY = "prtConsoleCountry";
        public const string DISCOVERY_DATA_KEYBOARD_LANG = "prtLUIKeyboardLang";
        public const string DISCOVERY_DATA_MARK_TECH = "prtMarkerMarkTech";
        public const string DISCOVERY_DATA_IFDESCR = "ifDescr";
        public const string DISCOVERY_DATA_MEMSIZE = "hrMemSize";
        public const string DEVICE_BILLING_CONFIGURATION = "prtBillingConfiguration";
        public const string DEVICE_BILLING_IMPRESSIONS = "prtBillingImpressions";
        public const string DISCOVERY_DATA_SYSCONTACT = "sysContact";
        public const string DISCOVERY_DATA_TZ = "timeZone";
        public const string DISCOVERY_DATA_PO_CNT = "prtPowerOnCnt";
        public const string DISCOVERY_DATA_TR_CAP = "trapsCapable";
        public const string DISCOVERY_DATA_TR_INST = "trapsInstalled";
        public const string DISCOVERY_DATA_TR_EC = "trapsErrorCode";
        public const string DISCOVERY_DATA_FD_AVAIL = "fixedDiskPresent";
        public const string DISCOVERY_DATA_FD_SIZE = "fixedDiskSize";
        public const string DISCOVERY_DATA_WEB = "webEnabled";
        public const string DISCOVERY_DATA_HTTPS_ENABLED = "HttpsEnabled";
        public const string DISCOVERY_ALLOW_FEATURE_INSTALLATION_FILE_UPDATE = "prtAllowFeatureInstallationFile";
        public const string DISCOVERY_DATA_FIRMWARE_ENABLED = "FirmWareUpgradeEnabled";
        public const string DISCOVERY_DATA_SCAN = "scanInstalled";
        public const string DISCOVERY_DATA_SCAN_F = "scanFileCapable";
        public const string DISCOVERY_DATA_SCAN_E = "scanEmailCapable";
        public const string DISCOVERY_DATA_SCAN_LF = "scanLanFaxCapable";
        public const string DISCOVERY_DATA_SCAN_IF = "scanIFaxCapable";
        public const string DISCOVERY_DATA_FAX = "faxInstalled";
        public const string DISCOVERY_DATA_FAX_CAP = "faxCapable";
        public const string DISCOVERY_DATA_ADV_FIN = "advFinisherInstalled";
        public const string DISCOVERY_DATA_DETAIL = "detailUsageCntSupported";
        public const string DISCOVERY_DATA_LAST_DATA_RETRIEVAL = "lastDataRetrieval";
        public const string DISCOVERY_DATA_COLOR_PPM = "ColorPPM";
        public const string DISCOVERY_DATA_SUBNET_MASK = "SubnetMask";
        public const string DISCOVERY_DATA_IPv4 = "IPv4";
        public const string DISCOVERY_DATA_IPv6 = "IPv6";
        public const string DISCOVERY_DATA_PREFIX = "Prefix";
        public const string DISCOVERY_DATA_IPV6_NETWORKADDRESS = "IPv6NetworkAddress";
        public const string DISCOVERY_DATA_SUBNET_MASK_CALC = "SubnetMaskCalc";
        public const string DISCOVERY_DATA_GATEWAY_ADDRESS = "GatewayAddress";
        public const string DISCOVERY_DATA_CUSTOMER_ASSET_NUMBER = "CustomerAssetNumber";
        public const string DISCOVERY_DATA_OBREFEN_ASSET_NUMBER = "ObrefenAssetNumber";
        public const string DISCOVERY_DATA_USE_SNMPV3 = "UseSnmpV3";
        public const string DISCOVERY_DATA_DISCOVERY_PROTOCOL = "DiscoveryProtocol";
        public const string DISCOVERY_DATA_FAX_DESCR = "faxDescr";
        public const string DISCOVERY_DATA_FAX_STATUS = "faxStatus";
        public const string DISCOVERY_DATA_FAX_PHONE_NUMBER = "faxPhoneNumber";
        public const string DISCOVERY_DATA_ADV_FINISHER_PROPERTIES = "advFinisherProperties";
        public const string DISCOVERY_DATA_SCAN_DESCR = "scanDescr";
        public const string DISCOVERY_DATA_SCAN_STATUS = "scanStatus";
        public const string DISCOVERY_DATA_IPADDRESS_SOURCE = "ipAddressSource";
        public const string DISCOVERY_DATA_OLDMACADDRESS = "OldMacAddress";
        public const string DISCOVERY_DATA_MACADDRESSCHANGED = "MacAddressChanged";
        public const string DISCOVERY_DATA_PRINTERUID = "PrinterUID";
        public const string DISCOVERY_DATA_JBACONFIGURED = "JBAConfigured";
        public const string DISCOVERY_DATA_ACTINGASROUTER = "actingAsRouter";
        public const string DISCOVERY_DATA_BASICMETERREADDATE = "BasicMeterReadDate";
        public const string DISCOVERY_DATA_REMOTECONSOLEPANEL = "RemoteConsolePanelValue";
        public const string DISCOVERY_DATA_CLONEFILE_ENABLED = "CloneFileEnabled";
        public const string DISCOVERY_DATA_FIRMWAREPATCHVERSION = "FirmwarePatchVersion";

        public const string COMMUNITY_NAMES = "CommunityStrings";
        public const string COMM_NAMES_TYPE = "CommStringType";
        public const string COMM_NAMES_STRING = "CommString";

        public const string TRAP_CURRENT = "TrapCurrentSettings";
        public const string TC_NEWPORT = "newTrapPort";
        public const string TC_PORT = "trapPort";
        public const string TC_Comm = "trapCommunity";
        public const string TC_IPADD = "trapIPAddress";
        public const string TC_IPXADD = "trapIPXAddress";

        public const string SNMPV3_SETTINGS_CONTEXT_NAME = "contextName";
        public const string SNMPV3_SETTINGS_AUTHENTICATION_VALUE = "authenticationValue";
        public const string SNMPV3_SETTINGS_ENCRYPTION_VALUE = "encryptionValue";
        public const string SNMPV3_SETTINGS_USER_NAME = "userName";
        public const string SNMPV3_SETTINGS_IS_CODEWORD_BASED_ACCESS = "isPasswordBasedAccess";
        public const string SNMPV3_SETTINGS_ENCRYPTION_PROTOCOL = "EncryptionProtocol";
        public const string SNMPV3_SETTINGS_ENCRYPTION_PRIVACY_PROTOCOL = "EncryptionPrivacyProtocol";

        public const string PRIMKEY = "PrimKey";
        public const string ADDDEVICEASYNC = "AddDeviceAsync";
        public const string ADD_DEV_TYPE = "AsyncType";
        public const string ADD_DEV_IP_DEC = "ipAddressDecimal";
        public const string ADD_DEV_NETMASK = "SubnetMask";
        public const string DEVICE_IDENTIFIER1 = "DeviceIdentifier1";
        public const string DEVICE_IDENTIFIER2 = "DeviceIdentifier2";
        public const string DISCOVERY_PARAM1 = "DiscoveryParam1";
        public const string DISCOVERY_PARAM2 = "DiscoveryParam2";

        public const string CO_COMPROWID = "co_CompRowID";
        public const string CO_COMPUID = "co_CompUID";
        public const string CO_DOMNAMECURRENT = "co_DomNameCurrent";
        public const string CO_DOMNAMEPREVIOUS = "co_DomNamePrevious";
        public const string CO_COMPNAMECURRENT = "co_CompNameCurrent";
        public const string CO_COMPNAMEPREVIOUS = "co_CompNamePrevious";
        public const string CO_NAMEDNS = "co_NameDNS";
        public const string CO_NAMEACTIVEDIRECTORY = "co_NameActiveDirectory";
        public const string CO_HASBEENIMPORTED = "co_HasBeenImported";
        public const string CO_BASIC_DATA_STATUS_CODE = "co_BasicDataStatusCode";
        public const string CO_DETAIL_DATA_STATUS_CODE = "co_DetailDataStatusCode";
        public const string CO_INMASTERBROWSERLIST = "co_InMasterBrowserList";
        public const string CO_ICMPPINGSTATE = "co_ICMPPingState";
        public const string CO_BESTIPADDRESS = "co_BestIPAddress";
        public const string CO_BESTMACADDRESS = "co_BestMACAddress";
        public const string CO_OSTYPEID = "co_OSTypeID";
        public const string CO_OSVERSION = "co_OSVersion";
        public const string CO_OSBUILDNUMBER = "co_OSBuildNumber";
        public const string CO_OSCOMMENT = "co_OSComment";
        public const string CO_OSMANUFACTURER = "co_OSManufacturer";
        public const string CO_OSSERIALNUMBER = "co_OSSerialNumber";
        public const string CO_OSSERVICEPACKLEVEL = "co_OSServicePackLevel";
        public const string CO_OSOWNERNAME = "co_OSOwnerName";
        public const string CO_OSTIMEZONE = "co_OSTimeZone";
        public const string CO_CPUNUMBEROFPROCESSORS = "co_CPUNumberOfProcessors";
        public const string CO_CPUTYPE = "co_CPUType";
        public const string CO_CPUSPEEDMHZ = "co_CPUSpeedMhz";
        public const string CO_CPULOADPERCENT = "co_CPULoadPercent";
        public const string CO_DEVTYPE = "co_DevType";
        public const string CO_DEVSERIALNUMBER = "co_DevSerialNumber";
        public const string CO_DEVMANUFACTURER = "co_DevManufacturer";
        public const string CO_DEVMODEL = "co_DevModel";
        public const string CO_DEVCHASSISTYPEBITFIELD = "co_DevChassisTypeBitField";
        public const string CO_DEVBIOSVERSION = "co_DevBIOSVersion";
        public const string CO_PHYSMEMTOTALMB = "co_PhysMemTotalMB";
        public const string CO_PHYSMEMFREEMB = "co_PhysMemFreeMB";
        public const string CO_HDISKTOTALMB = "co_HDiskTotalMB";
        public const string CO_HDISKFREEMB = "co_HDiskFreeMB";
        public const string CO_HDISKSPOOLERFREEMB = "co_HDiskSpoolerFreeMB";
        public const string CO_DISCOVERYDATE = "co_DiscoveryDate";
        public const string CO_BASIC_ATTEMPT_TIME = "co_BasicAttemptTime";
        public const string CO_BASIC_FETCH_TIME = "co_BasicFetchTime";
        public const string CO_DETAIL_ATTEMPT_TIME = "co_DetailAttemptTime";
        public const string CO_DETAIL_FETCH_TIME = "co_DetailFetchTime";

        public const string DO_DOMNAME = "do_DomName";
        public const string DO_FQDNSDOMNAME = "do_FQDNSDomName";
        public const string DO_MANAGEDDOM = "do_ManagedDom";
        public const string DO_NEWMANAGEDDOM = "do_NewManagedDom";
        public const string DO_TRUENETWORKDOM = "do_TrueNetworkDom";
        public const string DO_DOMSTATUSCODE = "do_DomStatusCode";
        public const string DO_LASTATTEMPTCOMM = "do_LastAttemptComm";
        public const string DO_LASTCOMM = "do_LastComm";
        public const string DO_ACTIVEDIRECTORY = "do_ActiveDirectory";
        public const string DO_TRUSTED = "do_Trusted";
        public const string DO_TRUSTING = "do_Trusting";
        public const string DO_NEWCOMPDISCOVERED = "do_NewCompDiscovered";
        public const string DO_COMPCHANGEDDOM = "do_CompChangedDom";
        public const string DO_COMPREMFROMDOM = "do_CompRemFromDom";

        public const string METHOD_SETTINGS_DISCTYPE = "DiscoveryType";
        public const string METHOD_SETTINGS_TIMEOUT = "Timeout";
        public const string METHOD_SETTINGS_RETRY = "Retry";
        public const string METHOD_SETTINGS_HOPCNT = "HopCount";
        public const string METHOD_SETTINGS_RESCAN = "RescanFlag";
        public const string METHOD_SETTINGS_NAME = "Name";

        public const string BROADCAST_SETTINGS_TABLE_NAME = "BroadcastSettings";
        public const string BROADCAST_SETTINGS_SUBNET_INT = "BCSubnetInt";
        public const string BROADCAST_SETTINGS_SUBNET = "BCSubnet";
        public const string BROADCAST_SETTINGS_SUBNET_MASK = "BCSubnetMask";

        public const string APP_REQUESTS = "AppRequests";
        public const string REQUEST_TYPE = "RequestType";
        public const string REQUEST_DATE = "RequestDate";
        public const string REQUEST_PARAM1 = "RequestParam1";
        public const string REQUEST_PARAM2 = "RequestParam2";

        public const string DISCOVERY_STATISTICS = "DiscoveryStatistics";
        public const string DISC_STATS_NAME = "StatisticsName";
        public const string DISC_STATS_DISCTYPE = "DiscoveryType";
        public const string DISC_STATS_START = "StartDate";
        public const string DISC_STATS_END = "EndDate";
        public const string DISC_STATS_PCMPLT = "PercentComplete";
        public const string DISC_STATS_CCODE = "CompletionCode";
        public const string DISC_STATS_ATTEMPTED = "cntAttempted";
        public const string DISC_STATS_DEVFND = "cntDevicesFound";
        public const string DISC_STATS_NEWDEVICES = "cntNewDevices";
        public const string DISC_STATS_CHGDEVICES = "cntDevicesChanged";
        public const string DISC_STATS_PRTFND = "cntPrintersFound";
        public const string DISC_STATS_NEWPRINTERS = "cntNewPrinters";
        public const string DISC_STATS_CHGPRINTERS = "cntPrinterChanged";

        /// <summary>
        /// Upper bound in characters for the customer and asset number fields named below.
        /// </summary>
        public const int ASSET_NUMBER_MAX_LENGTH = 32;

        /// <summary>
        /// Static readonly, so this runs once, on the first access to any static field of Const.
        /// Const members are copied into callers at compile time and never trigger this load. If
        /// the load throws, every later read of this field or REGVAL_CWW_DSN fails with a
        /// TypeInitializationException.
        /// </summary>
        public static readonly string REGKEY_BASE = MimeZo.Services.discoveryConfiguration.Load().BaseKey;
        /// <summary>
        /// Not readonly, so any code can reassign this at runtime and every later reader sees the
        /// new value.
        /// </summary>
        public static string REGVAL_CWW_DSN = "newCWWDSN";

        /// <summary>
        /// Mutable like REGVAL_CWW_DSN; it is a key name, not a flag.
        /// </summary>
        public static string ENCRYPTION_ENABLED = "Encryption_Enabled";


        /// <summary>
        /// Numbered from 1, so a default value of 0 matches neither member.
        /// </summary>
        public enum CertificateStatusAuditType
        {
            HTTPS = 1,
            HTTPSPLUS8021X = 2
        }

        /// <summary>
        /// Values 0 to 6 in order; the UI_ members start at 4, after the four non-UI lists.
        /// </summary>
        public enum E_IPXQUERY
        {
            AUTO_SRV_LIST	    = 0,
            AUTO_ADD_LIST	    = 1,
            SEL_SRV_LIST	    = 2,
            SEL_ADD_LIST	    = 3,
            UI_AUTO_ADD_LIST    = 4,
            UI_SEL_AADD_LIST    = 5,
            UI_SEL_MADD_LIST    = 6
        };

        /// <summary>
        /// Negative values are states other than a real setting: default, disabled and unknown.
        /// Only OFF = 0 and On = 1 describe an actual port state, and the declaration order does
        /// not follow the numbers.
        /// </summary>
        public enum PortAvailability
        {
            DEFAULT     = -1,
            DISABLED    = -2,            
            OFF	        = 0,
            On	        = 1,
            Unknown     = -3,
        };

        //"1.3.6.1.2.1.25.3.1.3"  SNMP OID for HREntry Processor Type
        public const string SNMP_HR_PROCESSOR_TYPE = "1.3.6.1.2.1.25.3.1.3";

        public const string REMOTE_SUPPLIES_ACTIVATION_PIN_SERVICE = "Remote PagePack PIN Service";
        public const string PAGEPACK_SUPPLIES_ACTIVATION_PIN_SERVICE = "PagePack PIN service";
        /// <summary>
        /// The value compared against to decide capability; any other number means not capable.
        /// </summary>
        public const int REMOTE_SUPPLIES_ACTIVATION_PIN_SERVICE_CAPABLE = 1;

        /// <summary>
        /// A prefix under the standard SNMP enterprises arc 1.3.6.1.4.1, so a device's sysObjectID
        /// falling in that subtree starts with this string.
        /// </summary>
        public const string Konica_Minolta_Sysobject_ID = "1.3.6.1.4.1.18334";

        public Const()
        {
        }

    }


    /// <summary>
    /// Summary description for DiscDeviceData.
    /// </summary>
    public class DiscDeviceData
    {
        Hashtable _oidData;
        /// <summary>
        /// Callers must assign a table before using the AddOrUpdate helpers; all of them
        /// dereference OidData without a null check.
        /// </summary>
        public Hashtable OidData
        {
            get{ return _oidData; }
            set{ _oidData = value; }
        }

        ITalriraAddress _talriraAddress;
            public string ipAddress
            {
                // Returns null rather than an empty string when no address is set.
                get{ return _talriraAddress == null ? null : _talriraAddress.ToString();}
                set 
                {
                    // Null and empty both clear the address, so reading ipAddress afterwards
                    // yields null, not "".
                    if(string.IsNullOrEmpty(value))
                    {
                        _talriraAddress = null;
                    }
                    else 
                    {
                        // Parsing is left to the TalriraAddress constructor, so any rejection of
                        // a bad string surfaces from there out of this setter.
                        this.TalriraAddress = new TalriraAddress(value);
                    }
                }
            }
        public ITalriraAddress TalriraAddress
        {
            get{ return _talriraAddress; }
            set { _talriraAddress = value; }
        }

        //dda utility functions(not strictly const specific, at least pending better placement)
        public void AddOrUpdateString(string key, string val)
        {
            if(!OidData.Contains(key))
            {
                OidData.Add(key, val);
            }
            else
            {
                OidData[key] = val;
            }
        }
        /// <summary>
        /// The value is passed through AsciiTest.CleanTrimmedValidString before storing, so the table
        /// may hold a different string than the one given.
        /// </summary>
        public void AddOrUpdateCleanTrimmedValidString(string key, string val)
        {
            if(!OidData.Contains(key))
            {
                OidData.Add(key, Obrefen.Text.Ascii.AsciiTest.CleanTrimmedValidString(val));
            }
            else
            {
                OidData[key] = Obrefen.Text.Ascii.AsciiTest.CleanTrimmedValidString(val);
            }
        }
        /// <summary>
        /// Stored boxed as Int32; reading it with an Int64 cast throws InvalidCastException, so
        /// readers must match the helper that wrote the key.
        /// </summary>
        public void AddOrUpdateInt(string key, int val)
        {
            if(!OidData.Contains(key))
            {
                OidData.Add(key, val);
            }
            else
            {
                OidData[key] = val;
            }
        }
        /// <summary>
        /// Stored boxed as Int64; a key written here cannot be unboxed as int, and the reverse
        /// holds for AddOrUpdateInt.
        /// </summary>
        public void AddOrUpdateInt64(string key, Int64 val)
        {
            if(!OidData.Contains(key))
            {
                OidData.Add(key, val);
            }
            else
            {
                OidData[key] = val;
            }
        }
    }

    /// <summary>
    /// Summary description for DnsNameMask.
    /// </summary>
    [Serializable]
    public class DnsNameMask
    {
         private string m_dnsName;
         private string m_mask;
         private string m_comment;

        public MethodSettingsSecurity methodSettingsSecurity { get; set; }

        public DnsNameMask()
        {
        }
        public DnsNameMask(string dnsName, string mask)
        {
            this.DnsName = dnsName;
            this.Mask = mask;
        }
        public DnsNameMask(string dnsName, string mask, string comment)
        {
            this.DnsName = dnsName;
            this.Mask = mask;
            this.DnsComment = comment;
        }

        /// <summary>
        /// Takes no comment; DnsComment stays null.
        /// </summary>
        public DnsNameMask(string dnsName, string mask, MethodSettingsSecurity methodSettingsSecuritys)
        {
            this.DnsName = dnsName;
            this.Mask = mask;
            this.methodSettingsSecurity = methodSettingsSecuritys;
        }
        public string DnsName
        {
            get { return m_dnsName; }
            set 
                    {
                        // An invalid name is dropped silently. The previous value stays, which is
                        // null on a new instance, so a constructor given a bad name builds an
                        // object whose DnsName is null and no error is raised.
                        if(ValidDnsName(value)) 
                        {
                            m_dnsName = value;
                        }
                    }
        }
        public string DnsComment 
        {
            get { return m_comment; }
            set { m_comment = value; }
        }
        public string Mask
        {
            get { return m_mask; }
            set 
                {
                    // Null, empty and "-1" all mean no mask and are stored unchecked. Any other
                    // value must pass NetTools validation. If it fails, ArgumentException is
                    // thrown before assignment, so the previous mask stays and the two- and
                    // three-argument constructors fail too.
                    if(value != null && string.Empty != value && "-1" != value && !NetTools.IsSubnetMaskValid(value))
                    {
                        throw new ArgumentException("invalid mask, mask=" + value);
                    }
                    m_mask = value; 
                }
        }

        /// <summary>
        /// Static so callers can pre-check a name and report it themselves, since the DnsName
        /// setter gives no signal on rejection.
        /// </summary>
        static public bool ValidDnsName(string dnsName)
        {
            return NetTools.IsDnsEntryFormatValid(dnsName);
        }
    }

    //generalized utility class
    public class ExceptionManagerWrapper
    {
        /// <summary>
        /// Every failure inside is swallowed, so publishing never throws back into the caller, but
        /// a failed write leaves no trace. This includes a denied source creation, a null
        /// additionalInfo and a formatting error.
        /// </summary>
        public static void Publish(Exception exception, NameValueCollection additionalInfo)
        {
            try
            {
                EventLog elog = new EventLog();
                string source = "Obrefen.CWW.Discovery.ElreTra.exe";
                string log = "Obrefen Discovery";
                // The source is registered under the "Obrefen Discovery" log on first use.
                // Creating a source needs rights the service account may not have, and then
                // nothing is logged.
                if(!EventLog.SourceExists(source))
                {
                    EventLog.CreateEventSource(source, log);
                }
                string formattedmessage = formatter(exception, additionalInfo);
                // Written through the static WriteEntry with event id 0, so the elog instance is
                // never used for writing and is only closed.
                EventLog.WriteEntry(source, formattedmessage, EventLogEntryType.Error, 0);
                elog.Close();
            }
            catch(System.Exception)
            {
            }
        }


        private static string formatter(Exception exception, NameValueCollection additionalInfo)
        {
            string result = "General information \r\n";

            result += "*********************************\r\n\r\n";

            result += "Additional info:\r\n";
            result += "caller stack:: ";
            // Only the first value stored under each key is written, and the key names are not.
            // Two values added under one key show only the first. additionalInfo must not be null;
            // a null makes Count throw, and Publish discards the entry.
            for(int i = 0; i < additionalInfo.Count; i++)
            {
                result += additionalInfo.GetValues(i)[0].ToString() + "\r\n \r\n";
            }

            result += "MachineName: " + Environment.MachineName + "\r\n";
            result += "TimeStamp: " + DateTime.Now.ToString() + "\r\n";
            result += "AppDomain: " + AppDomain.CurrentDomain.FriendlyName + "\r\n";
            result += "ThreadIdentity: " + "\r\n";
            // GetCurrent reports the process account, or the impersonated user when the calling
            // thread is impersonating.
            result += "WindowsIdentity: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToString() + "\r\n\r\n";

            result += "Exception information \r\n";

            result += "*********************************\r\n\r\n";

            result += "Exception Type: " + exception.GetType();
            int errorCode = 0;
            // The Win32 code is taken from the exception itself or from its direct inner exception
            // only. Deeper nesting, or no Win32Exception at all, gives 0.
            Win32Exception inner = exception as Win32Exception;
            if(inner == null)
            {
                // The cast is to the same type and always succeeds; exception must be non-null or
                // this line and the type line above throw.
                inner = (exception as Exception).InnerException as Win32Exception;
            }

            if(inner != null)
            {
                errorCode = inner.ErrorCode;
            }
            result += "Error Code: " + errorCode.ToString() + "\r\n";
            result += "Message: " + exception.Message + "\r\n";
            result += "Data: " + exception.Data + "\r\n";
            result += "Targetsite: " + exception.TargetSite + "\r\n";
            result += "Helplink: " + exception.HelpLink + "\r\n";
            result += "Source: " + exception.Source + "\r\n\r\n";


            result += "StackTrace information \r\n";

            result += "*********************************\r\n\r\n";

            result += "Source: " + exception.StackTrace + "\r\n\r\n";

            return result;
        }
    }


    /// <summary>
    /// Summary description for IpAddressMask.
    /// </summary>
    [Serializable]
    public class IpAddressMask
    {
        public String ipAddress;
        public String mask;
        public string        ipcomment;

        public MethodSettingsSecurity methodSettingsSecurity { get; set; }

        public IpAddressMask()
        {
        }
        public IpAddressMask(string ipAdd, string ipmask)
        {
            this.ipAddress = ipAdd;
            this.mask = ipmask;
        }
        public IpAddressMask(string ipAdd, string ipmask, string comment)
        {
            this.ipAddress = ipAdd;
            this.mask = ipmask;
            this.ipcomment = comment;
        }

        public IpAddressMask(string ipAdd, string ipmask, MethodSettingsSecurity methodSettingsSecuritys)
        {
            this.ipAddress = ipAdd;
            this.mask = ipmask;
            this.methodSettingsSecurity = methodSettingsSecuritys;
        }
    }

    /// <summary>
    /// Summary description for IpAddressRange.
    /// </summary>
    [Serializable]
    public class IpAddressRange
    {
        public String startIPAddress;
        public String endIPAddress;
        public String mask;       
        public string rangeComment;

        public MethodSettingsSecurity methodSettingsSecurity { get; set; }

        public IpAddressRange()
        {
        }
        public IpAddressRange(string start, string end, string ipmask)
        {
            this.startIPAddress = start;
            this.endIPAddress = end;
            this.mask = ipmask;
        }

        public IpAddressRange(string start, string end, string ipmask, MethodSettingsSecurity methodSettingsSecuritys)
        {
            this.startIPAddress = start;
            this.endIPAddress = end;
            this.mask = ipmask;
            this.methodSettingsSecurity = methodSettingsSecuritys;
        }

        public IpAddressRange(string start, string end, string ipmask, string comment)
        {
            this.startIPAddress = start;
            this.endIPAddress = end;
            this.mask = ipmask;
            this.rangeComment = comment;
        }
    }

    /// <summary>
    /// Summary description for IpSubnet.
    /// </summary>
    [Serializable]
    public class IpSubnet
    {
        public String subNetIP;
        public String subNetMask;
        public int subNetHopCnt;
        public String CWAd;

        public MethodSettingsSecurity methodSettingsSecurity { get; set; }
        public IpSubnet()
        {
        }
        public IpSubnet(string subnetIP, string ipmask, int hop)
        {
            this.subNetIP = subnetIP;
            this.subNetMask = ipmask;
            this.subNetHopCnt = hop;
        }

        public IpSubnet(string subnetIP, string ipmask, int hop, MethodSettingsSecurity methodSettingsSecuritys)
        {
            this.subNetIP = subnetIP;
            this.subNetMask = ipmask;
            this.subNetHopCnt = hop;
            this.methodSettingsSecurity = methodSettingsSecuritys;
        }
    }

    /// <summary>
    /// Summary description for IpxListEntry.
    /// </summary>
    public class IpxListEntry
    {
        public string ipxSrvName;
        public string ipxInternal;
        public string ipxExternal;
        public string ipxAddress;
        public int iHopcnt;
        public IpxListEntry()
        {
        }
        /// <summary>
        /// The external network comes before the internal one in the parameter list, the reverse of
        /// the field declaration order, so positional callers must follow this order.
        /// </summary>
        public IpxListEntry(string name, string ExtNetwork, string IntNetwork,string address, int hop)
        {
            this.ipxSrvName = name;
            ipxInternal = IntNetwork;
            ipxExternal = ExtNetwork;
            ipxAddress = address;
            iHopcnt = hop;
        }
    }
}
