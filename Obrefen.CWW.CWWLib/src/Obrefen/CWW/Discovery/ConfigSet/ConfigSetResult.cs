// ConfigSetResult: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on,
// which is not among the files; written from its callers. One result of applying (or auditing) one device property:
// what was there, what was asked for, how the device answered, and when.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetResult
    {
        private object _OldValue;
        private object _NewValue;
        private string _OldValueString;
        private string _NewValueString;

        public ConfigSetResult()
        {
            TransactionDate = DateTime.Now;
        }

        public ConfigSetResult(DeviceProperty deviceProperty) : this()
        {
            DeviceProperty = deviceProperty;
        }

        public ConfigSetResult(DeviceProperty deviceProperty, ConfigurationResult configurationResult,
            CommunicationResponse communicationResponse, SnmpResponse snmpResponse) : this(deviceProperty)
        {
            ConfigurationResult = configurationResult;
            CommunicationResponse = communicationResponse;
            SnmpResponse = snmpResponse;
        }

        /// <summary>A result that carries only a text (the value read, or the reason) besides the SNMP answer.</summary>
        public ConfigSetResult(DeviceProperty deviceProperty, ConfigurationResult configurationResult,
            string value, SnmpResponse snmpResponse) : this(deviceProperty)
        {
            ConfigurationResult = configurationResult;
            NewValue = value;
            SnmpResponse = snmpResponse;
        }

        public ConfigSetResult(DeviceProperty deviceProperty, ConfigurationResult configurationResult,
            object oldValue, object newValue, DateTime lastAttemptTime,
            CommunicationResponse communicationResponse, SnmpResponse snmpResponse)
            : this(deviceProperty, configurationResult, communicationResponse, snmpResponse)
        {
            OldValue = oldValue;
            NewValue = newValue;
            LastAttemptTime = lastAttemptTime;
            if (IsSuccessful)
                LastSuccessAttemptTime = lastAttemptTime;
        }

        public ConfigSetResult(DeviceProperty deviceProperty, ConfigurationResult configurationResult,
            object oldValue, object newValue, DateTime lastAttemptTime,
            CommunicationResponse communicationResponse, SnmpResponse snmpResponse, int turnAroundTime)
            : this(deviceProperty, configurationResult, oldValue, newValue, lastAttemptTime, communicationResponse, snmpResponse)
        {
            TurnAroundTime = turnAroundTime;
        }

        /// <summary>As above, with the display forms of the old and new value (null: taken from the values).</summary>
        public ConfigSetResult(DeviceProperty deviceProperty, ConfigurationResult configurationResult,
            object oldValue, object newValue, DateTime lastAttemptTime,
            CommunicationResponse communicationResponse, SnmpResponse snmpResponse, int turnAroundTime,
            string oldValueString, string newValueString)
            : this(deviceProperty, configurationResult, oldValue, newValue, lastAttemptTime, communicationResponse, snmpResponse, turnAroundTime)
        {
            _OldValueString = oldValueString;
            _NewValueString = newValueString;
        }

        public string AppName { get; set; }

        public CommunicationResponse CommunicationResponse { get; set; }

        public ConfigurationResult ConfigurationResult { get; set; }

        /// <summary>The numeric form of ConfigurationResult, as stored in the database.</summary>
        public int ConfigurationResultID
        {
            get { return (int)ConfigurationResult; }
            set { ConfigurationResult = (ConfigurationResult)value; }
        }

        public DeviceProperty DeviceProperty { get; set; }

        /// <summary>The numeric form of DeviceProperty, as stored in the database.</summary>
        public int DevicePropertyID
        {
            get { return (int)DeviceProperty; }
            set { DeviceProperty = (DeviceProperty)value; }
        }

        public DateTime LastAttemptTime { get; set; }

        public DateTime LastSuccessAttemptTime { get; set; }

        public object OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        public object NewValue
        {
            get { return _NewValue; }
            set { _NewValue = value; }
        }

        /// <summary>The old value as text: the one given, else the value's own text.</summary>
        public string OldValueString
        {
            get { return _OldValueString ?? (_OldValue == null ? string.Empty : Convert.ToString(_OldValue)); }
            set { _OldValueString = value; }
        }

        /// <summary>The new value as text: the one given, else the value's own text.</summary>
        public string NewValueString
        {
            get { return _NewValueString ?? (_NewValue == null ? string.Empty : Convert.ToString(_NewValue)); }
            set { _NewValueString = value; }
        }

        /// <summary>The numeric form of CommunicationResponse, as stored in the database.</summary>
        public int ResponseStatusID
        {
            get { return (int)CommunicationResponse; }
            set { CommunicationResponse = (CommunicationResponse)value; }
        }

        public SnmpResponse SnmpResponse { get; set; }

        /// <summary>The error the device call raised when the setting could not be applied (a web service fault), else null.</summary>
        public Exception Exception { get; set; }

        public DateTime TransactionDate { get; set; }

        /// <summary>How long the device took to answer, in milliseconds.</summary>
        public int TurnAroundTime { get; set; }

        /// <summary>True for the results that say the setting was applied or already matched.</summary>
        public bool IsSuccessful
        {
            get { return ConfigSetResults.IsSuccess(ConfigurationResult); }
        }
    }
}
