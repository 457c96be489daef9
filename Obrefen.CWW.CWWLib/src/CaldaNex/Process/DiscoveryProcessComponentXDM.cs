#region Using Directives
using System;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Collections;

using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
#endregion

namespace CaldaNex.Process
{
    # region DiscoveryProcessComponentXDM
    /// <summary>
    /// Class Description:
    /// This is the Process Manager class which will establish the 
    /// communication between the UI and the Discovery
    /// </summary>
    public class DiscoveryProcessComponentXDM
    {
        /// <summary>
        /// Discovery engine obtained from Common.getDiscovery() when the component is built; every
        /// public member below delegates to it.
        /// </summary>
        public IDiscovery myDiscovery;
        private GlobalSettings m_GS = GlobalSettings.getInstance();

        //** constructor **//
        public DiscoveryProcessComponentXDM()
        {
            myDiscovery = Common.getDiscovery();
        }

        /// <summary>
        /// Constructed to create backdoor xsm discovery method.
        /// language
        /// </summary>
        public void CreateBackDoorXSMDiscoveryMethod(string language)
        {
            //set using for connection and for langauge 
            m_GS.gs_LastKnownBrowserLanguane = language;
            // Only creates the sweep method when no visible IpSweep method exists, so repeated
            // calls never add a second one.
            StringCollection methodNames = myDiscovery.GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.IpSweep);
            if (methodNames == null || methodNames.Count == 0)
            {
                Base tmpBase = new Base(m_GS);
                // The method name is localized using the language just stored in global settings,
                // so that assignment must come before this lookup.
                string tmpMethodName = tmpBase.LangObject.getStringByEnumName(m_GS.gs_LastKnownBrowserLanguane, "SDE_SERVICES_MANAGER_SWEEP");
                int tmpIdx = myDiscovery.CreateMethod(tmpMethodName, E_DiscoveryType.IpSweep);
                // Binding the new method to the default association ID lets later calls locate it
                // by that ID instead of by its localized name.
                myDiscovery.SetMethodAssociationID(tmpIdx, DiscoveryConstants.DefaultMethodAssociationId);
            }
        }

        /// <summary>
        /// Constructed to create redicoover xsm discovery method.
        /// language
        /// </summary>
        public void CreateXSMReDiscoveryMethod(string language)
        {
            //set using for connection and for langauge 
            m_GS.gs_LastKnownBrowserLanguane = language;
            // Relies on the language set just above, since CreateRediscoveryMethod reads it from
            // global settings rather than taking a parameter.
            CreateRediscoveryMethod();
        }

        /// <summary>
        /// Constructed to create redicoovery method.
        /// </summary>
        public void CreateRediscoveryMethod()
        {
            Base tmpBase = new Base(m_GS);
            int tmpIdx = -1;
            string tmpMethodName = tmpBase.LangObject.getStringByEnumName(m_GS.gs_LastKnownBrowserLanguane, "SDE_SERVICE_MANAGER_INITIATED");
            // Creation is guarded the same way as the sweep method: nothing happens if any visible
            // Redicovery method already exists.
            StringCollection methodNames = myDiscovery.GetAllVisibleDiscoveryMethodNames(E_DiscoveryType.Redicovery);
            if (methodNames == null || methodNames.Count == 0)
            {
                tmpIdx = myDiscovery.CreateMethod(tmpMethodName, E_DiscoveryType.Redicovery);
                myDiscovery.SetMethodAssociationID(tmpIdx, DiscoveryConstants.RediscoveryAssociationId);
            }
        }

        /// <summary>
        /// Constructed to discover new device.
        /// ipAddress
        /// </summary>
        public int DiscoverNewDevice(string ipAddress)
        {
            DiscoveryStatisticsDisc discoveryStatistics = null;
            E_AddDeviceStatus addResult = E_AddDeviceStatus.Received;

            int foundPrinterID;
            // Null community arguments and the InvalidDisc type are passed as given; only the
            // returned statistics decide the result, and the bool result is not read.
            bool result = myDiscovery.AddDeviceSyncViaSnmpV1V2(ipAddress, null, null, E_DiscoveryType.InvalidDisc, out discoveryStatistics, out addResult, out foundPrinterID);
            // Return codes: 0 = a new printer was added, 1 = a device answered but none were new,
            // 2 = no statistics or no device answered.
            int returnCode = 2;

            if (discoveryStatistics != null)
            {
                if (discoveryStatistics.CountDevicesAnswered > 0)
                {

                    returnCode = 1;

                    if (discoveryStatistics.CountNewPrinters > 0)
                    {
                        returnCode = 0;
                    }
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Constructed to get named discovery method.
        /// methodAssociationID
        /// </summary>
        public NamedDiscMethod GetNamedDiscoveryMethod(string methodAssociationID)
        {
            int methodPK = myDiscovery.GetMethodPKByAssociationID(methodAssociationID);
            // The method is always wrapped with the "english" language regardless of the browser
            // language stored in global settings.
            return new NamedDiscMethod(this.m_GS, methodPK, "english");

        }

        /// <summary>
        /// Constructed to get named discovery method.
        /// methodPK
        /// </summary>
        public NamedDiscMethod GetNamedDiscoveryMethod(int methodPK)
        {
            return new NamedDiscMethod(this.m_GS, methodPK, "english");
        }

        /// <summary>
        /// Executes get all visible methods i ds.
        /// </summary>
        public int[] GetAllVisibleMethodsIDs()
        {
            return myDiscovery.GetAllVisibleDiscoveryMethodPks();
        }

        /// <summary>
        /// Executes stop discovery operation.
        /// methodAssociationID
        /// </summary>
        public void StopDiscovery(string methodAssociationID)
        {
            // Stops just the single method resolved from the association ID, wrapped in a
            // one-element array for the batch API.
            int[] methodPKs = new int[] { myDiscovery.GetMethodPKByAssociationID(methodAssociationID) };
            myDiscovery.StopDiscovery(methodPKs);
        }

        /// <summary>
        /// Executes get progress data for method i d operations.
        /// startTime OUT
        /// endTime OUT
        /// status OUT
        /// printersFound OUT
        /// newPrintersFound OUT
        /// changedPrintersFound OUT
        /// addressesScanned OUT
        /// isRunning OUT
        /// prctComp OUT
        /// </summary>
        public void GetProgressDataForMethodID(int methodID, out DateTime startTime, out DateTime endTime, out string status,
            out int printersFound, out int newPrintersFound, out int changedPrintersFound, out int addressesScanned
            , out bool isRunning, out int prctComp)
        {
            TList<DiscoveryStatistics> discoveryStatistics = myDiscovery.GetStatistics(methodID);
            if (discoveryStatistics != null && discoveryStatistics.Count > 0)
            {
                // Only the first statistics row is reported; any further rows are ignored.
                DiscoveryStatistics discoveryStatistic = discoveryStatistics[0];

                // Null start or end dates are reported as DateTime.MinValue so callers always get
                // a value.
                if (discoveryStatistic.StartDate == null)
                {
                    startTime = DateTime.MinValue;
                }
                else
                {
                    startTime = (DateTime)discoveryStatistic.StartDate;
                }

                if (discoveryStatistic.EndDate == null)
                {
                    endTime = DateTime.MinValue;
                }
                else
                {
                    endTime = (DateTime)discoveryStatistic.EndDate;
                }
                printersFound = discoveryStatistic.CntPrintersFound;
                newPrintersFound = discoveryStatistic.CntNewPrinters;
                changedPrintersFound = discoveryStatistic.CntPrinterChanged;
                addressesScanned = discoveryStatistic.CntAttempted;
                // StatusCode is used as an index into the enum's name array, so it must be in
                // range 0..count-1 and the enum members must be declared in code order.
                status = Enum.GetNames(typeof(E_DiscoveryStatus))[discoveryStatistic.StatusCode];
                prctComp = discoveryStatistic.PercentComplete;
                isRunning = discoveryStatistic.IsRunning;
            }
            else
            {
                startTime = DateTime.MinValue;
                endTime = DateTime.MinValue;
                printersFound = 0;
                newPrintersFound = 0;
                changedPrintersFound = 0;
                addressesScanned = 0;
                status = "";
                isRunning = false;
                prctComp = 0;
            }
        }

        /// <summary>
        /// Executes get data for method name completed operations.
        /// startTime OUT
        /// endTime OUT
        /// status OUT
        /// printersFound OUT
        /// newPrintersFound OUT
        /// changedPrintersFound OUT
        /// addressesScanned OUT
        /// isRunning OUT
        /// prctComp OUT
        /// </summary>
        public void GetDataForMethodNameCompleted(string methodAssociationID, out DateTime startTime, out DateTime endTime, out string status,
           out int printersFound, out int newPrintersFound, out int changedPrintersFound, out int addressesScanned, out bool isRunning, out int prctComp)
        {
            // Resolves the association ID to a primary key and reuses the by-ID lookup, so both
            // methods report identical fields.
            GetProgressDataForMethodID(myDiscovery.GetMethodPKByAssociationID(methodAssociationID), out startTime, out endTime, out status,
            out printersFound, out newPrintersFound, out changedPrintersFound, out addressesScanned, out isRunning, out prctComp);
        }

        /// <summary>
        /// Executes discover now.
        /// methodAssociationID
        /// </summary>
        public void DiscoverNow(string methodAssociationID)
        {
            int iMethodPK = myDiscovery.GetMethodPKByAssociationID(methodAssociationID);
            // The discovery engine starts runs by method name, so the key is turned back into a
            // name first.
            myDiscovery.DiscoverNow(myDiscovery.GetMethodName(iMethodPK));
        }

        /// <summary>
        /// Executes update method sweep settings.
        /// data
        /// mergeNewData
        /// </summary>
        public void UpdateMethodSweepSettings(DiscoveryMethodSetupData data, bool mergeNewData = false)
        {
            int methodPK = myDiscovery.GetMethodPKByAssociationID(data.methodAssociationID);
            myDiscovery.ChangeMethodName(methodPK, data.methodName);
            myDiscovery.SetSweepProperties(methodPK, data.allAddrList, mergeNewData);

            // -1 for both timeout and retry marks the method as using the system default;
            // GetMethodData reads this sentinel back.
            if (data.UseSystemDefault)
            {
                myDiscovery.SetTimeOutRetry(methodPK, -1, -1);
            }
            else
            {
                myDiscovery.SetTimeOutRetry(methodPK, data.timeout, data.retry);
            }
        }

        /// <summary>
        /// Executes get method p k by method name operation.
        /// methodName
        /// </summary>
        public int GetMethodPKByMethodName(string methodName)
        {
            return myDiscovery.GetMethodPk(methodName);
        }

        /// <summary>
        /// Executes get method p k operation.
        /// methodAssociationID
        /// </summary>
        public int GetMethodPK(string methodAssociationID)
        {
            return myDiscovery.GetMethodPKByAssociationID(methodAssociationID);
        }

        /// <summary>
        /// Executes get method data operation.
        /// methodPK
        /// </summary>
        public DiscoveryMethodSetupData GetMethodData(int methodPK)
        {
            DiscoveryMethodSetupData methodData = new DiscoveryMethodSetupData();
            // A key of -1 means no method; an empty setup object is returned in that case.
            if (-1 != methodPK)
            {
                methodData.allAddrList = myDiscovery.GetSweepAddressList(methodPK);

                int iMethodTimeOut = 0;
                int iMethodRetry = 0;
                myDiscovery.GetTimeOutRetry(methodPK, out iMethodTimeOut, out iMethodRetry);
                // If either stored value is -1, the method follows the system default, and the
                // actual default values are loaded in its place.
                if (iMethodTimeOut == -1 || iMethodRetry == -1)
                {
                    methodData.UseSystemDefault = true;
                    myDiscovery.GetSystemDefaultTimeOutRetry(out iMethodTimeOut, out iMethodRetry);
                }
                else
                {
                    methodData.UseSystemDefault = false;
                }


                methodData.timeout = iMethodTimeOut;
                methodData.retry = iMethodRetry;
                methodData.methodName = myDiscovery.GetMethodName(methodPK);
                // The method type is hard-coded; every method is reported as an IP sweep.
                methodData.methodType = "IP Sweep"; // for now this is the only supported option
            }

            return methodData;
        }

        /// <summary>
        /// Executes get number of i ps for method operation.
        /// methodPK
        /// </summary>
        public int GetNumberOfIPsForMethod(int methodPK)
        {
            DiscoveryMethodSetupData data = GetMethodData(methodPK);
            // Counts individual addresses plus the span of each range, ends included, treating
            // A.B.C.D as a base-256 number.
            int numIPs = data.individualIps.Count;

            foreach (Obrefen.CWW.SolvaNex.IpAddressRange range in data.rangeIps)
            {
                // assume: starting and ending have the same format of A.B.C.D
                string[] startingTokens = range.startIPAddress.Split('.');
                string[] endingTokens = range.endIPAddress.Split('.');

                numIPs += (int.Parse(endingTokens[0]) - int.Parse(startingTokens[0])) * 256 * 256 * 256;
                numIPs += (int.Parse(endingTokens[1]) - int.Parse(startingTokens[1])) * 256 * 256;
                numIPs += (int.Parse(endingTokens[2]) - int.Parse(startingTokens[2])) * 256;
                numIPs += (int.Parse(endingTokens[3]) - int.Parse(startingTokens[3]));
                numIPs = numIPs + 1;
            }

            return numIPs;
        }

        /// <summary>
        /// Executes set snmp dependency operation.
        /// methodAssociationID
        /// relyOnSnmpV1Only
        /// </summary>
        public void SetSnmpDependency(string methodAssociationID, bool relyOnSnmpV1Only)
        {
            int methodPK = myDiscovery.GetMethodPKByAssociationID(methodAssociationID);
            myDiscovery.SetSnmpDependency(methodPK, relyOnSnmpV1Only);
        }

        /// <summary>
        /// Executes get snmp dependency operation.
        /// methodAssociationID
        /// </summary>
        public bool GetSnmpDependency(string methodAssociationID)
        {
            int iMethodPK = myDiscovery.GetMethodPKByAssociationID(methodAssociationID);
            bool snmpDependency = myDiscovery.GetSnmpDependency(iMethodPK);
            return snmpDependency;
        }

        /// <summary>
        /// Executes wake up.
        /// methodAssociationID
        /// </summary>
        public void wakeUp(string methodAssociationID)
        {
            string methodName = myDiscovery.GetMethodName(myDiscovery.GetMethodPKByAssociationID(methodAssociationID));
            myDiscovery.DiscoverNow(methodName);
        }

        /// <summary>
        /// Executes get local net properties operation.
        /// ipxEnabled OUT
        /// ipAddress OUT
        /// ipMask OUT
        /// </summary>
        public void GetLocalNetProperties(out bool ipxEnabled, out string ipAddress, out string ipMask)
        {
            myDiscovery.GetLocalNetProperties(out ipxEnabled, out ipAddress, out ipMask);
        }

        /// <summary>
        /// Executes set system default time out retry operation.
        /// timeOut
        /// retry
        /// </summary>
        public void SetSystemDefaultTimeOutRetry(int timeOut, int retry)
        {
            myDiscovery.SetSystemDefaultTimeOutRetry(timeOut, retry);
        }

        /// <summary>
        /// Executes get system default obrefen only operation.
        /// </summary>
        public bool GetSystemDefaultObrefenOnly()
        {
            return myDiscovery.GetSystemDefaultObrefenPrintersOnly();
        }

        /// <summary>
        /// Executes set system default obrefen only operation.
        /// obrefenOnly
        /// </summary>
        public void SetSystemDefaultObrefenOnly(bool obrefenOnly)
        {
            myDiscovery.SetSystemDefaultObrefenPrintersOnly(obrefenOnly);
        }

        /// <summary>
        /// Executes get system default time out retry operation.
        /// timeOut OUT
        /// retry OUT
        /// </summary>
        public void GetSystemDefaultTimeOutRetry(out int timeOut, out int retry)
        {
            myDiscovery.GetSystemDefaultTimeOutRetry(out timeOut, out retry);
        }

        /// <summary>
        /// Executes read community name strings.
        /// commStrType
        /// commStrList OUT
        /// </summary>
        public void ReadCommunityNameStrings(E_CommunityName commStrType, out ArrayList commStrList)
        {
            myDiscovery.ReadCommunityNameStrings(commStrType, out commStrList);
        }

        /// <summary>
        /// Executes write community name strings.
        /// commStrType
        /// commStrList
        /// </summary>
        public void WriteCommunityNameStrings(E_CommunityName commStrType, ArrayList commStrList)
        {
            myDiscovery.WriteCommunityNameStrings(commStrType, commStrList);
        }

        /// <summary>
        /// Executes get trap parameters operation.
        /// trapComm OUT
        /// newTrapPort OUT
        /// </summary>
        public void GetTrapParameters(out string trapComm, out int newTrapPort)
        {
            myDiscovery.GetTrapParameters(out trapComm, out newTrapPort);
        }

        /// <summary>
        /// Executes set trap parameters operation.
        /// trapComm
        /// trapPort
        /// </summary>
        public void SetTrapParameters(string trapComm, int trapPort)
        {
            myDiscovery.SetTrapParameters(trapComm, trapPort);
        }

        /// <summary>
        /// Executes get local computer info operation.
        /// ipxNetwork OUT
        /// ipxAddress OUT
        /// memoryTotal OUT
        /// memoryFree OUT
        /// diskTotal OUT
        /// diskFree OUT
        /// services OUT
        /// osTypeString OUT
        /// osArchitectureType OUT
        /// cpuType OUT
        /// </summary>
        public void GetLocalComputerInfo(out string ipxNetwork, out string ipxAddress, out int memoryTotal,
            out int memoryFree, out int diskTotal, out int diskFree, out ComputerEx.Service[] services, out string osTypeString, out string osArchitectureType,
            out string cpuType)
        {
            services = null;
            osTypeString = null;
            osArchitectureType = null;
            cpuType = null;
            // Numeric outputs are zeroed before the calls so they hold a value even if nothing is
            // filled in later.
            diskFree = diskTotal = memoryFree = memoryTotal = 0; // initializes to zero so that the case in which there is an exception this will be initialized one way or another

            myDiscovery.GetLocalIPXAddress(out ipxNetwork, out ipxAddress);
            // IPX address is reported as "network:address" only when both parts are non-empty;
            // otherwise it is an empty string.
            if (ipxNetwork != null && ipxNetwork.Length > 0 && ipxAddress != null && ipxAddress.Length > 0)
                ipxAddress = ipxNetwork + ":" + ipxAddress;
            else
            {
                ipxAddress = "";
            }

            bool updateDatabase = true; // update database

            GlobalSettings m_GS = GlobalSettings.getInstance();

            // Passing true asks the engine to update the database while reading this server's
            // hardware details, located by its DNS name and IP address.
            ComputerEx computer = myDiscovery.GetComputerExObject(m_GS.gs_localServerDNSName, m_GS.gs_localServerIPAddress, updateDatabase);
            // If no computer object comes back, the hardware outputs keep their null or zero
            // defaults.
            if (computer != null)
            {
                memoryTotal = computer.PhysMemTotalMB;
                memoryFree = computer.PhysMemFreeMB;
                diskTotal = computer.HDiskTotalMB;
                diskFree = computer.HDiskFreeMB;
                services = computer.Services;
                osTypeString = computer.OsTypeString;
                osArchitectureType = computer.OsArchitectureType;
                cpuType = computer.CPUType;
            }

        }
    }
    # endregion

    /// <summary>
    /// DiscoveryProcessComponentFactory factory
    /// Based on the Common factory method design pattern
    /// </summary>
    public class DiscoveryProcessComponentFactory
    {
        private DiscoveryProcessComponentFactory()
        {
        }

        public static DiscoveryProcessComponentXDM Instance()
        {
            // The lock makes sure only one component is created even when several threads call
            // Instance concurrently.
            lock (m_lock)
            {
                if (m_DSP == null)
                {
                    m_DSP = new DiscoveryProcessComponentXDM();
                    return m_DSP;
                }
                return m_DSP;
            }
        }

        private static DiscoveryProcessComponentXDM m_DSP = null;
        private static object m_lock = new object();

    } //End class
  
} //End namespace
