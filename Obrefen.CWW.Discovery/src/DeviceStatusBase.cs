using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Obrefen.Util;

namespace Obrefen.CWW.Discovery
{
    public class DeviceStatusBase : IDeviceStatusBase
    {
        protected static TraceSwitch m_traceLevel = new TraceSwitch("DiscoveryTraceSwitch", "Controls trace logging levels for all discovery classes");
        protected IDevStatusCommunicator m_Comm;
        protected DeviceStatusCommon m_commonFunctions;

        public DeviceStatusBase(IDevStatusCommunicator devComm, DeviceStatusCommon CommFunctions)
        {
            m_Comm = devComm;
            m_commonFunctions = CommFunctions;
        }

        public DeviceStatusCommon CommFunctions
        {
            get
            {
                return m_commonFunctions;
            }
        }

        public IDevStatusCommunicator DevStatusCommunicator
        {
            get
            {
                return m_Comm;
            }
        }

        #region helper functions
        //Returns the Printer Family.
        public ePrinterFamily GetPrintFamily(string SysObjID)
        {
            // Both null and empty IDs map to Unknown before any parsing happens.
            if (SysObjID == null || SysObjID == "")
            {
                return ePrinterFamily.Unknown;
            }
            PrinterModelInfo pInfo;
            // The last arc is dropped and the prefix is the lookup key. For "1.3.6.1.4.1.9.2" the
            // key is "1.3.6.1.4.1.9".
            int j = SysObjID.LastIndexOf(".");
            if (j == -1)
            {
                return ePrinterFamily.Unknown;
            }
            string s = SysObjID.Substring(0, j);
            //cast to HT
            if (DeviceStatusCommon.HTPrinterDetails.ContainsKey(s))
            {
                pInfo = (PrinterModelInfo)DeviceStatusCommon.HTPrinterDetails[s];
            }
            else
            {
                return ePrinterFamily.Unknown;
            }
            return pInfo.Family;
        }

        /// <summary>
        /// The decoding itself is left to Localization.DecodeWithCodePage.
        /// </summary>
        public string LocalizationDecode(string src, int codepage)
        {
            return Localization.DecodeWithCodePage(src, codepage);
        }

        #endregion

        #region SNMP REQUESTS

        /// <summary>
        /// Returns the first DeviceTable in the device's result list. If there is none, it returns
        /// a fresh table with an empty entry list, never null. The address must exist in
        /// ReverseLookUpHashTable, because the cast to int would fail on a missing key.
        /// </summary>
        public DeviceTable GetDeviceTable(string Address)
        {
            int lInd = (int)m_Comm.ReverseLookUpHashTable[Address];
            ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[lInd];
            DeviceTable dt;
            dt = new DeviceTable();
            dt.DeviceEntries = new ArrayList(0);
            for (int i = 0; i < alResult.Count; i++)
            {
                // The match is by type name, not by type, so a differently named subclass would
                // not match.
                if (alResult[i].GetType().Name == "DeviceTable")
                {
                    dt = (DeviceTable)alResult[i];
                    break;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the hrDeviceIndex of the first entry whose type equals sysObjectID, or -1 when
        /// there is no match or no entry list.
        /// </summary>
        public static int GetDeviceTableIndex(DeviceTable dt,string sysObjectID)
        {
            int index=-1;
            if (dt.DeviceEntries != null)
            {
                for (int i = 0; i < dt.DeviceEntries.Count; i++)
                {
                    DeviceEntry de = (DeviceEntry)dt.DeviceEntries[i];
                    if (de.hrDeviceType == sysObjectID)
                    {
                        index = de.hrDeviceIndex;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Maps the printer's current character set to a code page through CodePageMap. Returns -1
        /// when there is no result, no localization entry or no mapping. An ArgumentException
        /// raised during lookup also yields -1.
        /// </summary>
        public int GetCurrLocalizationInfoForDevice(String Address)
        {
            try
            {
                int lInd = (int)m_Comm.ReverseLookUpHashTable[Address];
                ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[lInd];

                if (alResult != null)
                {
                    // Only the first localization entry whose character set is mapped gives the
                    // result. Entries without a mapping are skipped.
                    for (int i = 0; i < alResult.Count; i++)
                    {
                        if (alResult[i].GetType().Name == "PrinterCurrentLocalization")
                        {
                            PrinterCurrentLocalization currLoc = (PrinterCurrentLocalization)alResult[i];
                            if (CodePageMap.Instance.ContainsKey(currLoc.prtCurrLocalizationCharacterSet))
                            {
                                return (int)CodePageMap.Instance[currLoc.prtCurrLocalizationCharacterSet];
                            }
                        }
                    }
                }
                return -1;
            }
            catch ( System.ArgumentException argex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Prefers the console character set and falls back to the current one when the console
        /// entry is missing or unmapped. Unlike the current variant, it does not catch
        /// ArgumentException.
        /// </summary>
        public int GetConsoleLocalizationInfoForDevice(String Address)
        {
            int lInd = (int)m_Comm.ReverseLookUpHashTable[Address];
            ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[lInd];

            if (alResult != null)
            {
                for (int i = 0; i < alResult.Count; i++)
                {
                    if (alResult[i].GetType().Name == "PrinterConsoleLocalization")
                    {
                        PrinterConsoleLocalization consLoc = (PrinterConsoleLocalization)alResult[i];
                        if (CodePageMap.Instance.ContainsKey(consLoc.prtConsoleLocalizationCharacterSet))
                        {
                            return (int)CodePageMap.Instance[consLoc.prtConsoleLocalizationCharacterSet];
                        }
                    }
                }
            }
            return GetCurrLocalizationInfoForDevice(Address);
        }

        /// <summary>
        /// Reads the current and console localization indices from a GetNext reply. Each side falls
        /// back to the other when missing. Returns false only when both stay -1, so callers treat
        /// that device as not answering. Both ref values must be -1 on entry, because -1 is how a
        /// missing value is detected.
        /// </summary>
        private bool GetCurrentAndConsoleLocalizationIndices(IOidCollection oidColl, ref int currentLocIndex, ref int consoleLocIndex)
        {
            int snmpObjType = 0;
            bool ret = true;
            // GetNext on the column returns its first row, so the reply OID carries the ".1"
            // suffix.
            object tempTrapOID = oidColl.GetItem("1.3.6.1.2.1.43.5.1.1.2.1", ref snmpObjType); //CurrentLocalization index
            if (tempTrapOID != null && snmpObjType == (int)ASN1TYPE.NUMBER)
            {
                currentLocIndex = (Int32)tempTrapOID;
            }
            tempTrapOID = oidColl.GetItem("1.3.6.1.2.1.43.5.1.1.10.1", ref snmpObjType); //ConsoleLocalization index
            if (tempTrapOID != null && snmpObjType == (int)ASN1TYPE.NUMBER)
            {
                consoleLocIndex = (Int32)tempTrapOID;
            }
            if (currentLocIndex == -1)							//CWV-146577: This indices are not available on few models like M24, WC5325 , 3335 and so need fallback
            {
                currentLocIndex = consoleLocIndex;
            }
            if (consoleLocIndex == -1)
            {
                consoleLocIndex = currentLocIndex;
            }
            if (currentLocIndex == consoleLocIndex && currentLocIndex == -1 && consoleLocIndex == -1)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Runs in two phases. First a GetNext finds each printer's localization indices, then one
        /// GetRequest reads the language, country and character set rows at those indices. Results
        /// are appended to each device's result list. Errors are logged per address and do not stop
        /// the other devices.
        /// </summary>
        public void Get_CurrentLocalizationInfo()
        {
            #region create initial request.
            int snmpObjType = 0;
            //send an initial request to the printer to get the CurrentLocalization and Console char set index .
            string[] locOIDs ={ "1.3.6.1.2.1.43.5.1.1.2" //CurrentLocalization
						         	,	"1.3.6.1.2.1.43.5.1.1.10" //ConsoleLocalization
							        	};
            // This overwrites OutputDevCollection, and the loop below reads the replies from it.
            m_Comm.PerformSnmpOPeration(PDUTYPE.SnmpGetNext, locOIDs);

            for (int i = 0; i < m_Comm.SocketComm.OutputDevCollection.Count; i++)
            {
                string Address = null;
                try
                {
                    Address = m_Comm.SocketComm.OutputDevCollection.get_Key(i);
                    IOidCollection oidColl = m_Comm.SocketComm.OutputDevCollection[Address];
                    int currentLocIndex = -1;
                    int consoleLocIndex = -1;

                    if (!GetCurrentAndConsoleLocalizationIndices(oidColl, ref currentLocIndex,ref consoleLocIndex))
                    {
                        continue;
                    }

                    //cwg2402
                    IOidCollection inputOidCollForAddress = m_Comm.SocketComm.InputDevCollection[Address];
                    // The input collection for this address is cleared and reused as the second
                    // request, so any earlier OIDs are dropped.
                    inputOidCollForAddress.Clear();

                    inputOidCollForAddress.RequestType =PDUTYPE.SnmpGet;
                    inputOidCollForAddress.SnmpVersion = SNMPVERSION.snmpV1;

                    // The row OID is built as column, then ".1.", then the localization index. For
                    // index 3 the language OID is "1.3.6.1.2.1.43.7.1.1.2.1.3".
                    inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.2.1." + currentLocIndex, 0, null); //prtLocalizationLanguage
                    inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.3.1." + currentLocIndex, 0, null); //prtLocalizationCountry
                    inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.4.1." + currentLocIndex, 0, null); //prtLocalizationCharacterSet
                    // When both indices are equal, the rows are requested only once.
                    if (consoleLocIndex != currentLocIndex)
                    {
                        inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.2.1." + consoleLocIndex, 0, null); //prtLocalizationLanguage
                        inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.3.1." + consoleLocIndex, 0, null); //prtLocalizationCountry
                        inputOidCollForAddress.Add("1.3.6.1.2.1.43.7.1.1.4.1." + consoleLocIndex, 0, null); //prtLocalizationCharacterSet
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (ArgumentNullException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (FormatException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (InvalidCastException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
            }
            #endregion

            #region send second GET request and update result structure
            // Addresses skipped in phase one keep their previous input collection. The second
            // phase re-derives the indices from the output collection, where SnmpGet decodes the
            // new reply beside the phase-one reply that holds the index OIDs.
            m_Comm.SocketComm.SnmpGet();
            for (int i = 0; i < m_Comm.SocketComm.OutputDevCollection.Count; i++)
            {
                string Address = null;
                try
                {
                    Address = m_Comm.SocketComm.OutputDevCollection.get_Key(i);
                    IOidCollection oidColl = m_Comm.SocketComm.OutputDevCollection[Address];
                    int lInd = (int)m_Comm.ReverseLookUpHashTable[Address];
                    ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[lInd];

                    // Slot 0 of every result list holds the DiscoveryInfo. A missing or wrong
                    // entry throws an exception that is caught and logged below.
                    DiscoveryInfo t = (DiscoveryInfo)alResult[0];

                    PrinterCurrentLocalization currLoc = new PrinterCurrentLocalization();
                    PrinterConsoleLocalization consLoc = new PrinterConsoleLocalization();

                    int currentLocIndex = -1;
                    int consoleLocIndex = -1;

                    if (!GetCurrentAndConsoleLocalizationIndices(oidColl, ref currentLocIndex, ref consoleLocIndex))
                    {
                        continue;//consider this as no response
                    }
                    currLoc.prtCurrLocalizationIndex = currentLocIndex;
                    //cwg2401: if something fails it fails.don't try to repair it 
                    //these are mandatory not optional objects
                    object oTemp;
                    oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.2.1." + currentLocIndex, ref snmpObjType);//prtLocalizationLanguage
                    if (oTemp != null && snmpObjType == (int)ASN1TYPE.STRING)
                    {
                        currLoc.prtCurrLocalizationLanguage = (String)oTemp;
                    }
                    oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.3.1." + currentLocIndex, ref snmpObjType);//prtLocalizationCountry
                    if (oTemp != null && snmpObjType == (int)ASN1TYPE.STRING)
                    {
                        currLoc.prtCurrLocalizationCountry = (String)oTemp;
                    }
                    oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.4.1." + currentLocIndex, ref snmpObjType);//prtLocalizationCharacterSet
                    if (oTemp != null && snmpObjType == (int)ASN1TYPE.NUMBER)
                    {
                        // A character set of -1 is replaced by 7000100 for the current
                        // localization only. The console path keeps -1.
                        currLoc.prtCurrLocalizationCharacterSet = (-1 == (int)oTemp ? 7000100 : (Int32)oTemp);
                    }

                    // The status becomes OK as soon as the indices were read, even if none of the
                    // row values came back.
                    t.Status = CTalriraDevStatus.Stat_OkResponse;
                    alResult[0] = t;

                    alResult.Add(currLoc);
                    // The console object is added only when its index differs.
                    // GetConsoleLocalizationInfoForDevice then falls back to the current entry.
                    if (consoleLocIndex != currentLocIndex)
                    {
                        consLoc.prtConsoleLocalizationIndex = consoleLocIndex;
                        oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.2.1." + consoleLocIndex, ref snmpObjType);//prtLocalizationLanguage
                        if (oTemp != null && snmpObjType == (int)ASN1TYPE.STRING)
                        {
                            consLoc.prtConsoleLocalizationLanguage = (String)oTemp;
                        }
                        oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.3.1." + consoleLocIndex, ref snmpObjType);//prtLocalizationCountry
                        if (oTemp != null && snmpObjType == (int)ASN1TYPE.STRING)
                        {
                            consLoc.prtConsoleLocalizationCountry = (String)oTemp;
                        }
                        oTemp = oidColl.GetItem("1.3.6.1.2.1.43.7.1.1.4.1." + consoleLocIndex, ref snmpObjType);//prtLocalizationCharacterSet
                        if (oTemp != null && snmpObjType == (int)ASN1TYPE.NUMBER)
                        {
                            consLoc.prtConsoleLocalizationCharacterSet = (Int32)oTemp;
                        }
                        alResult.Add(consLoc);
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (ArgumentNullException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (FormatException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (InvalidCastException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (OverflowException ex)
                {
                    m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                }
            }
            #endregion
        }
        #region SNMP - GetDeviceTables
        /// <summary>
        /// Ensures that each device's result list holds a DeviceTable. The table comes from a
        /// cached copy in DeviceListOfHrDeviceTypes when present, otherwise from a GetTable walk of
        /// hrDeviceType over the devices still lacking one. Newly read tables are added to the
        /// cache.
        /// </summary>
        public void Get_DeviceTable()
        {

            int snmpObjType = 0;
            string[] tableRequestOID = { "1.3.6.1.2.1.25.3.2.1.2" }; //HOST-RESOURCES-MIB::hrDeviceType

            IDeviceCollection v_Collection = DeviceCollection.DeviceCollectionFactory();

            try
            {
                #region setup a another input,if table isn't present otherwise collect add it else continue.
                if (m_Comm.SocketComm.InputDevCollection == null)
                {
                    return;
                }
                for (int i = 0; i < m_Comm.SocketComm.InputDevCollection.Count; i++)
                {
                    string Address = m_Comm.SocketComm.InputDevCollection.get_Key(i);

                    // Without the lookup tables no result list can be reached, so the whole method
                    // stops.
                    if (m_Comm.ReverseLookUpHashTable == null || m_Comm.ResultHashTable == null)//Oh oh!
                    {
                        return;
                    }
                    int nIndex = (int)m_Comm.ReverseLookUpHashTable[Address];
                    ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[nIndex];
                    DiscoveryInfo t = (DiscoveryInfo)alResult[0];
                    bool existsDeviceTable = false;
                    for (int j = 0; j < alResult.Count; j++)
                    {
                        if (alResult[j].GetType().Name == "DeviceTable")
                        {
                            existsDeviceTable = true;
                            break;
                        }
                    }
                    if (!existsDeviceTable)
                    {
                        if (m_Comm.DeviceListOfHrDeviceTypes != null && m_Comm.DeviceListOfHrDeviceTypes.ContainsKey(Address))
                        {
                            alResult.Add(m_Comm.DeviceListOfHrDeviceTypes[Address]);
                        }
                        else
                        {
                            // Only devices with no table and no cached copy are queued for the
                            // SNMP walk.
                            v_Collection.Add(Address, t.oidColl);
                        }
                    }
                }

                //should i go for another snmp-operation?
                if (v_Collection.Count > 0)
                {
                    IDeviceCollection devCollection = m_Comm.SocketComm.InputDevCollection;
                    // The input collection is temporarily replaced so the walk only contacts the
                    // queued devices. It is restored at the end, but an exception caught by the
                    // outer handlers skips the restore.
                    m_Comm.SocketComm.InputDevCollection = v_Collection;
                    //get the device-tables
                    m_Comm.PerformSnmpOPeration(PDUTYPE.snmpGetTableV1, tableRequestOID);
                    for (int i = 0; i < m_Comm.SocketComm.OutputDevCollection.Count; i++)
                    {
                        //collect replies only if the query yielded "NO_tableIndex Found" or SO !
                        string Address = null;
                        string oid = null;
                        try
                        {
                            Address = m_Comm.SocketComm.OutputDevCollection.get_Key(i);
                            IOidCollection oidColl = m_Comm.SocketComm.OutputDevCollection[Address];

                            int nIndex = (int)m_Comm.ReverseLookUpHashTable[Address];
                            ArrayList alResult = (ArrayList)m_Comm.ResultHashTable[nIndex];
                            DiscoveryInfo t = (DiscoveryInfo)alResult[0];

                            DeviceTable dt = new DeviceTable()
                            {
                                DeviceEntries = new ArrayList()
                            };

                            for (int j = 0; j < oidColl.Count; j++)
                            {
                                oid = null;
                                try
                                {
                                    oid = oidColl.get_Key(j);
                                    object oTemp = oidColl.GetItem(oid, ref snmpObjType);
                                    // Other OIDs in the reply, such as rows beyond the walked
                                    // column, are ignored.
                                    if (oid.StartsWith("1.3.6.1.2.1.25.3.2.1.2"))
                                    {
                                        DeviceEntry de = new DeviceEntry();
                                        // If the type is not an object ID, hrDeviceType stays
                                        // null, but the entry is still added with its index.
                                        if (oTemp != null && snmpObjType == (int)ASN1TYPE.OBJECT_ID)
                                        {
                                            de.hrDeviceType = (String)oTemp;
                                        }
                                        // The device index is the last arc of the reply OID. For
                                        // "1.3.6.1.2.1.25.3.2.1.2.5" it is 5.
                                        string deviceIndex = oid.Substring(oid.LastIndexOf('.') + 1);
                                        de.hrDeviceIndex = Convert.ToInt32(deviceIndex);
                                        dt.DeviceEntries.Add(de);
                                    }
                                }
                                catch (ArgumentOutOfRangeException ex)
                                {
                                    m_Comm.Log("For Address: " + Address + " and Oid:" + oid + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                                }
                                catch (ArgumentNullException ex)
                                {
                                    m_Comm.Log("For Address: " + Address + " and Oid:" + oid + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                                }
                                catch (FormatException ex)
                                {
                                    m_Comm.Log("For Address: " + Address + " and Oid:" + oid + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                                }
                                catch (OverflowException ex)
                                {
                                    m_Comm.Log("For Address: " + Address + " and Oid:" + oid + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                                }
                                catch (NotSupportedException ex)
                                {
                                    m_Comm.Log("For Address: " + Address + " and Oid:" + oid + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                                }
                            }

                            #region update the values in the resultHashtable
                            // An empty table is neither stored nor cached, so the device is
                            // queried again on the next call.
                            if (dt.DeviceEntries.Count > 0)
                            {
                                t.Status = CTalriraDevStatus.Stat_OkResponse;
                                alResult[0] = t;
                                alResult.Add(dt);
                                if (m_Comm.DeviceListOfHrDeviceTypes != null)
                                {
                                    // The first cached table for an address is kept. Later reads
                                    // do not replace it.
                                    if (!m_Comm.DeviceListOfHrDeviceTypes.ContainsKey(Address))
                                    {
                                        m_Comm.DeviceListOfHrDeviceTypes.Add(Address, dt);
                                    }
                                }
                            }
                            #endregion
                        }
                        catch (ArgumentException ex)
                        {
                            m_Comm.Log("For Address: " + Address + " Exception occured:" + ex.ToString(), EventLogEntryType.Error);
                        }
                    }
                    m_Comm.SocketComm.InputDevCollection = devCollection;
                }
            }
            catch (ArgumentException ex)
            {
                LogGetDeviceTabkeException(ex);
            }
            catch (InvalidOperationException ex)
            {
                LogGetDeviceTabkeException(ex);
            }
            catch (NotSupportedException ex)
            {
                LogGetDeviceTabkeException(ex);
            }
            catch (OutOfMemoryException ex)
            {
                LogGetDeviceTabkeException(ex);
            }
            #endregion
            //we can't do much here .
            return;
        }
		#endregion
        /// <summary>
        /// Logs the exception together with every address in the output collection. A failure while
        /// listing addresses is logged separately, and the main message is still written.
        /// </summary>
        private void LogGetDeviceTabkeException(Exception exp)
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("Get_DeviceTable Exception occured ");
            msg.AppendLine(exp.ToString());
            try
            {
                if (m_Comm != null && m_Comm.SocketComm != null && m_Comm.SocketComm.OutputDevCollection != null)
                {
                    for (int i = 0; i < m_Comm.SocketComm.OutputDevCollection.Count; i++)
                    {
                        msg.Append(" address=");
                        msg.Append(m_Comm.SocketComm.OutputDevCollection.get_Key(i));
                        msg.Append(" ");
                    }
                }
            }
            catch (ArgumentOutOfRangeException aoex)
            {
                m_Comm.Log(aoex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException argex)
            {
                m_Comm.Log(argex.Message.ToString(), EventLogEntryType.Error);
            }
            m_Comm.Log(msg.ToString(), EventLogEntryType.Error);
        }
		#endregion
	}//end-class DeviceStatusBase
}
