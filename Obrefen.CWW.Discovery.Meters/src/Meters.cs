using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Obrefen.Infra;
using System.Linq;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Handler class for parsing and preparing various meter data such as total
    /// scanner sheets...
    /// </summary>
    public class Meters
    {

        #region Public Constants

        public const string ModelCapablityOperation_Equals = "equals";
        public const string ModelCapablityOperation_Sum = "sum";
        public const string ModelCapablityOperation_ElseIf = "elseif";
        public const string ModelCapablitySnmpOperation_SnmpGet = "SnmpGet";
        public const string ModelCapablitySnmpOperation_EnumLookup = "EnumLookup";
        public const string ModelCapablityTypeEnumName_Enum = "Enum";

        public const string PrtMarkerCounterUnit = "1.3.6.1.2.1.43.10.2.1.3";
        public const string DevDetailUnit = "1.3.6.1.4.1.253.8.53.13.2.1.5";

        #endregion



        #region Class Variables

        /// <summary>
        /// maps each custom meterName to its field in DetailedVolumeAndUsage
        /// </summary>
        static private Dictionary<string, FieldInfo> m_detailedMeterFieldDictionary = null;
        static private object m_detailedMeterFieldDictionaryListLock = new object();

        /// <summary>
        /// maps each custom meterName to its field in BasicVolumeAndUsage
        /// </summary>
        static private Dictionary<string, FieldInfo> m_basicMeterFieldDictionary = null;
        static private object m_basicMeterFieldDictionaryListLock = new object();

        DeviceStatusBase m_deviceStatusBase;
        private IModelCapabilities m_modelCapabilities;
        List<string> m_noMatchSysObjectIDList = new List<string>();

        #endregion


        #region Constructors

        public Meters(IModelCapabilities modelCapabilities, DeviceStatusBase deviceStatusBase)
        {
            m_deviceStatusBase = deviceStatusBase;
            m_modelCapabilities = modelCapabilities;

            // The static maps must exist before GetCustomMeterValues runs, because every step
            // reads them.
            InitDetailedMeterDictionary();
            InitBasicMeterDictionary();
        }

        #endregion


        #region Utilities

        /// <summary>
        /// get custom meter values for the devices
        /// </summary>
        public void GetCustomMeterValues()
        {
            // The steps must run in this order: choose the devices, query them, then write the
            // results into the records. Each step fills in data the next one relies on.
            List<AddressMeter> addressMeterList = new List<AddressMeter>();
            GetDevicesForCustomMeterGathering(addressMeterList);
            GatherCustomMeterData(addressMeterList);
            OverrideMeterData(addressMeterList);
        }

        private static void InitBasicMeterDictionary()
        {
            // The null check is done again inside the lock so that only one thread builds the
            // shared map. Meters instances created afterwards reuse it.
            if (m_basicMeterFieldDictionary == null)
            {
                lock (m_basicMeterFieldDictionaryListLock)
                {
                    if (m_basicMeterFieldDictionary == null)
                    {
                        m_basicMeterFieldDictionary = new Dictionary<string, FieldInfo>();
                        // Fields are mapped whatever their access level, so a private field marked
                        // with MeterName is written too.
                        FieldInfo[] fis = typeof(BasicVolumeAndUsage).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        foreach (FieldInfo fi in fis)
                        {
                            // Only attributes declared directly on the field count, because
                            // inherit is false.
                            object[] customAttributes = fi.GetCustomAttributes(typeof(MeterNameAttribute), false);
                            if (customAttributes != null && customAttributes.Length >= 1)
                            {
                                // Two fields with the same MeterName make Add throw, and this
                                // happens during the constructor.
                                m_basicMeterFieldDictionary.Add(((MeterNameAttribute)customAttributes[0]).MeterName, fi);
                            }
                        }
                    }
                }
            }
        }

        private static void InitDetailedMeterDictionary()
        {
            if (m_detailedMeterFieldDictionary == null)
            {
                lock (m_detailedMeterFieldDictionaryListLock)
                {
                    if (m_detailedMeterFieldDictionary == null)
                    {
                        m_detailedMeterFieldDictionary = new Dictionary<string, FieldInfo>();
                        FieldInfo[] fis = typeof(DetailedVolumeAndUsage).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        foreach (FieldInfo fi in fis)
                        {
                            object[] customAttributes = fi.GetCustomAttributes(typeof(MeterNameAttribute), false);
                            if (customAttributes != null && customAttributes.Length >= 1)
                            {
                                m_detailedMeterFieldDictionary.Add(((MeterNameAttribute)customAttributes[0]).MeterName, fi);
                            }
                        }
                    }
                }
            }
        }

        private void GetDevicesForCustomMeterGathering(List<AddressMeter> addressMeterList)
        {
            for (int ii = 0; ii < m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection.Count; ii++)
            {
                string address = String.Empty;
                try
                {
                    address = m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection.get_Key(ii);
                    // The result list for each address is expected to hold the DiscoveryInfo at
                    // index 0. A missing address or a wrong cast escapes the two catches and ends
                    // the whole loop.
                    DiscoveryInfo di = (DiscoveryInfo)((ArrayList)m_deviceStatusBase.DevStatusCommunicator.ResultHashTable[(int)m_deviceStatusBase.DevStatusCommunicator.ReverseLookUpHashTable[address]])[0];
                    int matchFound = 0;
                    // A model that matched no capability before is skipped, so its capabilities
                    // are not queried again for every device of that model.
                    if (!String.IsNullOrEmpty(di.SysObjID) &&
                        !m_noMatchSysObjectIDList.Contains(di.SysObjID))
                    {
                        // One device can match meters in both dictionaries, and matchFound becomes
                        // nonzero if either matches.
                        matchFound += AddToAddressMeterList(addressMeterList, address, di, m_detailedMeterFieldDictionary);
                        matchFound += AddToAddressMeterList(addressMeterList, address, di, m_basicMeterFieldDictionary);
                    }
                    // An empty SysObjID is also added to the no-match list the first time it is
                    // seen.
                    if (matchFound == 0 && !m_noMatchSysObjectIDList.Contains(di.SysObjID))
                    {
                        m_noMatchSysObjectIDList.Add(di.SysObjID);
                    }
                }
                catch (ArgumentException ex)
                {
                    m_deviceStatusBase.DevStatusCommunicator.Log("For address=" + address + " Exception ex=" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (FormatException ex)
                {
                    m_deviceStatusBase.DevStatusCommunicator.Log("For address=" + address + " Exception ex=" + ex.ToString(), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// This adds one AddressMeter for each meter name that has capabilities for this model. It
        /// returns 1 if at least one was added and 0 otherwise, so it is not a count.
        /// </summary>
        private int AddToAddressMeterList(List<AddressMeter> addressMeterList, string address, DiscoveryInfo di, Dictionary<string, FieldInfo> meterFieldDictionary)
        {
            int matchFound = 0;
            foreach (KeyValuePair<string, FieldInfo> entry in meterFieldDictionary)
            {
                List<ModelCapablityDataTransferObject> modelCapsList = m_modelCapabilities.GetCapabilityValueForDevice(di.SysObjID, entry.Key);
                if (modelCapsList.Count > 0)
                {
                    AddressMeter addressMeter = new AddressMeter();
                    addressMeter.address = address;
                    addressMeter.capabilityName = entry.Key;
                    addressMeter.modelCapList = modelCapsList;
                    addressMeterList.Add(addressMeter);
                    matchFound = 1;
                }
            }
            return matchFound;
        }

        public void GatherCustomMeterData(List<AddressMeter> addressMeterList)
        {
            // With nothing to query, the device collections are never swapped.
            if (addressMeterList.Count == 0)
            {
                return;
            }
            IDeviceCollection inputDevCollection = m_deviceStatusBase.DevStatusCommunicator.SocketComm.InputDevCollection;
            IDeviceCollection outputDevCollection = m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection;
            try
            {
                // Fresh collections are swapped in so each SNMP get below targets only the single
                // device copied in at 201, not every device found during discovery.
                m_deviceStatusBase.DevStatusCommunicator.SocketComm.InputDevCollection = Obrefen.Infra.Snmp.DeviceCollection.DeviceCollectionFactory();
                m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection = Obrefen.Infra.Snmp.DeviceCollection.DeviceCollectionFactory();

                int extErrorStatus = 0;
                foreach (AddressMeter addressMeter in addressMeterList)
                {
                    m_deviceStatusBase.DevStatusCommunicator.SocketComm.InputDevCollection.Add(addressMeter.address, inputDevCollection[addressMeter.address]);
                    foreach (ModelCapablityDataTransferObject modelCapDto in addressMeter.modelCapList)
                    {
                        // Only SnmpGet entries query the device. EnumLookup entries resolve from
                        // the OID text itself in EnumLookup, so they need no network call.
                        if (modelCapDto.SnmpOperation == ModelCapablitySnmpOperation_SnmpGet)
                        {
                            m_deviceStatusBase.DevStatusCommunicator.PerformSnmpOPeration(PDUTYPE.SnmpGet, new string[] { modelCapDto.Value });
                            // extErrorStatus is passed by reference but never read. A null result
                            // leaves DeviceData unchanged, so later steps treat it as having no
                            // data.
                            object value = m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection[addressMeter.address].GetItem(modelCapDto.Value, ref extErrorStatus);
                            if (value != null)
                            {
                                modelCapDto.DeviceData = value.ToString();
                            }
                        }
                    }
                    // The input collection is cleared after each device, so the next device's gets
                    // are not also sent to this one.
                    m_deviceStatusBase.DevStatusCommunicator.SocketComm.InputDevCollection.Clear();
                }
            }
            catch (ArgumentException ex)
            {
                m_deviceStatusBase.DevStatusCommunicator.Log("Exception ex=" + ex.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                // The original collections are put back because the rest of discovery keeps using
                // them, whether or not the loop throws.
                m_deviceStatusBase.DevStatusCommunicator.SocketComm.InputDevCollection = inputDevCollection;
                m_deviceStatusBase.DevStatusCommunicator.SocketComm.OutputDevCollection = outputDevCollection;
            }
        }

        private void OverrideMeterData(List<AddressMeter> addressMeterList)
        {
            foreach (AddressMeter addressMeter in addressMeterList)
            {
                try
                {
                    ArrayList resultArrayList = (ArrayList)m_deviceStatusBase.DevStatusCommunicator.ResultHashTable[(int)m_deviceStatusBase.DevStatusCommunicator.ReverseLookUpHashTable[addressMeter.address]];
                    DetailedVolumeAndUsage detailedVolumeAndUsage = null;
                    BasicVolumeAndUsage basicVolumeAndUsage = null;
                    for (int ii = 0; ii < resultArrayList.Count; ii++)
                    {
                        // Records are matched by exact type name, so an instance of a subclass is
                        // not picked up. If more than one record of a type is present, the last
                        // one wins.
                        switch (resultArrayList[ii].GetType().Name)
                        {
                            case "DetailedVolumeAndUsage":
                                detailedVolumeAndUsage = (DetailedVolumeAndUsage)resultArrayList[ii];
                                break;
                            case "BasicVolumeAndUsage":
                                basicVolumeAndUsage = (BasicVolumeAndUsage)resultArrayList[ii];
                                break;
                        }
                    }

                    // If a capability name appears in both dictionaries, both records are
                    // overwritten with the same computed value.
                    OverrideData(m_basicMeterFieldDictionary, basicVolumeAndUsage, addressMeter);
                    OverrideData(m_detailedMeterFieldDictionary, detailedVolumeAndUsage, addressMeter);
                }
                catch (ArgumentException ex)
                {
                    m_deviceStatusBase.DevStatusCommunicator.Log("For addressMeter.address=" + addressMeter.address + " Exception ex=" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (FieldAccessException ex)
                {
                    m_deviceStatusBase.DevStatusCommunicator.Log("For addressMeter.address=" + addressMeter.address + " Exception ex=" + ex.ToString(), EventLogEntryType.Error);
                }
                catch (TargetException ex)
                {
                    m_deviceStatusBase.DevStatusCommunicator.Log("For addressMeter.address=" + addressMeter.address + " Exception ex=" + ex.ToString(), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// override data
        /// </summary>
        /// <param name="fieldDictionary"></param>
        /// <param name="dataObject"></param>
        /// <param name="addressMeter"></param>
        private void OverrideData(Dictionary<string, FieldInfo> fieldDictionary, Object dataObject, AddressMeter addressMeter)
        {
            // A device without a record of this type is skipped quietly.
            if (dataObject != null)
            {
                if (fieldDictionary.ContainsKey(addressMeter.capabilityName))
                {
                    FieldInfo fieldInfo = fieldDictionary[addressMeter.capabilityName];
                    object oldValue = fieldInfo.GetValue(dataObject);
                    object newValue = GetDeviceDataFromModelCapList(addressMeter.modelCapList, oldValue);
                    // SetValue throws ArgumentException if the new value's type does not fit the
                    // field, for example a long written into an int field. OverrideMeterData
                    // catches this and logs it.
                    fieldInfo.SetValue(dataObject, newValue);
                }
            }
        }

        private object GetDeviceDataFromModelCapList(List<ModelCapablityDataTransferObject> modelCapList, object defaultValue)
        {
            // A null old value is replaced with a plain object, so callers always get something
            // non-null back.
            if (defaultValue == null)
            {
                defaultValue = new object();
            }
            // The value -1 means no numeric result yet. If sum is still -1 after the loop, the
            // caller keeps defaultValue, which is the field's old value.
            long sum = -1;
            try
            {
                foreach (ModelCapablityDataTransferObject modelCapDto in modelCapList)
                {
                    // One entry without an OID stops the whole list. The returned plain object is
                    // then written into the field.
                    if (String.IsNullOrEmpty(modelCapDto.Value))
                    {
                        m_deviceStatusBase.DevStatusCommunicator.Log("modelCapDto.Value null or empty", EventLogEntryType.Warning);
                        return new object();
                    }

                    // LowerCase the operation values
                    string compareOperation = modelCapDto.Operation.ToLower();

                    // ***** Switch on the Operation *****
                    switch (compareOperation)
                    {
                        //################################################################
                        //                      "EQUALS" compare operation                              
                        //################################################################
                        case ModelCapablityOperation_Equals:
                            // ----- Snmp Operations -----
                            if (modelCapDto.SnmpOperation == ModelCapablitySnmpOperation_EnumLookup)
                            {
                                return EnumLookup(modelCapDto, defaultValue);
                            }

                            // ----- TypeEnum -----
                            // Instead of "EnumLookup" ...
                            if (modelCapDto.TypeEnumName == ModelCapablityTypeEnumName_Enum)
                            {
                                return DataFromDeviceEnumLookup(modelCapDto, defaultValue);
                            }

                            // ----- Try integer -----
                            if (!String.IsNullOrEmpty(modelCapDto.DeviceData) && long.TryParse(modelCapDto.DeviceData.ToString(), out sum))
                            {
                                return sum;
                            }

                            // "equals" is decided by the first entry in the list alone, and any
                            // entries after it are never looked at.
                            return defaultValue;

                        //################################################################
                        //                      "SUM" compare operation                              
                        //################################################################
                        case ModelCapablityOperation_Sum:
                            long sumValue;
                            if (!String.IsNullOrEmpty(modelCapDto.DeviceData) &&
                                long.TryParse(modelCapDto.DeviceData.ToString(), out sumValue))
                            {
                                // The first parsable "sum" reading replaces the -1 marker with 0.
                                // For example, readings "10", "" and "5" give 15, and readings
                                // that never parse leave the old value in place.
                                if (sum == -1)
                                {
                                    sum = 0;
                                }
                                sum += sumValue;
                            }
                            break; // break out of the switch to do the bottom sum return value

                        //################################################################
                        //                      "ELSEIF" compare operation                              
                        //################################################################
                        case ModelCapablityOperation_ElseIf:
                            if (String.IsNullOrEmpty(modelCapDto.DeviceData))
                            {
                                //do nothing && continue loop
                            }
                            else if (long.TryParse(modelCapDto.DeviceData.ToString(), out long elseIfValue))
                            {
                                return elseIfValue;
                            }
                            break;
                    }// end of switch

                } // end of foreach (ModelCapablityDataTransferObject modelCapDto in modelCapList)

                if (sum != -1)
                {
                    return sum;
                }
            }
            catch (ArgumentException ex)
            {
                m_deviceStatusBase.DevStatusCommunicator.Log("Exception ex=" + ex.ToString(), EventLogEntryType.Error);
            }
            return defaultValue;
        }

        /// <summary>
        /// Gets the enum lookup from the capability value
        /// </summary>
        /// <param name="modelCapDto"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private object EnumLookup(ModelCapablityDataTransferObject modelCapDto, object defaultValue)
        {
            if (modelCapDto.Value.StartsWith(PrtMarkerCounterUnit))
            {
                // The Substring call skips the OID prefix and the dot after it, and passes only
                // the trailing digits to the lookup.
                return DetailedStatusAndUsage.GeteMarkerCounterUnitFromDigitString(modelCapDto.Value.Substring(PrtMarkerCounterUnit.Length + 1));
            }
            else if (modelCapDto.Value.StartsWith(DevDetailUnit))
            {
                return DetailedStatusAndUsage.GeteDevDetailUnitFromDigitString(modelCapDto.Value.Substring(PrtMarkerCounterUnit.Length + 7));
            }

            m_deviceStatusBase.DevStatusCommunicator.Log("Unknown enum lookup modelCapDto.Value=" + modelCapDto.Value, EventLogEntryType.Warning);
            return new object();
        }

        /// <summary>
        /// Gets the integer lookup from data from device
        /// </summary>
        /// <param name="modelCapDto"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        private object DataFromDeviceEnumLookup(ModelCapablityDataTransferObject modelCapDto, object defaultValue)
        {
            if (modelCapDto.Value.StartsWith(PrtMarkerCounterUnit))
            {
                // Here the device's reply chooses the enum value, whereas EnumLookup takes it from
                // the OID's own trailing digits.
                return DetailedStatusAndUsage.GeteMarkerCounterUnitFromDigitString(modelCapDto.DeviceData);
            }
            else if (modelCapDto.Value.StartsWith(DevDetailUnit))
            {
                return DetailedStatusAndUsage.GeteDevDetailUnitFromDigitString(modelCapDto.DeviceData);
            }

            m_deviceStatusBase.DevStatusCommunicator.Log("Unknown enum lookup modelCapDto.Value=" + modelCapDto.Value + " modelCapDto.DeviceData=" + modelCapDto.DeviceData, EventLogEntryType.Warning);
            return new object();
        }
        #endregion
    }

    /// <summary>
    /// This pairs one device address with one meter name and the capability entries that compute
    /// that meter's value.
    /// </summary>
    public class AddressMeter
    {
        public string address;
        public string capabilityName;
        public List<ModelCapablityDataTransferObject> modelCapList;
    }

    /// <summary>
    /// Gets the meter name
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MeterNameAttribute : Attribute
    {
        public MeterNameAttribute(string meterUiName)
        {
            this.MeterName = meterUiName;
        }
        public string MeterName { get; set; }
    }

    public class PowerUsageDetails
    {
        /// <summary>
        /// A value of -1 means the meter was not read.
        /// </summary>
        public long CurrentMonthMeter { get; set; } = -1;
        public long PreviousMonthMeter { get; set; } = -1;
        public long LifeTimeMeter { get; set; } = -1;

        public List<TimeOut> TimeOuts { get; set; }

        public PowerStateLog PowerStateLog { get; set; }
        public DateTime PollDate { get; set; }

    }

    public class TimeOut
    {
        /// <summary>
        /// A value of -1 means the timeout was not read.
        /// </summary>
        public int Value { get; set; } = -1;

        public PowerState From { get; set; }

        public PowerState To { get; set; }

        /// <summary>
        /// The label has the form "&lt;From&gt; to &lt;To&gt;", using the enum member names. A
        /// value that is not a defined member gives an empty name.
        /// </summary>
        public string Label { get => Enum.GetName(typeof(PowerState), From) + " to " + Enum.GetName(typeof(PowerState), To); }
    }

    public class PowerStateLogEntry
    {
        public PowerState State { get; set; }
        public DateTime StateChangedTime { get; set; }
    }

    /// <summary>
    /// Each duration defaults to -1, which marks a state whose time was not reported rather than
    /// zero seconds.
    /// </summary>
    public class PowerStateLog
    {
        public double IdleTimeInSocondsCurrentMonth { get; set; } = -1;

        public double ScanTimeInSocondsCurrentMonth { get; set; } = -1;

        public double MarkTimeInSocondsCurrentMonth { get; set; } = -1;

        public double MarkAndScanTimeInSocondsCurrentMonth { get; set; } = -1;

        public double LowPowerTimeInSocondsCurrentMonth { get; set; } = -1;

        public double SleepTimeInSocondsCurrentMonth { get; set; } = -1;

        public double HibernateTimeInSocondsCurrentMonth { get; set; } = -1;

        public double IdleTimeInSocondsPreviousMonth { get; set; } = -1;

        public double ScanTimeInSocondsPreviousMonth { get; set; } = -1;

        public double MarkTimeInSocondsPreviousMonth { get; set; } = -1;

        public double MarkAndScanTimeInSocondsPreviousMonth { get; set; } = -1;

        public double LowPowerInSocondsPreviousMonth { get; set; } = -1;

        public double SleepTimeInSocondsPreviousMonth { get; set; } = -1;

        public double HibernateTimeInSocondsPreviousMonth { get; set; } = -1;

    }

}
