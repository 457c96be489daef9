using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using EvroLio;
using System.Security;
namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Holds the socket layer, the result tables and the log, and prepares each SNMP request per
    /// device. ResultHashTable is keyed by the integer that ReverseLookUpHashTable gives for an
    /// address, and slot 0 of each list holds the DiscoveryInfo.
    /// </summary>
    public class DevStatusCommunicator : IDevStatusCommunicator
    {
        private ISocketCommunication m_SockComm;
        private Hashtable m_ResultHT;

        private Hashtable m_RevLookupHT;
        private bool m_IsOutputCollectionNeeded = false;
        private bool m_IsCommModeDiscovery;
        private SendLogMessage m_sendLogMessageMethod;
        private Log m_log = new Log();
        private bool m_OverrideGetBulk;
        private Dictionary<string, DeviceTable> m_DeviceTableFromDB;

        /// <summary>
        /// A cache of device tables by address, shared with Get_DeviceTable. Null disables the
        /// cache.
        /// </summary>
        public Dictionary<string, DeviceTable> DeviceListOfHrDeviceTypes
        {
            get { return m_DeviceTableFromDB; }
            set { m_DeviceTableFromDB = value; }
        }
        ///
        ///all the initializations should be made here
        ///
        public DevStatusCommunicator(ISocketCommunication sockComm, SendLogMessage log)
        {
            m_SockComm = sockComm;
            if (log != null)
            {
                m_sendLogMessageMethod = log;
                m_log.RegisterForSendLogMessageEvent(log);
            }
        }
        /// <summary>
        /// Only the reverse lookup table is cleared. ResultHashTable stays as it is.
        /// </summary>
        public void Cleanup()
        {
            if (m_RevLookupHT != null)
            {
                m_RevLookupHT.Clear();
            }

            if (m_SockComm != null)
            {
                m_SockComm.Cleanup();
            }
            m_log.UnRegisterForSendLogMessageEvent(m_sendLogMessageMethod);
        }

        public void Log(string msg, EventLogEntryType eventLogEntryType)
        {
            if(m_log!=null)
            {
                m_log.WriteEntry(msg,eventLogEntryType);
            }
        }

        /// <summary>
        /// This method will set/get the LOGTYPE for SocketComm.
        /// </summary>
        public LOGTYPE LogLevel
        {
            get { return TraceLevelToLogType(m_SockComm.LogLevel); }
            set { m_SockComm.LogLevel = LogTypeToTraceLevel(value); }
        }


        /// <summary>
        /// Off maps to traceLog, and traceLog maps back to Verbose, so the two conversions do not
        /// round-trip. Info and Verbose both map to infoLog.
        /// </summary>
        public static LOGTYPE TraceLevelToLogType(TraceLevel traceLevel)
        {
            switch (traceLevel)
            {
                case TraceLevel.Error:
                    return LOGTYPE.errorLog;

                case TraceLevel.Info:
                case TraceLevel.Verbose:
                    return LOGTYPE.infoLog;

                case TraceLevel.Off:
                    return LOGTYPE.traceLog;

                case TraceLevel.Warning:
                    return LOGTYPE.warningLog;

                default:
                    return LOGTYPE.errorLog;
            }
        }

        /// <summary>
        /// Both traceLog and infoLog map to Verbose, and unknown values map to Error.
        /// </summary>
        public static TraceLevel LogTypeToTraceLevel(LOGTYPE logtype)
        {
            switch (logtype)
            {
                case LOGTYPE.warningLog:
                    return TraceLevel.Warning;

                case LOGTYPE.traceLog:
                case LOGTYPE.infoLog:
                    return TraceLevel.Verbose;

                case LOGTYPE.errorLog:
                    return TraceLevel.Error;

                default:
                    return TraceLevel.Error;
            }
        }

        /// <summary>
        /// All information relevant to the DeviceStatus
        /// should be sent back to the client by the
        /// use of this.
        /// Getter and Setter function only.
        /// </summary>

        public ISocketCommunication SocketComm
        {
            get { return m_SockComm; }
            set { m_SockComm = value; }
        }
        /// <summary>
        /// This is important the results are stored in the ArrayList loaded into the hash-table using Address.
        /// If the client wants to access information related to a Particular device, then he should know AT
        /// LEAST the address .		
        /// "CAUTION: THE HASH TABLE MUST BE PASSED BY REFERENCE"
        /// </summary>
        public System.Collections.Hashtable ResultHashTable
        {
            get { return m_ResultHT; }
            set { m_ResultHT = value; }
        }
        /// <summary>
        /// Supporting hashtable! To make the lookup in the ResultHT more efficient, we might
        /// have to access using integer-based keys! This hashtable helps us translate the
        /// "string types" into corresponding "integer keys"!
        /// </summary>
        public System.Collections.Hashtable ReverseLookUpHashTable
        {
            get { return m_RevLookupHT; }
            set { m_RevLookupHT = value; }
        }

        /// <summary>
        /// Snmp version 2 operations are tried only for discovery related processing.
        /// </summary>
        public bool IsCommModeDiscovery
        {
            get { return m_IsCommModeDiscovery; }
            // The flag is also pushed to the socket layer, so SocketComm must be set before this
            // setter is used.
            set { m_IsCommModeDiscovery = value; m_SockComm.IsCommModeDiscovery = value;}
        }

        public bool IsOutputCollectionNeeded
        {
            get { return m_IsOutputCollectionNeeded; }
            set { m_IsOutputCollectionNeeded = value; }
        }
        public bool OverrideGetBulk
        {
            get { return m_OverrideGetBulk; }
            set { m_OverrideGetBulk = value; }
        }
        /// <summary>
        /// Setup to SnmpGetNext or SnmpGetBulk based on whether the GetBulk has ever been tried and 
        /// whether the device ever responded to a Getbulk operation. This is not applicable for pollers
        /// as polling frequencies are high.If the device never responded to GetBulk once, then ideally
        /// the SnmpGetNext will be used.This will achieve almost similar performance. For discovery
        /// task that is not the case, rest of the operations are time critical, so GetBulk should be used
        /// at least for the 1st request. This way the device is having some probability of responding to
        /// GetBulk and conditions are set appropriately.
        /// </summary>
        /// <param name="oidColl"></param>
        /// <param name="SnmpErrorIndexOrMaxRepetitions"></param>
        protected void SetOidCollWithGetBulkOrGetNext(IOidCollection oidColl, int SnmpErrorIndexOrMaxRepetitions)
        {
            // In discovery mode, GetBulk is used until it has been tried once, and afterwards only
            // if the device ever answered it. Outside discovery mode it is used only after a
            // device has answered it. OverrideGetBulk or an earlier bulk failure always forces a
            // V1 GetNext with zero repetitions.
            bool useGetBulk = false;
            //first condition is true only for discovery 1st oid request. 
            //After that second condition is used irrespective of whether application is for discovery of polling.
            if (m_IsCommModeDiscovery)
            {
                if (!oidColl.HasGetBulkOperationEverTried || 
                     oidColl.DidDeviceEverRespondedToGetBulk)
                {
                    useGetBulk = true;
                }
            }
            else if (oidColl.DidDeviceEverRespondedToGetBulk)
            {
                useGetBulk = true;
            }
            if (useGetBulk && !m_OverrideGetBulk && !oidColl.DidBulkFail)
            {
                oidColl.SnmpVersion = SNMPVERSION.snmpV2;
                oidColl.RequestType = PDUTYPE.SnmpBulk;
                oidColl.SnmpErrorIndexOrMaxRepetitions = SnmpErrorIndexOrMaxRepetitions;

                ///cwg4528:This flags tells the framework that deivce was checked with one or more GetBulk operations.
                oidColl.HasGetBulkOperationEverTried = true;
            }
            else
            {
                oidColl.SnmpVersion = SNMPVERSION.snmpV1;
                oidColl.RequestType = PDUTYPE.SnmpGetNext;
                oidColl.SnmpErrorIndexOrMaxRepetitions = 0;
            }
        }

        public void PerformSnmpOPeration(PDUTYPE pduType, params string[] oidList)
        {
            // The default GetBulk max-repetitions value is 10.
            PerformSnmpOPeration(pduType, 10, oidList);
        }

        public void PerformSnmpOPeration(PDUTYPE pduType, int SnmpErrorIndexOrMaxRepetitions, params string[] oidList)
        {
            PerformSnmpOPeration(pduType, SnmpErrorIndexOrMaxRepetitions, false, oidList);
        }

        /// <summary>
        /// Rebuilds every device's input OIDs and sends one request per device. Only devices whose
        /// status is OK get OIDs, so the others are sent empty collections. A null input collection
        /// is replaced with an empty one and nothing is sent.
        /// </summary>
        public void PerformSnmpOPeration(PDUTYPE pduType, int SnmpErrorIndexOrMaxRepetitions, bool isIpAddressOidSuffix, params string[] oidList)
        {
            
            if (SocketComm.InputDevCollection == null)
            {
                SocketComm.InputDevCollection = DeviceCollection.DeviceCollectionFactory();
                return;//we can't do much.
            }
            
            if (SocketComm.OutputDevCollection == null)
            {
                SocketComm.OutputDevCollection = DeviceCollection.DeviceCollectionFactory();
            }
            else
            {
                // The output collection is cleared unless IsOutputCollectionNeeded is set.
                // Otherwise earlier replies stay mixed with the new ones.
                if (!m_IsOutputCollectionNeeded)
                {
                    SocketComm.OutputDevCollection.Clear();
                }
            }
            try
            {
                #region Add Oid into the InpuTDeviceCollection.
                for (int i = 0; i < SocketComm.InputDevCollection.Count; i++)
                {
                    string Address = null;
                    try
                    {
                        Address = SocketComm.InputDevCollection.get_Key(i);
                        if (string.IsNullOrEmpty(Address))
                        {
                            m_log.WriteEntry("empty address in PerformSnmpOPeration", EventLogEntryType.Information);
                            continue;
                        }
                        IOidCollection oidColl = SocketComm.InputDevCollection[Address];
                        ///CWG2367 : To prevent exception when there is no Address in ReverseLookupHashTable
                        if ((!m_RevLookupHT.Contains(Address)))
                        {
                            m_log.WriteEntry("address not found in m_RevLookupHT", EventLogEntryType.Information);
                            continue;
                        }
						//To avoid exceptions
                        ArrayList alResult = (ArrayList)ResultHashTable[(int)m_RevLookupHT[Address]];
                        //To avoid exceptions
                        if ((alResult == null) || (alResult.Count < 1))
                        {
                            m_log.WriteEntry("null or al.Count < 1", EventLogEntryType.Information);
                            continue;
                        }
                        DiscoveryInfo t = (DiscoveryInfo)alResult[0];

                        // Cleared for every device that passed the checks, even one that is not
                        // OK, so stale OIDs are never resent.
                        oidColl.Clear();
                        if (t.Status == CTalriraDevStatus.Stat_OkResponse)
                        {
                            // Only table walks may use GetBulk. Every other PDU type is sent as
                            // SNMP V1.
                            if (pduType == PDUTYPE.snmpGetTableV1)
                            {
                                SetOidCollWithGetBulkOrGetNext(oidColl, SnmpErrorIndexOrMaxRepetitions);
                            }
                            else
                            {
                                oidColl.SnmpVersion = SNMPVERSION.snmpV1;
                                oidColl.SnmpErrorIndexOrMaxRepetitions = 0;
                                oidColl.RequestType = pduType;
                            }

                            foreach (string oidString in oidList)
                            {
                                if (isIpAddressOidSuffix)
                                {
                                    oidColl.Add(oidString + "." + Address, 0, null);
                                }
                                else
                                {
                                    oidColl.Add(oidString, 0, null);
                                }
                            }
                        }
                    }
                    catch (ArgumentNullException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }
                    catch (NotSupportedException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }
                    catch (ArgumentException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }
                    catch (FormatException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }
                    catch (SystemException ex)
                    {
                        Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                    }


                }
                #endregion

                #region Perform Snmp Operation.
                if (pduType == PDUTYPE.snmpGetTableV1)
                {
                    m_SockComm.SnmpGetTable();
                    //We are in the loop switch will slow 
                    for (int i = 0; i < SocketComm.OutputDevCollection.Count; i++)
                    {
                        string addr = SocketComm.OutputDevCollection.get_Key(i);
                        IOidCollection oidColl = SocketComm.OutputDevCollection[addr];
                        ///cwg4528:use getBulkEverWorked+DidBulkFail to indicate that device is incompatible with getbulk
                        if (oidColl.DidBulkFail)
                        {
                            DiscoveryInfo t = ((DiscoveryInfo)((ArrayList)ResultHashTable[(int)ReverseLookUpHashTable[addr]])[0]);
                            t.DidBulkFail = oidColl.DidBulkFail;
                        }
                    }
                }
                else
                {
                    SocketComm.SnmpGet();
                }
                #endregion
            }
            catch (ArgumentNullException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
            catch (NotSupportedException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
            catch (SystemException ex)
            {
                Log(" Exception occured:" + ex.ToString(), EventLogEntryType.Error);
            }
        }
    }
}
