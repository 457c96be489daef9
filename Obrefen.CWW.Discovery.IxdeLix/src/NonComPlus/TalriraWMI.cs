using System;
using System.EnterpriseServices;
using System.Collections;
using System.Management;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;
using System.ComponentModel;
using OSArchitectureType = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.OSArchitectureType;
using DETAIL_DATA_STATUS_CODE = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.DETAIL_DATA_STATUS_CODE;
using WmiDynamicData = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.WmiDynamicData;
using WmiData = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.WmiData;
using Service = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.Service;
using Application = Obrefen.CWW.Discovery.IxdeLix.TalriraWMI.Application;
namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
	/// <summary>
	/// This class is the .Net implementation of Obrefen Device Discovery 2.0 Wmi API. It uses System.Management
    /// namespace to access WMI API to get device Physical, Software, and Hardware information.
    /// This class is the non ComPlus version of the IxdeLix.TalriraWMI that is a ComPlus component.
    /// For new development, this non-ComPlus version is preferred.
	/// </summary>
    public class TalriraWMI : Obrefen.CWW.Discovery.IxdeLix.ITalriraWMI
    {
        #region ITalriraWMI properties and methods

        /// <summary>
        /// ITalriraWMI TraceLevelProperty
        /// </summary>
        public int TraceLevelProperty
        {
            get
            {
                return (int)m_traceLevel.Level;
            }
            set
            {
                // The int is cast without a range check. Values outside TraceLevel still assign.
                m_traceLevel.Level = (TraceLevel)value;
            }

        }
        /// <summary>
        /// Retrieve an list of attribute values that get from 
        /// the particular className of the computer information class
        /// </summary>
        /// <param name="ipAddress">DiscoveredDevice's Ip Address</param>
        /// <param name="className">className of particular class</param>
        /// <param name="attributeName">attributeName of a particular computer information class</param>
        private ArrayList GetAttributeValue(string ipAddress, String className,
        	String attributeName){
            ArrayList attributeValueList = new ArrayList();
            try
            {
                ManagementScope scope;
                WqlObjectQuery wqlQuery = new WqlObjectQuery();
                ConnectionOptions connOptions = new ConnectionOptions();

                // A fresh connection is made on every call with default credentials, so each
                // caller of this helper pays a separate WMI connect.
                scope = new ManagementScope("\\\\" + ipAddress + "\\root\\CIMV2", connOptions);
                scope.Connect();

                // The class and attribute names are concatenated straight into the WQL text, so
                // they must be valid WQL identifiers.
                wqlQuery.QueryString = "select " + attributeName + " from " + className;
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher(scope, wqlQuery, null);

                foreach (ManagementObject mgmtObj in searcher.Get())
                {
                    object objVal = mgmtObj[attributeName];
                    if (objVal != null)
                    {
                        attributeValueList.Add(objVal);
                    }
                }//  foreach (ManagementObject mgmtObj in searcher.Get())
            }
            catch (ManagementException wminEx)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + wminEx.ToString(), EventLogEntryType.Information);
                // Every failure returns null, while a query that matches no rows returns an empty
                // list; callers must handle both.
                return null;
            }
            catch (ArgumentException argEx)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + argEx.ToString(),
                    EventLogEntryType.Information);
                return null;
            }
            catch (NotSupportedException notSupEx)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + notSupEx.ToString(),
                    EventLogEntryType.Information);
                return null;
            }
            catch (OverflowException ovfEx)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + ovfEx.ToString(),
                    EventLogEntryType.Information);
                return null;
            }
            catch (COMException comEx)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + comEx.ToString(),
                    EventLogEntryType.Information);
                return null;
            }
            catch (Exception ex)
            {
                m_log.Log("ipAddress=" + ipAddress + " className=" + className
                    + " attributeName=" + attributeName + " "
                    + MethodBase.GetCurrentMethod().Name + " " + ex.ToString(),
                    EventLogEntryType.Information);
                return null;
            }
            return attributeValueList;
        }//GetAttributeValue(string className, String attributeName)
        /// <summary>
        /// Retrieve the OS architecture type
        /// </summary>
        public OSArchitectureType GetOSArchitectureType(string ipAddress)
        {
            if (String.IsNullOrEmpty(ipAddress))
            {
                if (m_traceLevel.TraceInfo)
                {
                    this.m_log.Log("Empty or null ipAddress passed to GetOSArchitectureType", System.Diagnostics.EventLogEntryType.Information);
                }

                return OSArchitectureType.Other;
            }
            // Only the first returned SystemType is examined.
            ArrayList archs = GetAttributeValue(ipAddress, "Win32_ComputerSystem", "SystemType");
            if (archs == null || archs.Count == 0)
            {
                return OSArchitectureType.Unknown;
            }
            else
            {
                string strArchs = archs[0].ToString();
                // "x64" is tested before "x86". Null or failed results give Unknown, while an
                // empty address gives Other.
                if (strArchs.ToLower().Contains("x64"))
                {
                    return OSArchitectureType.X64Based;
                }
                if (strArchs.ToLower().Contains("x86"))
                {
                    return OSArchitectureType.X86Based;
                }
                else
                {
                    return OSArchitectureType.Other;
                }
            }
        }//GetOSArchitectureType()

        /// <summary>
        /// Retrieve an ArrayList of installed program names
        /// </summary>
        public ArrayList GetListofInstalledPrograms(string ipAddress)
        {
            return GetAttributeValue(ipAddress, "Win32_Product", "Name");
        }//GetListofProgramsInstalled

        /// <summary>
        /// WmiConnect
        /// Connect to the Wmi interface
        ///  Since this method does not catch the exceptions, it is the responsibility
        /// of the caller to catch those exceptions.
        /// </summary>
        /// <param name="computerName"> computer host name</param> 
        /// <param name="ipAddress"> ForMostRepairCount/LifeCount and non-WRC devices</param> 
        public virtual DETAIL_DATA_STATUS_CODE WmiConnect(String computerName,
            String ipAddress)
        {
            ManagementScope scope;
            ConnectionOptions connOptions = new ConnectionOptions();
            DETAIL_DATA_STATUS_CODE connectionStatus = DETAIL_DATA_STATUS_CODE.UNKNOWN;

            // Exceptions not caught inside Connect propagate from here to the caller.
            Connect(out scope, ref connectionStatus, computerName, ipAddress, connOptions);
            return connectionStatus;
        }// WmiConnect(computerName, ipAddress)

        /// <summary>
        /// GetDynamicData -- Gets services and applications associated with the device.
        /// </summary>
        /// <param name="computerName"> computer host name</param> 
        /// <param name="ipAddress"> ForMostRepairCount/LifeCount and non-WRC devices</param> 
        public WmiDynamicData GetDynamicData(String computerName,
            String ipAddress, String databaseServerSlashInstanceName)
        {
            WmiDynamicData wmiData = new WmiDynamicData();

            try
            {
                ManagementScope scope;
                WqlObjectQuery wqlQuery = new WqlObjectQuery();
                ConnectionOptions connOptions = new ConnectionOptions();
                DETAIL_DATA_STATUS_CODE connectionStatus = DETAIL_DATA_STATUS_CODE.UNKNOWN;

                // connect to the device with WMI
                if (Connect(out scope, ref connectionStatus, computerName, ipAddress, connOptions))
                {

                    wqlQuery.QueryString = "select Name,DisplayName,Description,State,StartName,StartMode from Win32_Service";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, wqlQuery, null);

                    string sqlSvrName = null;
                    // This is resolved once per call, before services are enumerated, so
                    // sqlSvrName can be compared with every row.
                    bool sqlRequiredService = IsSqlRequiredService(ipAddress, 
                        computerName, databaseServerSlashInstanceName, out sqlSvrName);

                    if (m_traceLevel.TraceInfo)
                    {
                        m_sb.Length = 0;
                        m_sb.Append("GetDynamicData, ipAddress=");
                        m_sb.Append(ipAddress);
                        m_sb.Append("\ncomputerName=");
                        m_sb.Append(computerName);
                        m_sb.Append("\nsqlSvrName=");
                        m_sb.Append(sqlSvrName);
                        m_sb.Append("\nsqlRequiredService=");
                        m_sb.Append(sqlRequiredService);

                        m_log.Log(m_sb.ToString(), EventLogEntryType.Information);
                    }

                    ArrayList svcs = new ArrayList();
                    ArrayList applications = new ArrayList();

                    // get service information
                    try
                    {
                        foreach (ManagementObject mgmtObj in searcher.Get())
                        {
                            object objVal = mgmtObj["Name"];
                            if (objVal != null)
                            {
                                string svcName = ((String)objVal);
                                string svcNameUpperCase = svcName.ToUpper();
                                // These service-name prefixes select the suite and WMI
                                // infrastructure services; all other services are dropped.
                                // Matching is on the upper-cased name, so it is case-insensitive.
                                if (svcNameUpperCase.StartsWith("RPCSS")
                                    || svcNameUpperCase.StartsWith("WINMGMT")
                                    || svcNameUpperCase.StartsWith("W3SVC")
                                    || svcNameUpperCase.StartsWith(UPPER_CASE_SDK_SERVICE_NAME) //Common to both.
                                    || svcNameUpperCase.StartsWith(UPPER_CASE_SCHEDULER_SERVICE_NAME)
                                    || svcNameUpperCase.StartsWith(UPPER_CASE_DISCOVERY_SERVICE_NAME)
                                    || svcNameUpperCase.StartsWith("PMPSACONSUMER")
                                    || svcNameUpperCase.StartsWith("PMPSAPRODUCER")
                                    || svcNameUpperCase.StartsWith("CALDANEX"))
                                {
                                    Service aService = new Service();

                                    aService.ServiceName = svcName;

                                    objVal = mgmtObj["DisplayName"];
                                    if (objVal != null)
                                    {
                                        aService.Name = objVal.ToString();
                                    }
                                    else
                                    {
                                        aService.Name = svcName;
                                    }
                                    objVal = mgmtObj["Description"];
                                    if (objVal != null)
                                    {
                                        aService.Description = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.Description = "";
                                    }

                                    objVal = mgmtObj["State"];
                                    if (objVal != null)
                                    {
                                        aService.StatusState = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.StatusState = "";
                                    }

                                    objVal = mgmtObj["StartName"];
                                    if (objVal != null)
                                    {
                                        aService.LogOn = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.LogOn = "";
                                    }

                                    objVal = mgmtObj["StartMode"];
                                    if (objVal != null)
                                    {
                                        aService.StartUpType = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.StartUpType = "";
                                    }

                                    // Of the listed services, only these prefixes are flagged as
                                    // required. WINMGMT, the SDK service and the others are
                                    // reported but not flagged.
                                    if (svcNameUpperCase.StartsWith("RPCSS")
                                        || svcNameUpperCase.StartsWith("W3SVC")
                                        || svcNameUpperCase.StartsWith(UPPER_CASE_SCHEDULER_SERVICE_NAME)
                                        || svcNameUpperCase.StartsWith(UPPER_CASE_DISCOVERY_SERVICE_NAME))
                                    {
                                        aService.XdmRequiredService = true;
                                    }

                                    svcs.Add(aService);
                                }//if (svcNameUpperCase.StartsWith("RPCSS")
                                else if (sqlRequiredService && svcNameUpperCase == sqlSvrName)
                                {// is sql service

                                    Service aService = new Service();

                                    objVal = mgmtObj["DisplayName"];
                                    if (objVal != null)
                                    {
                                        aService.Name = objVal.ToString();
                                    }
                                    else
                                    {
                                        aService.Name = svcName;
                                    }
                                    objVal = mgmtObj["Description"];
                                    if (objVal != null)
                                    {
                                        aService.Description = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.Description = "";
                                    }

                                    objVal = mgmtObj["State"];
                                    if (objVal != null)
                                    {
                                        aService.StatusState = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.StatusState = "";
                                    }

                                    objVal = mgmtObj["StartName"];
                                    if (objVal != null)
                                    {
                                        aService.LogOn = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.LogOn = "";
                                    }

                                    objVal = mgmtObj["StartMode"];
                                    if (objVal != null)
                                    {
                                        aService.StartUpType = (objVal.ToString());
                                    }
                                    else
                                    {
                                        aService.StartUpType = "";
                                    }

                                    aService.XdmRequiredService = true;

                                    svcs.Add(aService);

                                }//else if (sqlRequiredService && svcNameUpperCase == sqlSvrName)

                            }//if (objVal!=null)

                        }//foreach (ManagementObject mgmtObj in searcher.Get())
                    }
                    catch (ManagementException mgmtEx)
                    {
                        // Failures during service enumeration are logged and leave svcs with
                        // whatever was gathered, and the application query still runs. The "
                        // Win32_Product" text here refers to the services query.
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + mgmtEx.ToString());
                    }
                    catch (ArgumentException argEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + argEx.ToString());
                    }
                    catch (NotSupportedException notSupEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + notSupEx.ToString());
                    }
                    catch (OverflowException ovfEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + ovfEx.ToString());
                    }

                    // Transfer ArrayList of services to Array object 
                    wmiData.Services = new Service[svcs.Count];
                    svcs.CopyTo(wmiData.Services);

                    // get application information

                    wqlQuery.QueryString = "select Name,Vendor,Version from Win32_Product";
                    searcher = new ManagementObjectSearcher(scope, wqlQuery, null);

                    try
                    {
                        foreach (ManagementObject mgmtObj in searcher.Get())
                        {
                            object objVal = mgmtObj.GetPropertyValue("Name");
                            // Only products whose names start with "Obrefen" are kept, and the
                            // check is case-sensitive. The Win32_Product query is often slow on
                            // the remote host.
                            if (objVal != null && (objVal.ToString()).StartsWith("Obrefen"))
                            {
                                Application anApplication = new Application();

                                anApplication.Name = (objVal.ToString());
                                objVal = mgmtObj["Vendor"];
                                if (objVal != null)
                                {
                                    anApplication.Vender = (objVal.ToString());
                                }

                                objVal = mgmtObj["Version"];
                                if (objVal != null)
                                {
                                    anApplication.Version = (objVal.ToString());
                                }

                                applications.Add(anApplication);
                            }//if name starts with Obrefen
                        }//foreach (ManagementObject mgmtObj in searcher.Get())

                        // Sort the list of app.
                        XdmAppComparer comparer = new XdmAppComparer();
                        // The sort runs only after all rows are read. A failure partway through
                        // leaves the list unsorted.
                        applications.Sort(comparer);
                    }
                    catch (ManagementException mgmtEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + mgmtEx.ToString());
                    }
                    catch (ArgumentException argEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + argEx.ToString());
                    }
                    catch (NotSupportedException notSupEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + notSupEx.ToString());
                    }
                    catch (OverflowException ovfEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) + " Win32_Product " + ovfEx.ToString());
                    }

                    // Transfer ArrayList of applications to Array object 
                    wmiData.Applications = new Application[applications.Count];
                    applications.CopyTo(wmiData.Applications);

                    // get OSArchitecture specific information
                    // win32_computersystem information

                    try
                    {
                        // The same WqlObjectQuery instance is reused, because each helper
                        // overwrites its QueryString.
                        CWin32_ComputerSystem wmiCompSys = new CWin32_ComputerSystem(wqlQuery, scope);
                        wmiData.OSArchitectureType = wmiCompSys.SystemType;

                        CWin32_OperatingSystem wmiOs = 	new CWin32_OperatingSystem(wqlQuery, scope);
                        wmiData.OSTypeString = wmiOs.Caption;
                    }
                    catch (ArgumentException argEx)
                    {
                        m_log.Log((MethodBase.GetCurrentMethod().Name) 
                            + " CWin32_ComputerSystem or CWin32_OperatingSystem ex=" 
                            + argEx.ToString());
                    }
                }//if (Connect(...))
            }
            catch (ManagementException mgmtEx)
            {
                m_log.Log(mgmtEx.ToString(), EventLogEntryType.Information);
            }
            catch (ArgumentException argEx)
            {
                m_log.Log(argEx.ToString(), EventLogEntryType.Error);
            }
            catch (NotSupportedException notSupEx)
            {
                m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
            }
            catch (OverflowException ovfEx)
            {
                m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
            }
            // When the connection fails, Services and Applications are left as WmiDynamicData
            // initialised them.
            return wmiData;

        }//GetDynamicData(String computerName, String ipAddress)


        /// <summary>
        /// GetDetailData
        /// Retrieve device information trough WMI interface.
        /// </summary>
        /// <param name="computerNames"> computer host name</param> 
        /// <param name="ipAddresses"> ipAddresses corresponding to hostnames in the computerNames array</param> 
        /// <param name="spoolerDirs"> spoolDirs corresponding to hostnames in computerNames</param> 
        public WmiData[] GetDetailData(String[] computerNames, String[] ipAddresses, String[] spoolerDirs, bool fetchCPUData)
        {
            WmiData[] wmiData = null;

            try
            {
                // When the two arrays differ in length the method returns null without logging.
                // spoolerDirs is indexed by j but never length-checked, so a shorter array throws
                // IndexOutOfRangeException, which is not caught here.
                if (computerNames.Length == ipAddresses.Length)
                {

                    wmiData = new WmiData[computerNames.Length];

                    // Numeric fields start at -1 and the fetch time at MinValue, so devices that
                    // fail to connect keep these sentinels and their status code.
                    InitStruct(wmiData);

                    ManagementScope scope;
                    WqlObjectQuery wqlQuery = new WqlObjectQuery();
                    ConnectionOptions connOptions = new ConnectionOptions();

                    for (int j = 0; j < computerNames.Length; j++)
                    {
                        wmiData[j].computerName = computerNames[j];

                        m_log.Log(MethodBase.GetCurrentMethod().Name + " starting WMI to connect to " + wmiData[j].computerName);

                        try
                        {
                            // The status is written directly into the array element by ref. That
                            // works because WmiData elements are accessed in place within the
                            // array.
                            if (!Connect(out scope, ref wmiData[j].statusCode,
                                computerNames[j], ipAddresses[j], connOptions))
                            {
                                // The fetch time is recorded only after a successful connect, so
                                // an unreachable device keeps MinValue.
                                continue; // if unable to connect, abort querry and go to the next device to be discovered
                            }

                            // record the time of WMI querry completion
                            // this is used during the discovery queue completion to
                            // check if the device is offline by calling the wmi timing
                            wmiData[j].detailFetchTime = System.DateTime.Now;


                            // win32_networkadaptor information
                            CWin32_NetworkAdapter wmiNetworkAdapter =
                                new CWin32_NetworkAdapter(wqlQuery, scope);

                            wmiData[j].macAddress = wmiNetworkAdapter.MACAddress;

                            // win32_computersystem information

                            CWin32_ComputerSystem wmiCompSys =
                                new CWin32_ComputerSystem(wqlQuery, scope);
                            wmiData[j].devModel = wmiCompSys.Model;
                            wmiData[j].cpuNumberOfProcessors = wmiCompSys.NumberOfProcessors;
                            wmiData[j].physMemTotalMB = wmiCompSys.TotalPhysicalMemory;
                            wmiData[j].osOwnerName = wmiCompSys.PrimaryOwnerName;
                            wmiData[j].osArchitectureType = wmiCompSys.SystemType;

                            CWin32_OperatingSystem wmiOs = new CWin32_OperatingSystem(wqlQuery, scope);

                            wmiData[j].osBuildNumber = wmiOs.BuildNumber;
                            wmiData[j].osTimeZone = wmiOs.CurrentTimeZoneUTC;
                            wmiData[j].physMemFreeMB = wmiOs.FreePhysicalMemoryMB;
                            wmiData[j].osManufacturer = wmiOs.Manufacturer;
                            wmiData[j].osSerialNumber = wmiOs.SerialNumber;
                            wmiData[j].osServicePackLevel = wmiOs.ServicePackLevel;
                            wmiData[j].osVersion = wmiOs.Version;
                            wmiData[j].osComment = wmiOs.Description;
                            wmiData[j].osTypeString = wmiOs.Caption;

                            // win32_systemenclosure information
                            CWin32_SystemEnclosure wmiSysEncl =
                                new CWin32_SystemEnclosure(wqlQuery, scope);
                            wmiData[j].devSerialNumber = wmiSysEncl.SerialNumber;
                            wmiData[j].chassisTypeField = wmiSysEncl.ChassisTypesBitField;
                            wmiData[j].devManufacturer = wmiSysEncl.Manufacturer;

                            // win32_processor information 
                            if (fetchCPUData)
                            {
                                CWin32_Processor wmiProc = new CWin32_Processor(wqlQuery, scope);
                                wmiData[j].cpuType = wmiProc.Name;
                                wmiData[j].cpuSpeedMhz = wmiProc.CurrentClockSpeedMhz;
                                wmiData[j].cpuLoadPercent = wmiProc.LoadPercentage;
                            }

                            // win32_logicallDisk information
                        
                            CWin32_LogicalDisk wmiDisk = new CWin32_LogicalDisk(
                                wqlQuery, scope, spoolerDirs[j]);

                            wmiData[j].hDiskFreeMB = wmiDisk.AllFreeSpaceInMB;
                            wmiData[j].hDiskTotalMB = wmiDisk.AllSpaceInMB;
                            wmiData[j].hDiskSpoolerFreeMB = wmiDisk.SpoolerFree;

                            // win32_bios information
                            CWin32_BIOS wmiBios = new CWin32_BIOS(wqlQuery, scope);

                            wmiData[j].devBIOSVersion = wmiBios.TotalVersion;
                        }
                        catch (ManagementException mgmtEx)
                        {
                            m_log.Log(mgmtEx.ToString(), EventLogEntryType.Information);
                        }
                        catch (ArgumentException argEx)
                        {
                            m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                        }
                        catch (NotSupportedException notSupEx)
                        {
                            m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                        }
                        catch (OverflowException ovfEx)
                        {
                            m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                        }

                    }//for devices
                }//if (computerNames.size == ipAddresses.size)
            }
            catch (OverflowException ovfEx)
            {
                m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
            }

            return wmiData;
        }// GetDetailData(...)

        /// <summary>
        /// Connect
        /// This virtual method can be overridden by derived classes 
        /// to perform additional tasks. See TalriraFleetDiscovererWMIwrapper's Connect
        /// for detail.
        /// </summary>
        /// <param name="scope"> scope that is populated by the WMI interface connection.</param> 
        /// <param name="status"> WMI connection status code</param> 
        /// <param name="serverName"> computer host name</param> 
        /// <param name="ipAddress"> ipAddress corresponding to the host name</param> 
        /// <param name="options"> ConnectionOptions object</param> 
        protected virtual bool Connect(out ManagementScope scope,
        	ref DETAIL_DATA_STATUS_CODE status, String serverName,
        	String ipAddress, ConnectionOptions options){
            bool success = true;
            // The scope is left null when construction fails. On a failed connect it may instead
            // hold an unconnected scope, so callers should use it only when true is returned.
            scope = null;
            try
            {
                // The address is used for the WMI path. serverName is used only in log messages.
                scope = new ManagementScope("\\\\" + ipAddress + "\\root\\CIMV2", options);
                scope.Connect();
                status = DETAIL_DATA_STATUS_CODE.OK;
            }
            catch (COMException comEx)
            {
                // The HRESULT is cast to uint so these high-bit codes can be used as case labels.
                // Unlisted codes fall into the generic failed-to-connect status.
                switch ((uint)comEx.ErrorCode)
                {
                    case 0x80010001:
                        status = DETAIL_DATA_STATUS_CODE.WMI_CALL_WAS_REJECTED_BY_CALLEE;
                        break;
                    case 0x80040154:
                        status = DETAIL_DATA_STATUS_CODE.CLASS_NOT_REGISTERED;
                        break;
                    case 0x800706ba:
                        status = DETAIL_DATA_STATUS_CODE.RPC_SERVER_UNAVAILABLE;
                        break;
                    default:
                        status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                        break;
                }//switch (comEx.ErrorCode)
                success = false;
            }//  catch (COMException comEx)
            catch (UnauthorizedAccessException)
            {
                // Handle not have rights to access WMI namespace.
                status = DETAIL_DATA_STATUS_CODE.ACCESS_DENIED;
                success = false;
            }//  catch (UnauthorizedAccessException)
            catch (ManagementException wmiex)
            {
                // Access denied reported through WMI maps to the same status as
                // UnauthorizedAccessException.
                if (wmiex.ErrorCode == ManagementStatus.AccessDenied)
                {
                    status = DETAIL_DATA_STATUS_CODE.ACCESS_DENIED;
                }//if (wmiex.ErrorCode == ManagementStatus.AccessDenied)
                else
                {
                    status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                }//if (wmiex.ErrorCode == ManagementStatus.AccessDenied) else
                success = false;
                m_log.Log((MethodBase.GetCurrentMethod() ).Name + " scope.Connect computer=" + serverName + wmiex.ToString());
            }// catch (ManagementException wmiex)
            catch (ArgumentException argex)
            {
                status = DETAIL_DATA_STATUS_CODE.WMI_FAILED_TO_CONNECT;
                success = false;
                m_log.Log((MethodBase.GetCurrentMethod() ).Name + " scope.Connect computer=" + serverName + argex.ToString());
            }//  catch (ArgumentException argex)
            // This line is reached on success and on every caught failure, so each attempt is
            // logged with its final status. Exceptions of other types bypass it and propagate to
            // the caller.
            m_log.Log((MethodBase.GetCurrentMethod() ).Name + " scope.Connect status=" + status + " computer=" + serverName);
            return success;
        }//Connect(serverName, ipAddresses, options)


        /// <summary>
        /// Determine whether this service is a service this component/device needs.
        /// </summary>
        /// <param name="databaseServerSlashInstanceName"></param>
        /// <param name="sqlSeviceName"></param>
        /// <returns></returns>
        private bool IsSqlRequiredService(string ipAddress, String computerName,
            String databaseServerSlashInstanceName,
            out string sqlSeviceName)
        {
            bool sqlRequiredService = false;
            // The out value starts as "" so early exits never return null. Note that m_sb is
            // shared instance state that is reused here and in GetDynamicData, so one instance
            // must not run these on two threads at once.
            sqlSeviceName = "";
            try
            {
                if (ipAddress == null 
                    || ipAddress.Length == 0){
                    m_sb.Length = 0;
                    m_sb.Append("IsSqlRequiredService ");
                    m_sb.Append(" invalid ipAddress");
                    m_log.Log(m_sb.ToString(), EventLogEntryType.Warning);
                    // Each early return leaves the service not required and the name "".
                    return false;
                }
                if (databaseServerSlashInstanceName == null 
                    || databaseServerSlashInstanceName.Length == 0){
                    m_sb.Length = 0;
                    m_sb.Append("IsSqlRequiredService ");
                    m_sb.Append(" invalid databaseServerSlashInstanceName");
                    m_log.Log(m_sb.ToString(), EventLogEntryType.Warning);
                    return false;
                }
                if (computerName == null 
                    || computerName.Length == 0){
                    m_sb.Length = 0;
                    m_sb.Append("IsSqlRequiredService ");
                    m_sb.Append(" invalid computerName");
                    m_log.Log(m_sb.ToString(), EventLogEntryType.Warning);
                    return false;
                }

                string upperCaseComputerName = computerName;
                int index = upperCaseComputerName.IndexOf(".");

                if (index >= 0){
                    // Only the part before the first dot is upper-cased. A name without a dot
                    // keeps its original case, so it is compared as-is against the upper-cased
                    // instance string.
                    upperCaseComputerName = (upperCaseComputerName.Substring(0, index)).ToUpper();
                }// if (index >= 0)

                
            	// An instance on "(LOCAL)", one whose name starts with this computer's short name,
            	// or a loopback address all make the service required. Because "(LOCAL)" is
            	// handled here, the "(LOCAL)" test in the else branch is never true.
            	if ((databaseServerSlashInstanceName.ToUpper()).StartsWith("(LOCAL)")
                    || (databaseServerSlashInstanceName.ToUpper()).StartsWith(upperCaseComputerName)
                    || "127.0.0.1" == ipAddress)
                {
                    // if image server is this device, always need the sql service component.
                    sqlRequiredService = true;
                    
                }
                else
                {
                    // The flag is already true before any DNS work, so the address matching below
                    // cannot change the outcome of this branch.
                    sqlRequiredService = true; // assume true if cannot resolve.
                    IPHostEntry hostEntry = null;
                    string localHost;
                    if ((databaseServerSlashInstanceName.ToUpper()).StartsWith("(LOCAL)"))
                    {
                        localHost = System.Environment.GetEnvironmentVariable("COMPUTERNAME");
                        try
                        {

                            hostEntry = Dns.GetHostEntry(localHost);
                        }
                        catch (ArgumentException argEx)
                        {
                            m_sb.Length = 0;
                            m_sb.Append("IsSqlRequiredService GetHostByName(localHost) DNS failure ");
                            m_sb.Append("localHost=");
                            if (localHost != null)
                                m_sb.Append(localHost);
                            else
                            	m_sb.Append("null");
                            	m_sb.Append("\n");
                            	m_sb.Append(argEx.ToString());
                            	m_log.Log(m_sb.ToString(), EventLogEntryType.Information);
                        }
                        catch (SocketException sexSocket)
                        {
                            m_sb.Length = 0;
                            m_sb.Append("IsSqlRequiredService GetHostByName(localHost) DNS failure ");
                            m_sb.Append("localHost=");
                            if (localHost != null)
                                m_sb.Append(localHost);
                            else
                            	m_sb.Append("null");
                            	m_sb.Append("\n");
                            	m_sb.Append(sexSocket.ToString());
                            	m_log.Log(m_sb.ToString(), EventLogEntryType.Information);
                        }

                    }
                    // get db server name
                    int index1 = databaseServerSlashInstanceName.IndexOf("\\");
                    // DNS is only tried when the string contains a backslash. "SERVER" alone
                    // leaves hostEntry null.
                    if (-1 != index1){
                    	string databaseServer =
                            databaseServerSlashInstanceName.Substring(0, index1);
                        // db server machine name, the part before the backslash
                        try{

                            hostEntry = Dns.GetHostEntry(databaseServer);
                    	}catch (ArgumentException argnullEx)                   {
                        	m_sb.Length = 0;
                            m_sb.Append("IsSqlRequiredService Dns.Resolve(databaseServer) DNS failure ");
                            m_sb.Append("databaseServer=");
                            if (databaseServer != null)
                                m_sb.Append(databaseServer);
                            else
                            	m_sb.Append("null");
                            	m_sb.Append("\n");
                            	m_sb.Append("databaseServerSlashInstanceName=");
                            	m_sb.Append(databaseServerSlashInstanceName);
                            	m_sb.Append("\nindex=");
                            	m_sb.Append(index1);
                            	m_sb.Append("\n");
                            	m_sb.Append(argnullEx.ToString());
                            	m_log.Log(m_sb.ToString(), EventLogEntryType.Information);
                        }
                        catch (SocketException sexSocket){
                        	m_sb.Length = 0;
                        	m_sb.Append("IsSqlRequiredService Dns.Resolve(databaseServer) DNS failure ");
                            m_sb.Append("databaseServer=");
                            if (databaseServer != null)
                                m_sb.Append(databaseServer);
                            else
                            	m_sb.Append("null");
                            	m_sb.Append("\n");
                            	m_sb.Append("databaseServerSlashInstanceName=");
                            	m_sb.Append(databaseServerSlashInstanceName);
                            	m_sb.Append("\nindex=");
                            	m_sb.Append(index1);
                            	m_sb.Append("\n");
                            	m_sb.Append(sexSocket.ToString());
                            	m_log.Log(m_sb.ToString(), EventLogEntryType.Information);
                        }                    
                    }//if (-1 != index1)
                    
                    if (hostEntry != null){
                    	for (int i = 0; i < (hostEntry.AddressList).Length; i++){
                            // The comparison is an exact string match against each resolved
                            // address, so IPv6 or differently formatted addresses will not match.
                            if (ipAddress == hostEntry.AddressList[i].ToString()){
                                sqlRequiredService = true;
                                break;
                            }//if (ipAddress == hostEntry.AddressList[i].ToString())
                        }//for
                    }//if (hostEntry != null)
                }//if (local database server) else 

                if (sqlRequiredService)
                {
                    m_sb.Length = 0;
                    m_sb.Append("MSSQL");
                    string dbInst = databaseServerSlashInstanceName;
                    // A ",port" suffix is removed before the instance name is extracted.
                    // "DB01\SALES,1433" becomes "DB01\SALES".
                    index = databaseServerSlashInstanceName.IndexOf(",");
                    if (-1 != index)
                    {

                        dbInst = databaseServerSlashInstanceName.Substring(0, index);
                    }
                    index = dbInst.IndexOf("\\");
                    if (-1 != index)
                    {
                        // If SQL\instance then mssql$instance
                        m_sb.Append("$");
                        // A named instance gives "MSSQL$" plus the instance, so "DB01\SALES"
                        // becomes "MSSQL$SALES".
                        m_sb.Append(dbInst.Substring(index + 1, (dbInst.Length - (index + 1))));
                    }//if (-1 != index)
                    else
                    {
                        // If SQL, mssqlSERVER
                        m_sb.Append("SERVER");
                    }//if (-1 != index) else
                    // The name is upper-cased so GetDynamicData can compare it with the
                    // upper-cased service name.
                    sqlSeviceName = (m_sb.ToString()).ToUpper();
                }//if (sqlRequiredService)
            }//try
            catch (ArgumentException argEx)
            {
                m_log.Log(argEx.ToString(), EventLogEntryType.Error);
            }
            catch (SocketException sexSocket)
            {
                m_log.Log(sexSocket.ToString(), EventLogEntryType.Error);
            }
            catch (SecurityException secEx)
            {
                m_log.Log(secEx.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException invopEx)
            {
                m_log.Log(invopEx.ToString(), EventLogEntryType.Error);
            }
            catch (Win32Exception win32Ex)
            {
                m_log.Log(win32Ex.ToString(), EventLogEntryType.Error);
            }
            return sqlRequiredService;
        }//IsSqlRequiredSevice 090507_

        /// <summary>
        /// Initialize the WmiData structurer 
        /// </summary>
        private void InitStruct(WmiData[] wmiData)
        {
            for (int i = 0; i < wmiData.Length; i++)
            {
                wmiData[i].cpuNumberOfProcessors = -1;
                wmiData[i].cpuSpeedMhz = -1;
                wmiData[i].cpuLoadPercent = -1;
                wmiData[i].chassisTypeField = -1;
                wmiData[i].physMemTotalMB = -1;
                wmiData[i].physMemFreeMB = -1;
                wmiData[i].hDiskTotalMB = -1;
                wmiData[i].hDiskFreeMB = -1;
                wmiData[i].hDiskSpoolerFreeMB = -1;
                wmiData[i].detailFetchTime = System.DateTime.MinValue;
            }//for
        }//InitStruct
        #endregion
        #region ITalriraWMIMV member (notNeeded for .Net)

        /// <summary>
        /// Not Implemented for .Net.
        /// </summary>
        public virtual string UserName {get {throw new Exception("UserName property is not implemented in TalriraWMI class."); }
            set {throw new Exception("UserName property is not implemented in TalriraWMI class."); } }

        /// <summary>
        /// Not Implemented for .Net.
        /// </summary>
        public virtual string Password {get {throw new Exception("Password property is not implemented in TalriraWMI class."); }
            set {throw new Exception("Password property is not implemented in TalriraWMI class."); } }

        #endregion
        #region Private Members

        private StringBuilder m_sb = new StringBuilder();
        protected TalriraEventLog m_log = new TalriraEventLog();
        /// <summary>
        /// The switch is static, so setting TraceLevelProperty affects every instance.
        /// </summary>
        private static TraceSwitch m_traceLevel = new TraceSwitch(
            "DiscoveryTraceSwitch", "Controls trace logging levels for this class");
        // common function constant strings
        private const string UPPER_CASE_DISCOVERY_SERVICE_NAME = "ELRETRA";
        private const string UPPER_CASE_SCHEDULER_SERVICE_NAME = "BRADAVIASERVICE";
        private const string UPPER_CASE_SDK_SERVICE_NAME = "XRXSDKSERVICE";

        #endregion
        #region helper classes

        //XDM applications comparer 
        private class XdmAppComparer : IComparer
        {
            //application_name
            private const string APPLICATION_NAME = "Obrefen CentreWare Web";

            public int Compare(Object x, Object y)
            {
                int benefit = 0;

                try
                {
                    if (x is Application && y is Application)
                    {
                        // Device Manager entries sort ahead of everything else. The CentreWare Web
                        // name breaks ties only when the first comparison returns 0.
                        benefit = CompareByName((Application)x, (Application)y, "Obrefen Device Manager");
                        if (benefit == 0)
                        {
                            // both are not DevMan, or both have the same version
                            benefit = CompareByName((Application)x, (Application)y, APPLICATION_NAME);
                        }
                        // Both are not the "Obrefen CentreWare Web" nor "Obrefen Device Manager".
                        // Do not need to sort.
                    }
                    else
                    {
                        // This ArgumentException is not among the caught types, so it leaves
                        // Compare. In GetDynamicData it reaches the ArgumentException catch around
                        // the application query.
                        throw new ArgumentException("object is not Application object");
                    }//if (x is Application && y is Application) else
                }
                catch (System.ArgumentNullException argNullEx)
                {
                    EventLogEntryType entryType = EventLogEntryType.Error;
                    TalriraEventLog eventLog = new TalriraEventLog();

                    eventLog.Log(argNullEx.Message.ToString(), entryType);
                }
                catch (System.FormatException formatEx)
                {
                    EventLogEntryType entryType = EventLogEntryType.Error;
                    TalriraEventLog eventLog = new TalriraEventLog();

                    eventLog.Log(formatEx.Message.ToString(), entryType);
                }
                catch (OverflowException ovfEx)
                {
                    EventLogEntryType entryType = EventLogEntryType.Error;
                    TalriraEventLog eventLog = new TalriraEventLog();

                    eventLog.Log(ovfEx.Message.ToString(), entryType);
                }
                // Any caught parse failure yields 0, so the two items are treated as equal.
                return benefit;
            }//Compare

            // Orders the application whose name holds appName first, newer version first.
            private static int CompareByName(Application appX, Application appY, string appName)
            {
                // Matching is by substring and is case-sensitive, so any name containing appName
                // counts.
                int valX = appX.Name.IndexOf(appName);
                int valY = appY.Name.IndexOf(appName);
                if (valX != -1 && valY == -1)
                {
                    // A negative result puts appX first, so matching names come before
                    // non-matching ones.
                    return -1;
                }
                if (valX == -1 && valY != -1)
                {
                    return 1;
                }
                if (valX != -1 && valY != -1)
                {
                    // Versions are parsed as floats under the current culture. "1.10" parses as
                    // 1.1 and so sorts below "1.9". A version such as "5.2.1" throws
                    // FormatException, which Compare catches and logs, returning 0.
                    float xVersion = Convert.ToSingle(appX.Version);
                    float yVersion = Convert.ToSingle(appY.Version);
                    // Higher versions come first, giving a descending order.
                    if (xVersion > yVersion)
                    {
                        return -1;
                    }
                    if (yVersion > xVersion)
                    {
                        return 1;
                    }
                }
                return 0;
            }//CompareByName

        }//class XdmAppComparer

        class CWin32_NetworkAdapter
        {
            private string m_MACAddress = "";
            private TalriraEventLog m_log = new TalriraEventLog();
            public CWin32_NetworkAdapter(WqlObjectQuery woq, ManagementScope scope)
            {
                try
                {
                    // Null MACs and adapters reported by Microsoft are filtered out on the remote
                    // side, which leaves fewer rows to walk locally.
                    woq.QueryString = "select MACAddress from win32_networkadapter "
                        + "WHERE (MACAddress Is Not NULL) AND (Manufacturer <> 'Microsoft')";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);

                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        PropertyDataCollection pDataCol = mgmtObj.Properties;
                        foreach (PropertyData mProp in pDataCol)
                        {
                            if (mProp.Name == "MACAddress")
                            {
                                // Adapters whose MAC equals one of these two fixed values are
                                // skipped. When several adapters qualify, the last one enumerated
                                // wins.
                                if (mProp.Value != null
                                	&& "50:50:54:50:30:30" != mProp.Value.ToString()
                                	// "PTP00" HEX - Obrefen Phaser Based HTTP Based LOCATORS
                                	&& "33:50:6F:45:30:30" != mProp.Value.ToString())
                                	// "3PoE00" HEX - Obrefen Phaser Based HTTPS Based LOCATORS
                                {
                                	m_MACAddress = mProp.Value.ToString();
                                }//if (mProp.Value != null)
                            }//if (mProp.Name == "MACAddress" )
                        }//foreach (PropertyData mProp in pDataCol)
                    }//foreach
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }
            /// <summary>
            /// MACAddress
            ///</summary>
            internal string MACAddress { get { return m_MACAddress.Replace(":", ""); } }
        }//CWin32_NetworkAdapter




        class CWin32_ComputerSystem
        {
            private string m_Model;
            private ulong m_TotalPhysicalMemory;
            private int m_NumberOfProcessors = -1;
            private string m_PrimaryOwnerName;
            private string m_systemType;
            private TalriraEventLog m_log = new TalriraEventLog();
            public CWin32_ComputerSystem(WqlObjectQuery woq,
                ManagementScope scope)
            {
                try
                {
                    woq.QueryString = "select * from win32_ComputerSystem";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);
                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        PropertyDataCollection pDataCol = mgmtObj.Properties;
                        foreach (PropertyData mProp in pDataCol)
                        {
                            if (mProp.Value != null)
                            {
                                switch (mProp.Name)
                                {
                                    case "TotalPhysicalMemory":
                                        // Only a boxed ulong is accepted. Any other runtime type
                                        // leaves the total at 0.
                                        if (mProp.Value.GetType() == typeof(ulong))
                                        {
                                            m_TotalPhysicalMemory = (ulong)mProp.Value;
                                        }//if (val.GetType() == typeof(ulong))
                                        break;
                                    case "PrimaryOwnerName":
                                        m_PrimaryOwnerName = mProp.Value.ToString();
                                        break;
                                    case "NumberOfProcessors":
                                        // The uint value is converted only when the runtime type
                                        // matches; otherwise the count stays -1.
                                        if (mProp.Value.GetType() == typeof(uint))
                                        {
                                            m_NumberOfProcessors = Convert.ToInt32(mProp.Value);
                                        }//if (val.GetType() == typeof(uint))
                                        break;
                                    case "Model":
                                        m_Model = mProp.Value.ToString();
                                        break;
                                    case "SystemType":
                                        m_systemType = mProp.Value.ToString();
                                        break;
                                }//switch name
                            }//if (mProp.Value != null)
                        }//foreach (PropertyData mProp in pDataCol)
                    }//foreach (ManagementObject mgmtObj in searcher.Get())
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_ComputerSystem


            /// <summary>
            /// TotalPhysicalMemory
            ///</summary>
            internal int TotalPhysicalMemory { get { return Convert.ToInt32(m_TotalPhysicalMemory / (1024 * 1024)); } }

            /// <summary>
            /// PrimaryOwnerName -  host owner name
            ///</summary>
            internal string PrimaryOwnerName {
                get
                {
                    return m_PrimaryOwnerName;
                }
            }

            /// <summary>
            /// NumberOfProcessor
            ///</summary>
            internal int NumberOfProcessors
            {
                get
                {
                    return m_NumberOfProcessors;
                }
            }

            /// <summary>
            /// Model
            ///</summary>
            internal string Model
            {
                get
                {
                    return m_Model;
                }
            }
            /// <summary>
            /// CPU system type
            ///</summary>
            public string SystemType
            {
            	get{
            		return m_systemType;}}
        }//class CWin32_ComputerSystem

        class CWin32_OperatingSystem{
            private string m_BuildNumber;
            private string m_CurrentTimeZone;
            private string m_Description;
            private long m_FreePhysicalMemory = -1;
            private string m_Manufacturer;
            private string m_SerialNumber;
            private string m_ServicePack;
            private string m_Version;
            private string m_Caption;
            private TalriraEventLog m_log = new TalriraEventLog();

            public CWin32_OperatingSystem(WqlObjectQuery woq, ManagementScope scope)
            {
                try
                {
                    woq.QueryString = "select * from Win32_OperatingSystem";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);

                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        PropertyDataCollection pDataCol = mgmtObj.Properties;
                        foreach (PropertyData mProp in pDataCol)
                        {
                            if (mProp.Value != null)
                            {

                                switch (mProp.Name)
                                {
                                    case "BuildNumber":
                                        m_BuildNumber = mProp.Value.ToString();
                                        break;
                                    case "CurrentTimeZone":
                                        if (mProp.Value.GetType() == typeof(short))
                                        {
                                            short nMins = (short)mProp.Value;  // a negative value denotes UTC+xxx
                                            // Integer division and remainder both keep the sign of
                                            // the minutes, so -300 gives "-5:00" and 330 gives
                                            // "05:30". The D2 format pads only the digits and not
                                            // the minus sign.
                                            m_CurrentTimeZone = string.Format("{0:D2}:{1:D2}", nMins / 60, nMins % 60);
                                        }
                                        break;
                                    case "Description":
                                        m_Description = mProp.Value.ToString();
                                        break;
                                    case "Manufacturer":
                                        m_Manufacturer = mProp.Value.ToString();
                                        break;
                                    case "SerialNumber":
                                        m_SerialNumber = mProp.Value.ToString();
                                        break;
                                    case "CSDVersion":
                                        m_ServicePack = mProp.Value.ToString();
                                        break;
                                    case "Version":
                                        m_Version = mProp.Value.ToString();
                                        break;
                                    case "FreePhysicalMemory":
                                        if (mProp.Value.GetType() == typeof(ulong))
                                        {
                                            m_FreePhysicalMemory = Convert.ToInt64(mProp.Value);
                                        }//if (val.GetType() == typeof(ulong))
                                        break;
                                    case "Caption":
                                        m_Caption = mProp.Value.ToString();
                                        break;
                                }//switch (mProp.Name)
                            }//if (mProp.Value != null)
                        }//foreach (PropertyData mProp in pDataCol)
                    }//foreach (ManagementObject mgmtObj in searcher.Get())
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (FormatException formatEx)
                {
                    m_log.Log(formatEx.ToString(), EventLogEntryType.Error);
                }
                catch (InvalidCastException cast)
                {
                    m_log.Log(cast.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_OperatingSystem

            /// <summary>
            /// BuildNumber
            ///</summary>
            internal string BuildNumber { get { return m_BuildNumber; } }


            /// <summary>
            /// CurrentTimeZoneUTC
            ///</summary>
            internal string CurrentTimeZoneUTC { get { return m_CurrentTimeZone; } }
            /// <summary>
            /// Description
            ///</summary>
            internal string Description { get { return m_Description; } }

            /// <summary>
            /// FreePhysicalMemoryMB
            ///</summary>
            internal int FreePhysicalMemoryMB
            {
                get
                {
                    if (-1 == m_FreePhysicalMemory)
                    {
                        return -1;
                    }
                    // FreePhysicalMemory is reported in kilobytes, so dividing by 1024 gives
                    // megabytes; 8388608 KB gives 8192. The -1 sentinel means no value was read
                    // and is passed through unchanged.
                    return Convert.ToInt32(m_FreePhysicalMemory / 1024);
                }
            }
            /// <summary>
            /// Manufacturer
            ///</summary>
            internal string Manufacturer { get { return m_Manufacturer; } }

            /// <summary>
            /// SerialNumber
            ///</summary>
            internal string SerialNumber
            {
                get
                {
                    if (m_SerialNumber != null)
                    {
                        return m_SerialNumber.Trim();
                    }
                    return m_SerialNumber;
                    	
                }
            }
            /// <summary>
            /// ServicePackLevel
            ///</summary>
            internal string ServicePackLevel { get { return m_ServicePack; } }

            /// <summary>
            /// Version
            ///</summary>
            internal string Version { get { return m_Version; } }

            /// <summary>
            /// Os Name
            ///</summary>
            internal string Caption { get { return m_Caption; } }

        }//class CWin32_OperatingSystem


        class CWin32_SystemEnclosure
        {
            private string m_SerialNumber;
            private string m_Manufacturer;

            private ArrayList m_ChassisTypes = new ArrayList();

            private TalriraEventLog m_log = new TalriraEventLog();

            public CWin32_SystemEnclosure(WqlObjectQuery woq,
                ManagementScope scope)
            {
                try
                {
                    woq.QueryString = "select * from Win32_SystemEnclosure";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);

                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        PropertyDataCollection pDataCol = mgmtObj.Properties;
                        foreach (PropertyData mProp in pDataCol)
                        {
                            if (mProp.Value != null)
                            {

                                switch (mProp.Name)
                                {
                                    case "SerialNumber":
                                        m_SerialNumber = mProp.Value.ToString();
                                        break;
                                    case "ChassisTypes":
                                        if (mProp.IsArray)
                                        {
                                            Util.WMIPropertyArrayToArrayList(mProp, m_ChassisTypes);
                                        }
                                        break;
                                    case "Manufacturer":
                                        m_Manufacturer = mProp.Value.ToString().Trim();
                                        break;
                                }//switch (mProp.Name)
                            }//if (mProp.Value != null)
                        }//foreach (PropertyData mProp in pDataCol)
                    }//foreach (ManagementObject mgmtObj in searcher.Get())
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_SystemEnclosure

            /// <summary>
            /// SerialNumber
            ///</summary>
            internal string SerialNumber
            {
                get
                {
                    if (m_SerialNumber != null)
                    {
                        return m_SerialNumber.Trim();
                    }
                    return m_SerialNumber;
                }
            }
            /// <summary>
            /// Manufacturer
            ///</summary>
            internal string Manufacturer { get { return m_Manufacturer; } }
  
            /// <summary>
            /// ChassisTypeField   (Not really bitmap. Need to add ^ 2)
            ///</summary>
            internal int ChassisTypesBitField
            {
                get
                {
                    int chassisTypeField = 0;
                    if (m_ChassisTypes.Count > 0)
                    {
                        for (int i = 0; i < m_ChassisTypes.Count; i++)
                        {
                            int chassisType = Convert.ToInt32(m_ChassisTypes[i]);
                            if (0 < chassisType)
                            {
                                // PreWMI7 we need to mask this to be a setmap.
                                chassisTypeField += 1 << (chassisType -= 1);
                                // Must == Talrira preWMIv7 getItemOid data
                            }//if (0 < chassisType)
                        }//for i
                    }//if (m_ChassisTypes.Count > 0)
                    else
                    {
                        // we have no data.  Just shove it into the other type of device.
                        chassisTypeField = 2; // 10  ==  1 << (2-1)
                    }//if (chassisTypes.Count > 0) else

                    return chassisTypeField;
                }//get
            }//ChassisTypesBitField
        }//class CWin32_SystemEnclosure



        class CWin32_Processor
        {
            private string m_Name;
            private int m_CurrentClockSpeed = -1;
            private int m_LoadPercentage = -1;
            private TalriraEventLog m_log = new TalriraEventLog();
            public CWin32_Processor(WqlObjectQuery woq, ManagementScope scope)
            {
                try
                {
                    woq.QueryString = "select * from Win32_Processor";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);

                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        if (mgmtObj["Name"] != null)
                        {
                            m_Name = mgmtObj["Name"].ToString();
                        }//if
                        if (mgmtObj["CurrentClockSpeed"] != null)
                        {
                            m_CurrentClockSpeed = Convert.ToInt32(mgmtObj["CurrentClockSpeed"]);
                        }//if
                        if (mgmtObj["LoadPercentage"] != null)
                        {
                            m_LoadPercentage = Convert.ToInt32(mgmtObj["LoadPercentage"]);
                        }//if
                    }//foreach (ManagementObject mgmtObj in searcher.Get())
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_Processor


            /// <summary>
            /// Name
            ///</summary>
            internal string Name
            {
                get
                {
                    if (m_Name != null)
                    {
                        return m_Name.Trim();
                    }
                    return m_Name;
                }
            }
            /// <summary>
            /// CurrentClockSpeedMhz
            ///</summary>
            internal int CurrentClockSpeedMhz { get { return m_CurrentClockSpeed; } }

            /// <summary>
            /// LoadPercentage
            ///</summary>
            internal int LoadPercentage { get { return m_LoadPercentage; } }
        }//class CWin32_Processor

        class CWin32_LogicalDisk
        {   
            private int m_spoolerFree = -1; // in MB
            private ArrayList m_Size = new ArrayList();
            private ArrayList m_FreeSpace = new ArrayList();
            private TalriraEventLog m_log = new TalriraEventLog();
            public CWin32_LogicalDisk(WqlObjectQuery woq, ManagementScope scope, String spoolerDir)
            {
                try
                {
                    woq.QueryString = "Select FreeSpace,Size from Win32_LogicalDisk where DriveType=3";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);
                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        if (mgmtObj["Size"] != null)
                        {
                            m_Size.Add(mgmtObj["Size"]);
                        }//if
                        else
                        {
                            // Placeholder entries keep the Size and FreeSpace lists the same
                            // length as the disk count. They are skipped when totals are summed
                            // because they are not ulong.
                            m_Size.Add("");
                        }//if else
                        if (mgmtObj["FreeSpace"] != null)
                        {
                            m_FreeSpace.Add(mgmtObj["FreeSpace"]);
                        }//if
                        else
                        {
                            m_FreeSpace.Add("");
                        }//if else
                    }//foreach (ManagementObject mgmtObj in searcher.Get())

                    if (spoolerDir != null && spoolerDir.Length > 0)
                    {
                        // Only the drive letter and colon of the spooler path are kept, so
                        // "d:\spool" becomes "D:". A path shorter than two characters makes
                        // Substring throw ArgumentOutOfRangeException, which the ArgumentException
                        // catch logs, leaving spooler free space at -1.
                        string spoolerDrive = spoolerDir.Substring(0, 2).ToUpper();
                        // Backslashes and single quotes are escaped before the value is placed
                        // inside the quoted WQL string literal.
                        spoolerDrive = spoolerDrive.Replace("\\", "\\\\").Replace("'", "\\'");
                        woq.QueryString = "Select FreeSpace from Win32_LogicalDisk where DriveType=3"
                            + " and DeviceID='" + spoolerDrive + "'";
                        searcher =
                            new ManagementObjectSearcher(scope, woq, null);

                        foreach (ManagementObject mgmtObj in searcher.Get())
                        {
                            object val = mgmtObj["FreeSpace"];
                            if (val != null)
                            {
                                if (val.GetType() == typeof(ulong))
                                {
                                    // The free space is divided down to whole megabytes, so
                                    // 5368709120 bytes gives 5120. A value that still exceeds int
                                    // range after division throws OverflowException, which the
                                    // constructor catches and logs.
                                    m_spoolerFree = Convert.ToInt32((ulong)val / (1024 * 1024));
                                }//if (val.GetType() == typeof(ulong))
                            }//if (val != null)
                        }//foreach
                    }//if(spoolerDir != null)
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
                catch (NotSupportedException notSupEx)
                {
                    m_log.Log(notSupEx.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ovfEx)
                {
                    m_log.Log(ovfEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_LogicalDisk

            /// <summary>
            /// Size
            ///</summary>
            internal ArrayList Size { get { return m_Size; } }

            /// <summary>
            /// FreeSpace
            ///</summary>
            internal ArrayList FreeSpace { get { return m_FreeSpace; } }

            /// <summary>
            /// SpoolerFreeSpace in MB
            ///</summary>
            internal int SpoolerFree { get { return m_spoolerFree; } }

            /// <summary>
            /// AllFreeSpaceInMB
            ///</summary>
            internal int AllFreeSpaceInMB
            {
                get
                {
                    int allFreeSpaceInMB = 0;
                    for (int i = 0; i < m_FreeSpace.Count; i++)
                    {
                        if (m_FreeSpace[i].GetType() == typeof(ulong))
                        {
                            // Each disk is rounded down to whole megabytes before summing, so the
                            // fractional megabytes of every disk are lost. The running int total
                            // throws OverflowException above about 2 TB, and nothing in the getter
                            // catches it.
                            allFreeSpaceInMB += Convert.ToInt32((ulong)m_FreeSpace[i] / (1024 * 1024));
                        }//if (m_FreeSpace[i].GetType() == typeof(ulong))
                    }//for i m_FreeSpace.Length;
                    return allFreeSpaceInMB;
                }//get()
            }//AllFreeSpaceInMB

            /// <summary>
            /// AllSpaceInMB
            ///</summary>
            internal int AllSpaceInMB
            {
                get
                {
                    int allSpaceInMB = 0;
                    for (int i = 0; i < m_Size.Count; i++)
                    {
                        if (m_Size[i].GetType() == typeof(ulong))
                        {
                            // Same per-disk truncation and int total as free space. A total above
                            // int range throws from this getter into GetDetailData's per-device
                            // catch.
                            allSpaceInMB += Convert.ToInt32((ulong)m_Size[i] / (1024 * 1024));
                        }
                    }//for i m_Size.Lengthh
                    return allSpaceInMB;
                }//get()
            }//AllSpaceInMB
        }//class CWin32_LogicalDisk

        class CWin32_BIOS
        {

            private string m_SMBIOSBIOSVersion;
            private string m_Version;

            private TalriraEventLog m_log = new TalriraEventLog();
            public CWin32_BIOS(WqlObjectQuery woq, ManagementScope scope)
            {
                try
                {
                    woq.QueryString = "select * from Win32_BIOS";
                    ManagementObjectSearcher searcher =
                        new ManagementObjectSearcher(scope, woq, null);

                    foreach (ManagementObject mgmtObj in searcher.Get())
                    {
                        if (mgmtObj["SMBIOSBIOSVersion"] != null)
                        {
                            m_SMBIOSBIOSVersion = mgmtObj["SMBIOSBIOSVersion"].ToString();
                        }//if
                        if (mgmtObj["Version"] != null)
                        {
                            m_Version = mgmtObj["Version"].ToString();
                        }//if
                    }//foreach (ManagementObject mgmtObj in searcher.Get())
                }
                catch (ManagementException wminEx)
                {
                    m_log.Log(wminEx.ToString(), EventLogEntryType.Information);
                }
                catch (ArgumentException argEx)
                {
                    m_log.Log(argEx.ToString(), EventLogEntryType.Error);
                }
            }//CWin32_BIOS


            /// <summary>
            /// Version
            ///</summary>
            internal string TotalVersion
            {
                get { 
                    String version = null;

                    if (m_Version != null && m_Version.Length != 0 ){
                        version = m_Version;
                    }//if m_Version...
                    if (m_SMBIOSBIOSVersion != null && m_SMBIOSBIOSVersion.Length != 0)
                    {

                        // The result is Version, then SMBIOSBIOSVersion, joined by a space. Null
                        // is returned when neither is set.
                        if (version == null)
                        {
                            version = m_SMBIOSBIOSVersion;
                        }//if version == null
                        else
                        {
                            version = version + " " + m_SMBIOSBIOSVersion;
                        }//if version == null else
                    }//if m_SMBIOSBIOSVersion...
                    return version; }
            }//TotalVersion

        }//class CWin32_BIOS

        class Util
        {
            /// <summary>
            /// WMI return always U2 strings.
            /// Converty Array to first elemaent
            /// </summary>
            /// <param name="val">PropertyData</param>
            /// <returns>string</returns>
            internal static string WMIPropertyArrayFirstElementToString(PropertyData val)
            {
                Array arr = (Array)val.Value;
                if (arr != null && arr.Length > 0)
                {
                    // Only element 0 is returned, and an empty or null array gives "".
                    return arr.GetValue(0).ToString();
                }//if

                return "";
            }//WMIPropertyArrayFirstElementToString()




            /// <summary>
            /// WMI return always U2 strings
            /// 
            /// Convert PropertyData to ArrayList
            /// </summary>
            /// <param name="val">PropertyData</param>
            /// <param name="arrList">ArrayList that receives the values</param>
            internal static void WMIPropertyArrayToArrayList(PropertyData val, ArrayList arrList)
            {
                Array arr = (Array)val.Value;  // the arr contains Object type.
                if (arr != null)
                {
                    foreach (Object o in arr)
                    {
                        // Elements are stored as strings, which is why ChassisTypesBitField
                        // converts them back with Convert.ToInt32.
                        arrList.Add(o.ToString());
                    }//foreach
                }//if
            }//WMIPropertyArrayToArrayList()

            /// <summary>
            /// Converts the DMTF datetime dmtfDate to a .NET DateTime object.
            /// Required due to bug in the WMI objects.
            /// </summary>
            /// <param name="dmtfDate">Datetime value from a WMI object.</param>
            /// <returns>A .NET DateTime object representing the same time as the date given.</returns>
            internal static System.DateTime ToDateTime(string dmtfDate)
            {
                int year = System.DateTime.Now.Year;
                int month = 1;
                int day = 1;
                int hour = 0;
                int minute = 0;
                int second = 0;
                int millisec = 0;

                string dmtfDateTime = dmtfDate;
                string strTemp = string.Empty;

                if (string.Empty == dmtfDateTime || null == dmtfDateTime)
                    return System.DateTime.MinValue;

                // Only a 25-character DMTF string is parsed. Any other length, or null or empty
                // input, gives MinValue. A field made of asterisks keeps its default: the current
                // year, January 1, 00:00:00.000. The UTC offset suffix is ignored.
                if (25 != dmtfDateTime.Length)
                    // Incorrect dmtfDateTime format.
                    return System.DateTime.MinValue;

                strTemp = dmtfDateTime.Substring(0, 4);
                if ("****" != strTemp)
                    year = int.Parse(strTemp);

                strTemp = dmtfDateTime.Substring(4, 2);
                if ("**" != strTemp)
                    month = Convert.ToInt32(strTemp);

                strTemp = dmtfDateTime.Substring(6, 2);
                if ("**" != strTemp)
                    day = Convert.ToInt32(strTemp);

                strTemp = dmtfDateTime.Substring(8, 2);
                if ("**" != strTemp)
                    hour = Convert.ToInt32(strTemp);

                strTemp = dmtfDateTime.Substring(10, 2);
                if ("**" != strTemp)
                    minute = Convert.ToInt32(strTemp);

                strTemp = dmtfDateTime.Substring(12, 2);
                if ("**" != strTemp)
                    second = Convert.ToInt32(strTemp);

                // The offset 15 skips the '.' at 14, and only the first three of the six
                // fractional digits are read, as milliseconds.
                strTemp = dmtfDateTime.Substring(15, 3);
                if ("***" != strTemp)
                    millisec = Convert.ToInt32(strTemp);

                return new DateTime(year, month, day, hour, minute, second, millisec);
            } //ToDateTime()
            /// <summary>
            /// Converts the .NET DateTime object dateParam to a DMTF datetime string - required
            /// to work around bug in the .NET for WMI library.
            /// </summary>
            /// <param name="dateParam">A DateTime object to convert to a DMTF datetime value.</param>
            /// <returns>A string representing the value of the DateTime object in DMTF format.</returns>
            internal static string ToDMTFTime(System.DateTime dateParam)
            {
                //Tools for working with these types is limited in .NET 
                //Forced to build this as a string manually..

                string strDmtfTime = dateParam.Year.ToString();
                strDmtfTime += dateParam.Month.ToString().PadLeft(2, '0');
                strDmtfTime += dateParam.Day.ToString().PadLeft(2, '0');
                strDmtfTime += dateParam.Hour.ToString().PadLeft(2, '0');
                strDmtfTime += dateParam.Minute.ToString().PadLeft(2, '0');
                strDmtfTime += dateParam.Second.ToString().PadLeft(2, '0');
                strDmtfTime += ".";
                //Append microseconds 
                strDmtfTime += dateParam.Millisecond.ToString().PadLeft(3, '0');
                // Three zeros pad the milliseconds to the six-digit microsecond field.
                strDmtfTime += "000";
                //Append timezone 
                System.TimeZone zone = System.TimeZone.CurrentTimeZone;
                TimeSpan utcZone = zone.GetUtcOffset(dateParam);

                if (utcZone.Ticks >= 0)
                {
                    strDmtfTime += "+";
                    // 600000000 ticks is one minute, so the offset is written in minutes, e.g.
                    // "+60". Positive offsets are not zero-padded to three digits, whereas
                    // negative ones are after the sign is stripped, so -300 becomes "-300" and -30
                    // becomes "-030".
                    strDmtfTime += (utcZone.Ticks / 600000000).ToString();
                }
                else
                {
                    strDmtfTime += "-";
                    strDmtfTime += (utcZone.Ticks / 600000000).ToString().Substring(1).PadLeft(3, '0');
                }//if utcZone.Ticks >= 0

                return strDmtfTime;
            }//ToDMTFTime()
        }//class Util

        #endregion

    }//class TalriraWMI
}// namespace 
