using System.Collections.Generic;
using System.Diagnostics;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Runs SNMP requests against devices and collects the replies into hashtables.
    /// </summary>
    public interface IDevStatusCommunicator
    {
        System.Collections.Hashtable ResultHashTable
        { get; set; }

        System.Collections.Hashtable ReverseLookUpHashTable
        { get; set; }

        System.Collections.Generic.Dictionary<string, DeviceTable> DeviceListOfHrDeviceTypes
        { get; set; }

        Obrefen.Infra.Snmp.ISocketCommunication SocketComm
        { get; set; }

        bool IsCommModeDiscovery
        { get; set; }
        
        bool OverrideGetBulk
        { get; set; }
                
        bool IsOutputCollectionNeeded
        { get; set; }
        
        LOGTYPE LogLevel
        { get; set; }

        void Log(string msg, EventLogEntryType eventLogEntryType);
                        
        void PerformSnmpOPeration(Obrefen.Infra.PDUTYPE pduType, params string[] oidList);
        /// <summary>
        /// The int is read as an error index or as max repetitions, depending on the PDU type.
        /// </summary>
        void PerformSnmpOPeration(Obrefen.Infra.PDUTYPE pduType, int SnmpErrorIndexOrMaxRepetitions, params string[] oidList);
        /// <summary>
        /// The flag decides whether the target address is appended to each OID as a suffix.
        /// </summary>
        void PerformSnmpOPeration(Obrefen.Infra.PDUTYPE pduType, int SnmpErrorIndexOrMaxRepetitions, bool isIpAddressOidSuffix, params string[] oidList);
        void Cleanup();
    }
}
