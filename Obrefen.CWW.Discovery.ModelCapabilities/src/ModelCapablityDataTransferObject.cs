namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Flat result for one capability value, with the operation used to read it from the device.
    /// </summary>
    public class ModelCapablityDataTransferObject
    {
        #region Data Members
        /// <summary>
        /// The type of capability, SysName, ONTIME ...
        /// </summary>
        private string m_typeEnumName;

        /// <summary>
        /// Generic SNMP/BACNET name of SNMP opearion used to retrive data
        /// </summary>
        private string m_operation;

        /// <summary>
        /// speced SNMP opearion used to retrive 1.3.6.1.2.1.43.10.2.1.9
        /// </summary>
        private string m_snmpOperation;

        /// <summary>
        /// The Value for this capability , SysName, ONTIME ...
        /// </summary>
        private string m_value;


        /// <summary>
        /// device data if any
        /// </summary>
        private string m_deviceData;
        #endregion

        #region Open UI Methods
        public string TypeEnumName
        {
            get { return m_typeEnumName; }
            set { m_typeEnumName = value; }
        }

        public string Operation
        {
            get { return m_operation; }
            set { m_operation = value; }
        }

        public string SnmpOperation
        {
            get { return m_snmpOperation; }
            set { m_snmpOperation = value; }
        }


        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Not filled by GetCapabilityValueForDevice; left for callers to set with data read from
        /// the device.
        /// </summary>
        public string DeviceData
        {
            get { return m_deviceData; }
            set { m_deviceData = value; }
        }
        #endregion
    }
}
