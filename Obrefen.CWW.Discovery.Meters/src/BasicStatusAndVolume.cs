using System;
using System.Diagnostics;
using System.Collections;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.IxdeLix;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.Discovery
{
    public class BasicVolumeAndUsage
    {
        [MeterName("PageCount")]
        public long prtMarkerLifeCount;      // Page Count Value from prtMarkerLifeCount
        [MeterName("PageCountUnit")]
        public eMarkerCounterUnit prtMarkerCounterUnit; // Value from prtMarkerCounterUnit
        [MeterName("TotalImpressions")]
        public long TotalImpressions;            // Total Impressions
        [MeterName("TotalImpressionsUnit")]
        public eDevDetailUnit TotalImpressionsUnit;         // Units in which the total impressions are mesaured
        public DateTime DateRetrieved;

        [MeterName("ImpressionsBelowAndEqualToSetNumberN")]
        public long ImpressionsBelowAndEqualToSetNumberN; // Information for the PQMA component
        [MeterName("ImpressionsBelowAndEqualToSetNumberNUnits")]
        public eDevDetailUnit ImpressionsBelowAndEqualToSetNumberNUnits;
        [MeterName("ImpressionsBelowAndEqualToSetNumberNDescription")]
        public string ImpressionsBelowAndEqualToSetNumberNDescription;
    }

    /// <summary>
    /// This class is used to pass meters requested by Basic Status and Volume Manager in 
    /// original MIB structure format.
    /// </summary>
    public class BasicStatusAndVolume : DeviceStatusBase, IBasicStatusAndVolume
    {

        private IModelCapabilities m_modelCapabilities;
        /// <summary>
        /// Constructor for IBasicStatusAndVolume
        /// </summary>
        /// <param name="devComm"></param>
        /// <param name="CommFunctions"></param>
        /// <param name="modelCapabilities"></param>
        public BasicStatusAndVolume(IDevStatusCommunicator devComm, DeviceStatusCommon CommFunctions, IModelCapabilities modelCapabilities)
            : base(devComm, CommFunctions)
        {
            m_modelCapabilities = modelCapabilities;
        }
        /// <summary>
        /// This reads hrDeviceStatus, hrPrinterStatus, the detected error state and prtGeneralReset
        /// for every device that answered, then appends a BasicStatus to each device's result list.
        /// </summary>
        public void Get_BasicStatus()
        {
            int l_Type = 0; //Stores the OID type. 
            string[] l_OidStringArr;
            l_OidStringArr = new string[] {
                            "1.3.6.1.2.1.25.3.2.1.5", 
                            "1.3.6.1.2.1.25.3.5.1.1", 
                            "1.3.6.1.2.1.25.3.5.1.2", 
                            "1.3.6.1.2.1.43.5.1.1.3" };

            // GetNext returns each column's first row, so the fill loop reads the .1 instances.
            m_Comm.PerformSnmpOPeration((PDUTYPE)161, l_OidStringArr);

            for (int l_Count = 0; l_Count < m_Comm.SocketComm.OutputDevCollection.Count; l_Count++)
            {
                String l_Address = null;
                try
                {
                    l_Address = m_Comm.SocketComm.OutputDevCollection.get_Key(l_Count);
                    IOidCollection l_Collection = m_Comm.SocketComm.OutputDevCollection[l_Address];
                    // ResultHashTable is keyed by the index found in ReverseLookUpHashTable for
                    // the address. Slot 0 always holds the DiscoveryInfo, and meters are appended
                    // after it.
                    ArrayList l_Result = ((ArrayList)(m_Comm.ResultHashTable[(int)m_Comm.ReverseLookUpHashTable[l_Address]]));
                    DiscoveryInfo objInfo = (DiscoveryInfo)l_Result[0];
                    BasicStatus l_Stat = new BasicStatus();
                    Object oidValue = l_Collection.GetItem("1.3.6.1.2.1.25.3.2.1.5.1", ref l_Type);
                    // Type 2 is a boxed int and type 3 a boxed UInt32. Any other type leaves the
                    // default of 0.
                    if (l_Type == (int)SNMPVALUE.integer)
                    {
                        l_Stat.hrDeviceStatus = ((int)oidValue);
                    }
                    else if (l_Type == (int)SNMPVALUE.unsignedLong)
                    {
                        l_Stat.hrDeviceStatus = (int)(Convert.ToUInt32(oidValue));
                    }
                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.25.3.5.1.1.1", ref l_Type);
                    //In some printers, these values are returning eCounter type.
                    //so taking the uint32 value and adding it to the property.

                    if (l_Type == (int)SNMPVALUE.integer)
                    {
                        l_Stat.hrPrinterStatus = ((int)oidValue);
                    }
                    else
                        if (l_Type == (int)SNMPVALUE.unsignedLong)
                    {
                        l_Stat.hrPrinterStatus = (int)(Convert.ToUInt32(oidValue));
                    }

                    //Get Device status
                    //other 1, unknown 2, running 3, warning 4, testing 5 and down 6
                    l_Type = (int)SNMPVALUE.hexifiedString;
                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.25.3.5.1.2.1", ref l_Type);
                    // l_Type is preset to 5 (hexifiedString): an octet string comes back as hex
                    // text ("00-20") and keeps that type.
                    if (oidValue != null && l_Type == (int)SNMPVALUE.hexifiedString)
                    {
                        String hrPrinterState = (string)oidValue;
                        if (hrPrinterState != "" && hrPrinterState != null)
                        {
                            //We can Convert state to appropriate Error state, by following below
                            //  0x#bbccddee  Where  
                            // ee == Error ID
                            //dd == ???
                            //bb==Event Class
                            //cc==Detected alert group

                            //#####    Example:    0x00002000:   ee =00    dd =00   bb=20=1  cc=00   =====>    Fuser
                            //##### Example:   0x00004000:   ee =00    dd =00   bb=40=2  cc=00   ====>    Marking                
                            String[] toTokenize = hrPrinterState.Split(new char[] { '-' });
                            hrPrinterState = "";
                            if (toTokenize.Length >= 2)
                            {
                                hrPrinterState += toTokenize[1];
                                hrPrinterState += toTokenize[0];
                            }
                            else
                            {
                                hrPrinterState += toTokenize[0];
                            }
                            try
                            {
                                // Values that are not hex, or are above 0xFFFF, throw. That error
                                // is logged, and the status is still stored without the error
                                // state.
                                l_Stat.hrPrinterDetectedErrorState = Convert.ToUInt16(hrPrinterState, 16);
                            }
                            catch (Exception ex)
                            {
                                TalriraEventLog log = new TalriraEventLog();
                                log.Log(ex.Message.ToString(), EventLogEntryType.Error);
                            }
                        }
                    }


                    //get prtGeneralReset object value
                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.43.5.1.1.3.1", ref l_Type);

                    if (oidValue != null)
                    {
                        if (l_Type == (int)SNMPVALUE.integer)
                        {
                            l_Stat.prtGeneralReset = (int)oidValue;
                        }
                        else if (l_Type == (int)SNMPVALUE.unsignedLong)
                        {
                            l_Stat.prtGeneralReset = (int)Convert.ToUInt32(oidValue);
                        }
                    }
                    else
                    {
                        // -1 marks prtGeneralReset as missing. A reading with a non-integer type
                        // leaves it at the default of 0.
                        l_Stat.prtGeneralReset = -1;
                    }

                    //Give full discovery status
                    objInfo.Status = CTalriraDevStatus.eSuccess;
                    l_Result[0] = objInfo;
                    l_Result.Add(l_Stat);

                }
                catch (Exception e)
                {
                    // A failure on one device is logged, and the loop moves on to the next
                    // address.
                    m_Comm.Log("For Address: " + l_Address + " Exception occured:" + e.ToString(), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Units that have no marker-counter equivalent map to Unknown.
        /// </summary>
        public eMarkerCounterUnit MapPageCountUnits(eDevDetailUnit detailUnit)
        {
            eMarkerCounterUnit retleMarkerCountUnit = eMarkerCounterUnit.Unknown; ;
            switch (detailUnit)
            {
                case eDevDetailUnit.Characters:
                    retleMarkerCountUnit = eMarkerCounterUnit.Characters;
                    break;
                case eDevDetailUnit.DotRow:
                    retleMarkerCountUnit = eMarkerCounterUnit.DotRow;
                    break;
                case eDevDetailUnit.Feet:
                    retleMarkerCountUnit = eMarkerCounterUnit.Feet;
                    break;
                case eDevDetailUnit.Hours:
                    retleMarkerCountUnit = eMarkerCounterUnit.Hours;
                    break;
                case eDevDetailUnit.Impressions:
                    retleMarkerCountUnit = eMarkerCounterUnit.Impressions;
                    break;
                case eDevDetailUnit.Lines:
                    retleMarkerCountUnit = eMarkerCounterUnit.Lines;
                    break;
                case eDevDetailUnit.Meters:
                    retleMarkerCountUnit = eMarkerCounterUnit.Meters;
                    break;
                case eDevDetailUnit.Micrometers:
                    retleMarkerCountUnit = eMarkerCounterUnit.Micrometers;
                    break;
                case eDevDetailUnit.Sheets:
                    retleMarkerCountUnit = eMarkerCounterUnit.Sheets;
                    break;
                case eDevDetailUnit.TenThousandsOfInches:
                    retleMarkerCountUnit = eMarkerCounterUnit.TenThousandsOfInches;
                    break;
                case eDevDetailUnit.Images:
                    break;
                case eDevDetailUnit.FdrFitMeters:
                    break;
                case eDevDetailUnit.ColorPageMeters:
                    break;
                case eDevDetailUnit.MonoPageMeters:
                    break;
                case eDevDetailUnit.Other:
                    break;
            }
            return retleMarkerCountUnit;
        }
        /// <summary>
        /// Retrieves the Basic Volume Usage Data from the Devices.
        /// </summary>
        public void Get_BasicVolumeAndUsage()
        {
            int l_Type = 0; //Stores the OID type. 
            Obrefen.CWW.Discovery.IxdeLix.NonComPlus.LogSource l_Src = Obrefen.CWW.Discovery.IxdeLix.NonComPlus.LogSource.Meters;
            IDeviceCollection l_TempDevColl = m_Comm.SocketComm.InputDevCollection; // Input Device By Address is Type
            IDeviceCollection l_Type_1_Coll = DeviceCollection.DeviceCollectionFactory();
            IDeviceCollection l_Type_2_Coll = DeviceCollection.DeviceCollectionFactory();
            IDeviceCollection l_Type_Xeb_Coll = DeviceCollection.DeviceCollectionFactory();
            IDeviceCollection l_Type_Minosse_Coll = DeviceCollection.DeviceCollectionFactory();

            String[] l_DevChoiceOids;
            //Populate data
            for (int l_Count = 0; l_Count < m_Comm.SocketComm.InputDevCollection.Count; l_Count++)
            {
                String l_Address = null;
                try
                {
                    l_Address = m_Comm.SocketComm.InputDevCollection.get_Key(l_Count);
                    IOidCollection l_Collection = m_Comm.SocketComm.InputDevCollection[l_Address];
                    DiscoveryInfo objInfo = (DiscoveryInfo)((ArrayList)m_Comm.ResultHashTable[(int)m_Comm.ReverseLookUpHashTable[l_Address]])[0];
                    // Devices without a sysObjectID are left out of every vendor subset, but the
                    // standard walk still includes them.
                    if (objInfo.SysObjID != null)
                    {                        
                        //use pqma for nObrefen and Obrefen devices
                        if (objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.8.62.1.5.2.1.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253.8.62.1.5.2.1") ||
                            objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.8.62.1.5.3.1.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253.8.62.1.5.3.1") ||
                            objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.8.62.1.5.4.1.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253.8.62.1.5.4.1") ||
                            objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.8.62.1.5.5.1.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253.8.62.1.5.5.1") ||
                            objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.8.62.1.5.6.1.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253.8.62.1.5.6.1"))
                        {
                            l_Type_2_Coll.Add(l_Address, l_Collection);
                        }

                        //read prtmarkerlife counter for obrefen and X devices
                        if (objInfo.SysObjID.StartsWith("1.3.6.1.4.1.253.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.253") ||
                            objInfo.SysObjID.StartsWith("1.3.6.1.4.1.297.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.297"))
                        {
                            l_Type_1_Coll.Add(l_Address, l_Collection);
                        }
                        //read total impressions or total sheets for Apples
                        else if (objInfo.SysObjID.StartsWith("1.3.6.1.4.1.18334.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.18334"))
                        {
                            l_Type_Xeb_Coll.Add(l_Address, m_Comm.SocketComm.InputDevCollection[l_Address]);
                        }
                        else if (objInfo.SysObjID.StartsWith("1.3.6.1.4.1.20998.") || objInfo.SysObjID.Equals("1.3.6.1.4.1.20998"))
                        {
                            l_Type_Minosse_Coll.Add(l_Address, m_Comm.SocketComm.InputDevCollection[l_Address]);
                        }

                    }
                }
                catch (Exception e)
                {
                    TalriraLog.getVerboseInstance().logVerboseInfo("For Address1: " + l_Address + " Exception occured:" + e.ToString(), l_Src);
                    m_Comm.Log("For Address1: " + l_Address + " Exception occured:" + e.ToString(), EventLogEntryType.Error);
                }
            }
            // Only devices from enterprise 253 or 297 get the dev-choice request. The full input
            // collection is saved in l_TempDevColl and put back before the next operation.
            m_Comm.SocketComm.InputDevCollection = l_Type_1_Coll;
            //Set the Dev Choice oid's to be sent before continuing actual collection.

            l_DevChoiceOids = new String[] { "1.3.6.1.4.1.253.8.53.13.2.1.5.1.20.1",
                                             "1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.1"};
            m_Comm.IsOutputCollectionNeeded = true;
            // PDU type 160 is an SNMP GetRequest. It fetches the unit and the value for dev-choice
            // index 20.1, which the fill loop reads back from the output collection.
            m_Comm.PerformSnmpOPeration((PDUTYPE)(160), l_DevChoiceOids);

            //Perform Get Next from this point to get all TALRIRA's MIB values

            String[] l_Oids = { "1.3.6.1.2.1.43.10.2.1.4","1.3.6.1.2.1.43.10.2.1.3", "1.3.6.1.2.1.25.3.2.1.3" };
            // The original input collection is restored here, so the standard Printer MIB and
            // hrDevice columns are walked on every device, not just the vendor subsets.
            m_Comm.SocketComm.InputDevCollection = l_TempDevColl;
            m_Comm.IsOutputCollectionNeeded = true;

            // PDU type 161 is GetNext. It returns the first instance under each column, so the
            // fill loop expects instance suffixes such as .1.1 or .0.1.
            m_Comm.PerformSnmpOPeration((PDUTYPE)(161), l_Oids);
            if (l_Type_2_Coll.Count > 0)
            {
                m_Comm.SocketComm.InputDevCollection = l_Type_2_Coll;
                String[] l_Oids1 = { "1.3.6.1.4.1.253.8.53.13.2" };
                // PDU type 169 is GetBulk over the whole vendor table. That is where the .20.104
                // unit, value and description entries come from for the PQMA devices.
                m_Comm.PerformSnmpOPeration((PDUTYPE)(169), l_Oids1);
            }

            if (l_Type_Xeb_Coll.Count > 0)
            {
                m_Comm.SocketComm.InputDevCollection = l_Type_Xeb_Coll;
                String[] l_Oids1 = { "1.3.6.1.4.1.18334.1.1.1.5.7.2.1.1.0" };
                m_Comm.PerformSnmpOPeration((PDUTYPE)(160), l_Oids1);
            }

            if (l_Type_Minosse_Coll.Count > 0)
            {
                m_Comm.SocketComm.InputDevCollection = l_Type_Minosse_Coll;
                String[] l_Oids1 = { "1.3.6.1.4.1.1963.20.10.15.30.30" };
                m_Comm.PerformSnmpOPeration((PDUTYPE)(160), l_Oids1);
            }

            m_Comm.IsOutputCollectionNeeded = false;

            //Fill the collection with the new info
            for (int l_Count = 0; l_Count < m_Comm.SocketComm.OutputDevCollection.Count; l_Count++)
            {
                String l_Address = null;
                try
                {
                    l_Address = m_Comm.SocketComm.OutputDevCollection.get_Key(l_Count);
                    IOidCollection l_Collection = m_Comm.SocketComm.OutputDevCollection[l_Address];
                    ArrayList l_Result = ((ArrayList)m_Comm.ResultHashTable[(int)m_Comm.ReverseLookUpHashTable[l_Address]]);
                    DiscoveryInfo objInfo = (DiscoveryInfo)l_Result[0];
                    BasicVolumeAndUsage l_VolUsage = new BasicVolumeAndUsage();
                    // -1 marks a meter that was not read. PriorityVolumeAndUsage applies the same
                    // -1 rule when it decides whether any meter is valid.
                    l_VolUsage.TotalImpressions = -1;
                    l_VolUsage.ImpressionsBelowAndEqualToSetNumberN = -1;
                    l_VolUsage.prtMarkerLifeCount = -1;

                    //Populate xeror and non-obrefen Impressions count
                    Object oidValue = l_Collection.GetItem("1.3.6.1.4.1.253.8.53.13.2.1.5.1.20.1", ref l_Type);

                    // Readings take priority in this order: dev-choice 20.1, then the 18334 total,
                    // then the 20998 counter. Only the first one present is used.
                    if (oidValue != null)
                    {
                        //Type-2 detection                        
                        if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                        {
                            if (l_Type == (int)SNMPVALUE.integer)
                            {
                                l_VolUsage.TotalImpressionsUnit = (eDevDetailUnit)oidValue;
                            }
                            else
                                if (l_Type == (int)SNMPVALUE.unsignedLong)
                            {
                                l_VolUsage.TotalImpressionsUnit = (eDevDetailUnit)Convert.ToUInt32(oidValue);
                            }
                            // A unit of Other means the dev-choice value is not trustworthy, so
                            // TotalImpressions stays -1.
                            if (l_VolUsage.TotalImpressionsUnit != eDevDetailUnit.Other)
                            {
                                oidValue = l_Collection.GetItem("1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.1", ref l_Type);
                                if (oidValue != null && (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong))
                                {
                                    if (l_Type == (int)SNMPVALUE.integer)
                                    {
                                        l_VolUsage.TotalImpressions = (int)oidValue;
                                    }
                                    else
                                        if (l_Type == (int)SNMPVALUE.unsignedLong)
                                    {
                                        // Type 3 is a Counter32 (boxed as ulong), read as UInt32. Widening it to
                                        // Int64 keeps values above 2147483647 positive; for
                                        // example, 3000000000 stays 3000000000.
                                        l_VolUsage.TotalImpressions = (Int64)(Convert.ToUInt32(oidValue));
                                    }

                                    TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+ ", Total Impressions Count: " + l_VolUsage.TotalImpressions, l_Src);

                                    if ((true == m_traceLevel.TraceVerbose))
                                        m_Comm.Log("Address: " + l_Address + " Total Impressions Count: " + l_VolUsage.TotalImpressions, EventLogEntryType.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        //Type-Xeb detection
                        oidValue = l_Collection.GetItem("1.3.6.1.4.1.18334.1.1.1.5.7.2.1.1.0", ref l_Type);

                        if (oidValue != null)
                        {
                            //Type-2 detection
                            if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                            {
                                l_VolUsage.TotalImpressionsUnit = eDevDetailUnit.Impressions;

                                if (l_Type == (int)SNMPVALUE.integer)
                                {
                                    l_VolUsage.TotalImpressions = (int)oidValue;
                                }
                                else
                                    if (l_Type == (int)SNMPVALUE.unsignedLong)
                                {
                                    l_VolUsage.TotalImpressions = (Int64)(Convert.ToUInt32(oidValue));
                                }

                                TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+", Total Impressions Count: " + l_VolUsage.TotalImpressions, l_Src);

                                if ((true == m_traceLevel.TraceVerbose))
                                    m_Comm.Log("Address: " + l_Address + " Total Impressions Count: " + l_VolUsage.TotalImpressions, EventLogEntryType.Information);
                            }
                        }
                        else
                        {
                            //Type-Minosse detection
                            oidValue = l_Collection.GetItem("1.3.6.1.4.1.1963.20.10.15.30.30", ref l_Type);

                            if (oidValue != null)
                            {
                                //Type-2 detection
                                if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                                {
                                    l_VolUsage.prtMarkerCounterUnit = eMarkerCounterUnit.Impressions;
                                    // Setting the unit here makes the later Printer MIB unit read
                                    // skip, because that read only fills a unit that is still
                                    // Unknown.
                                    l_VolUsage.prtMarkerLifeCount = Convert.ToInt64(oidValue);

                                    TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " + oidValue + ", Marker Counter Unit : " + l_VolUsage.prtMarkerCounterUnit + ", Marker Life Count : " + l_VolUsage.prtMarkerLifeCount, l_Src);
                                }
                            }
                        }
                    }

                    //Populate Marker Impressions below and equal to set number N                    
                    oidValue = l_Collection.GetItem("1.3.6.1.4.1.253.8.53.13.2.1.5.1.20.104", ref l_Type);

                    if (oidValue != null)
                    {
                        //Type-2 detection
                        if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                        {
                            if (l_Type == (int)SNMPVALUE.integer)
                            {
                                l_VolUsage.ImpressionsBelowAndEqualToSetNumberNUnits = (eDevDetailUnit)oidValue;
                            }
                            else
                                if (l_Type == (int)SNMPVALUE.unsignedLong)
                            {
                                l_VolUsage.ImpressionsBelowAndEqualToSetNumberNUnits = (eDevDetailUnit)Convert.ToUInt32(oidValue);
                            }

                            TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+ ", Impressions Below And Equal To Set Number NUnits : " + l_VolUsage.ImpressionsBelowAndEqualToSetNumberNUnits, l_Src);

                            // The count and the description are read only when the unit is usable.
                            // Otherwise the count stays -1 and the description stays null.
                            if (l_VolUsage.ImpressionsBelowAndEqualToSetNumberNUnits != eDevDetailUnit.Other)
                            {
                                oidValue = l_Collection.GetItem("1.3.6.1.4.1.253.8.53.13.2.1.6.1.20.104", ref l_Type);
                                if (oidValue != null && (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong))
                                {
                                    if (l_Type == (int)SNMPVALUE.integer)
                                    {
                                        l_VolUsage.ImpressionsBelowAndEqualToSetNumberN = (int)oidValue;
                                    }
                                    else
                                        if (l_Type == (int)SNMPVALUE.unsignedLong)
                                    {
                                        l_VolUsage.ImpressionsBelowAndEqualToSetNumberN = (Int64)(Convert.ToUInt32(oidValue));
                                    }

                                    TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+", Impressions Below And Equal To Set Number N : " + l_VolUsage.ImpressionsBelowAndEqualToSetNumberN, l_Src);

                                    oidValue = l_Collection.GetItem("1.3.6.1.4.1.253.8.53.13.2.1.8.1.20.104", ref l_Type);
                                    if (oidValue != null && l_Type == (int)SNMPVALUE.OctateString)
                                    {
                                        String strDescriptionValue = oidValue.ToString();
                                        // The description is capped at 255 characters. A
                                        // 300-character value keeps characters 0 to 254.
                                        if (strDescriptionValue.Length > 255)
                                        {
                                            strDescriptionValue = strDescriptionValue.Substring(0, 255);
                                        }
                                        l_VolUsage.ImpressionsBelowAndEqualToSetNumberNDescription = strDescriptionValue;

                                        TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+ ", Impressions Below And Equal To Set Number N Description : " + l_VolUsage.ImpressionsBelowAndEqualToSetNumberNDescription, l_Src);
                                    }
                                }
                            }
                        }
                    }

                    //Take data from Printer MIB.

                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.43.10.2.1.4.1.1", ref l_Type);

                    // If the standard marker counter is present with an integer type, it
                    // overwrites any count set by the 20998 branch above.
                    {
                        if (oidValue != null && (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong))
                        {
                            if (l_Type == (int)SNMPVALUE.integer)
                            {
                                l_VolUsage.prtMarkerLifeCount = (int)oidValue;
                            }
                            else
                                if (l_Type == (int)SNMPVALUE.unsignedLong)
                            {
                                l_VolUsage.prtMarkerLifeCount = (Int64)(Convert.ToUInt32(oidValue));
                            }
                            l_VolUsage.DateRetrieved = DateTime.Now;
                        }
                        else
                        {
                            //Office jet specific checks on var-bind below
                            oidValue = l_Collection.GetItem("1.3.6.1.2.1.25.3.2.1.3.1", ref l_Type);
                            if (oidValue != null && l_Type == (int)SNMPVALUE.OctateString)
                            {
                                String objString = oidValue.ToString().ToLower();
                                if (objString.Contains("officejet"))
                                {
                                    //printmarkerlifecount has got zero-th index on this device.
                                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.43.10.2.1.4.0.1", ref l_Type);

                                    if (oidValue != null)
                                    {
                                        if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                                        {
                                            if (l_Type == (int)SNMPVALUE.integer)
                                            {
                                                l_VolUsage.prtMarkerLifeCount = (int)oidValue;
                                            }
                                            else
                                                if (l_Type == (int)SNMPVALUE.unsignedLong)
                                            {
                                                l_VolUsage.prtMarkerLifeCount = (Int64)(Convert.ToUInt32(oidValue));
                                            }
                                            l_VolUsage.prtMarkerCounterUnit = eMarkerCounterUnit.Impressions;
                                            l_VolUsage.DateRetrieved = DateTime.Now;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+", prt Marker Life Count : " + l_VolUsage.prtMarkerLifeCount, l_Src);

                    //PageCountUnits
                    oidValue = l_Collection.GetItem("1.3.6.1.2.1.43.10.2.1.3.1.1", ref l_Type);
                    if (oidValue != null)
                    {
                        if (l_Type == (int)SNMPVALUE.integer || l_Type == (int)SNMPVALUE.unsignedLong)
                        {
                            // An Unknown unit is only overwritten when nothing earlier set a unit.
                            // The cast keeps raw values that may have no named member.
                            if (l_VolUsage.prtMarkerCounterUnit == eMarkerCounterUnit.Unknown)
                            {
                                if (l_Type == (int)SNMPVALUE.integer)
                                {
                                    l_VolUsage.prtMarkerCounterUnit = (eMarkerCounterUnit)oidValue;
                                }
                                else
                                    if (l_Type == (int)SNMPVALUE.unsignedLong)
                                {
                                    l_VolUsage.prtMarkerCounterUnit = (eMarkerCounterUnit)(Convert.ToUInt32(oidValue));
                                }

                                TalriraLog.getVerboseInstance().logVerboseInfo("Address: " + l_Address + ", Oid Value : " +oidValue+", prt Marker Counter Unit: " + l_VolUsage.prtMarkerCounterUnit, l_Src);
                            }
                        }
                    }
                    //Give full discovery status
                    objInfo.Status = CTalriraDevStatus.eSuccess;
                    l_VolUsage.DateRetrieved = DateTime.Now;
                    l_Result.Add(l_VolUsage);
                }
                catch (Exception e)
                {
                    TalriraLog.getVerboseInstance().logVerboseInfo("For Address1: " + l_Address + " Exception occured:" + e.ToString(), l_Src);
                    m_Comm.Log("For Address: " + l_Address + " Exception occured:" + e.ToString(), EventLogEntryType.Error);
                }
            }

            // Collection swaps above leave InputDevCollection pointing at a subset. Restoring the
            // full set here keeps later callers from seeing only the last vendor group.
            m_Comm.SocketComm.InputDevCollection = l_TempDevColl;
            // Custom meters run only when some device answered, because Meters reads from this
            // same output collection.
            if (m_Comm.SocketComm.OutputDevCollection.Count > 0)
            {
                Meters l_Meters = new Meters(m_modelCapabilities, this);
                l_Meters.GetCustomMeterValues();
            }

        }
    }
}
