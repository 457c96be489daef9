using System;
using System.Collections;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    #region WMI API

	/// <summary>
	/// Summary description for IxdeLix.
	/// </summary>
    public class TalriraWMI
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraWMI()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
               // Only the four exception types below lead to the default.
               runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            if (runInComPlus) { this.wmiObj = new ComPlus.TalriraWMI(); }
            else { this.wmiObj = new NonComPlus.TalriraWMI(); }
        }
        #endregion

        #region Internal Variables

        /// <summary>
        /// holds the wmi obj.
        /// </summary>
        protected ITalriraWMI wmiObj;

        /// <summary>
        /// TalriraWMI Constants
        /// </summary>
        public const int UNKNOWN_VALUE_TYPE = -1;
        /// <summary>
        /// Fallback value when the chassis type cannot be read.
        /// </summary>
        public const int UNKNOWN_CHASSIS_TYPE = 2;

        #endregion

        #region Internal Enums, Classes, and Structures

        /// <summary>
        /// DETAIL_DATA_STATUS_CODE
        /// </summary>
        [Serializable]
        public enum DETAIL_DATA_STATUS_CODE
        {
            /// <summary>
            /// The members have no explicit values, so they count up from 0 in this order;
            /// reordering changes the serialized values.
            /// </summary>
            UNKNOWN,                            // Wmi not successfully called.
            OK,                                 // Wmi called successfully for given host.
            ACCESS_DENIED,
            CLASS_NOT_REGISTERED,
            RPC_SERVER_UNAVAILABLE,
            WMI_FAILED_TO_CONNECT,
            WMI_CALL_WAS_REJECTED_BY_CALLEE
        }
        /// <summary>
        /// WMI Data.
        /// </summary>
        [Serializable]
        public struct WmiData
        {
            public string computerName;
            public string osVersion;
            public string osComment;
            public DETAIL_DATA_STATUS_CODE statusCode;
            public string macAddress;
            public string osBuildNumber;
            public string osManufacturer;
            public string osSerialNumber;
            public string osServicePackLevel;
            public string osOwnerName;
            public string osTimeZone;
            public int cpuNumberOfProcessors;
            public string cpuType;
            public int cpuSpeedMhz;
            public int cpuLoadPercent;
            public string devSerialNumber;
            public string devManufacturer;
            public string devModel;
            /// <summary>
            /// Holds UNKNOWN_CHASSIS_TYPE when unknown; the other int fields use
            /// UNKNOWN_VALUE_TYPE.
            /// </summary>
            public int chassisTypeField;
            public string devBIOSVersion;
            public int physMemTotalMB;
            public int physMemFreeMB;
            public int hDiskTotalMB;
            public int hDiskFreeMB;
            public int hDiskSpoolerFreeMB;
            /// <summary>
            /// Records when the details were fetched.
            /// </summary>
            public DateTime detailFetchTime;
            public string osArchitectureType;
            public string osTypeString;
        }

        // Define System Architecture Type
        public enum OSArchitectureType
        {
            /// <summary>
            /// Explicit values so the numbers stay fixed if members are added.
            /// </summary>
            Unknown = 0,
            Other = 1,
            X86Based = 2,
            X64Based = 3,
        };

        /// <summary>
        /// WmiDynamicData Structure
        /// </summary>
        [Serializable]
        public struct WmiDynamicData
        {
            public string ComputerName;
            public Service[] Services;
            public Application[] Applications;
            public string OSTypeString;
            public string OSArchitectureType;
        }

        [Serializable]
        public struct Service
        {
            public string Name;
            public string ServiceName;
            public string Description;
            public string StatusState;
            public string StartUpType;
            public string LogOn;
            /// <summary>
            /// Marks services the product itself needs.
            /// </summary>
            public bool XdmRequiredService;          
        }

        [Serializable]
        public struct Application
        {
            public string Name;

            /// <summary>
            /// The field keeps its spelling as it stands; renaming it would change the serialized
            /// shape.
            /// </summary>
            public string Vender;

            public string Version;
        }

        #endregion

        #region Methods
        /// <summary>
        /// WmiData
        /// </summary>
        /// <param name="computerNames">string[] computerNames</param>
        /// <param name="ipAddresses">string[] ipAddresses</param>
        /// <param name="spoolerDirs">string[] spoolerDirs</param>
        /// <param name="fetchCPUData">bool fetchCPUData</param>
        /// <returns></returns>
        public WmiData[] GetDetailData(string[] computerNames, string[] ipAddresses, string[] spoolerDirs, bool fetchCPUData)
        {
            // The arrays go through as given; this wrapper does not check that they line up.
            return wmiObj.GetDetailData(computerNames, ipAddresses, spoolerDirs, fetchCPUData);
        }

        /// <summary>
        /// Method is used to fetch service and application info from remote host machine
        /// </summary>
        /// <param name="computerName"></param>
        /// <param name="ipAddress"></param>
        /// <param name="databaseServerSlashInstanceName"></param>
        /// <returns>struct WmiDynamicData</returns>
        public WmiDynamicData GetDynamicData(string computerName, string ipAddress,string databaseServerSlashInstanceName)
        {
            // The database server argument is passed as a single string in server\instance form.
            return wmiObj.GetDynamicData(computerName,ipAddress,databaseServerSlashInstanceName);
        }

        /// <summary>
        /// This function is used to fetch the installed programs on the remote system
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public ArrayList GetListofInstalledPrograms(string ipAddress)
        {
            return wmiObj.GetListofInstalledPrograms(ipAddress);
        }

        /// <summary>
        /// This function is used to fetch the OS architecture type of the remote system
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public OSArchitectureType GetOSArchitectureType(string ipAddress)
        {
            return wmiObj.GetOSArchitectureType(ipAddress);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) wmiObj.TraceLevelProperty; }
            set { wmiObj.TraceLevelProperty = (int)value; }
        }
        #endregion

        /// <summary>
        /// Method is used to test the WMI connection to the remote host
        /// </summary>
        /// <param name="computerName"></param>
        /// <param name="ipAddress"></param>
        /// <returns>DETAIL_DATA_STATUS_CODE</returns>
        public DETAIL_DATA_STATUS_CODE WmiConnect(string computerName, string ipAddress)
        {
            // Lets callers check the connection before fetching details; the status values are
            // those of DETAIL_DATA_STATUS_CODE.
            return wmiObj.WmiConnect(computerName, ipAddress);
        }
    }

    #endregion
}
