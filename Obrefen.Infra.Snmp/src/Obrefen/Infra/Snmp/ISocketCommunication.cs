#region namespaces

using System.Diagnostics;
using EvroLio;
using EvroLio.Counters;

#endregion

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// The design of this class defines an interface for creating and managing SNMP transport
    /// sockets that will operate in an asynchronous manner.
    /// This class will asynchronously create and wait for incoming messages on the socket interface
    /// until failure or shutdown.
    /// </summary>
    public interface ISocketCommunication
    {
        /// <summary>
        /// UnRegister should be given the same delegate that was passed to Register. The callback
        /// receives the text plus an EventLogEntryType for its severity.
        /// </summary>
        void RegisterForSendLogMessageEvent(SendLogMessage sendLogMessage);
        void UnRegisterForSendLogMessageEvent(SendLogMessage sendLogMessage);

        /// <summary>
        /// The callback is handed the address of the device whose query timed out.
        /// </summary>
        void RegisterForIncrementTimeoutCountEvent(IncrementTimeoutCount incrementTimeoutCountMethod);
        void UnRegisterForIncrementTimeoutCountEvent(IncrementTimeoutCount incrementTimeoutCountMethod);

        /// <summary>
        /// This property sets and gets the socket port over which communication has to be done.
        ///  This property needs to be set before calling the constructor. 
        /// </summary>		
        int SocketPort
        {
            // An int, so the valid port range 0 to 65535 is not enforced by the type.
            get;
            set;
        }

        /// <summary>
        /// This property sets and gets the communication type as unicast or broadcast.
        /// This property should be set before the start of communication cycle.
        /// Default is unicast
        /// </summary>		
        COMMUNICATIONTYPE CommunicationType
        {
            // The enum's zero value is invalid, so a uniCast default has to be assigned by the
            // implementation; an untouched field reads invalid.
            get;
            set;
        }

        /// <summary>
        /// This property sets and gets the communication type as IPv4, IPx or IPv6.
        /// This property should be set before the start of communicaiton cycle.
        /// Default is IPv4(port 161)
        /// </summary>		
        ADDRESSTYPE AddressType
        {
            // Likewise invalid is 0 and ipv4 is 1, so ipv4 is not the value of an unassigned
            // field.
            get;
            set;
        }


        /// <summary>
        /// This property sets the TimeOut for the communication to start.
        /// If the communicaiton does not complete with in the specificed time, ReceiveCallback
        /// method will be fired with a valid error value.
        /// If the TimeOut value is set low, the performance may suffer. 
        /// </summary>
        int timeOut
        {
            set;
            get;
        }

        /// <summary>
        /// Sets the number of retries the socket will attempt to get through the device for data 
        /// Struct:DeviceCollection
        /// </summary>
        int retries
        {
            // Applies to the socket as a whole; the running count for each device is
            // IOidCollection.TotalRetriesByDevice, cleared after a successful response.
            set;
            get;
        }

        /// <summary>
		/// Sets the delay in ms between the last packet sent and the next packet being sent
		/// </summary>
		int InterPacketDelay
		{
			set;
			get;
		}

        /// <summary>
        /// property to read and set the device collection object with following structure::
        ///			struct DeviceCollection
        ///			{
        ///				string		Key;			Source IP
        ///				OIDValue[]	OidCollection;	an array of OidValues.
        ///			}
        ///			struct OIDValue
        ///			{
        ///				char*		oid;
        ///				object		val;
        ///			}
        ///	It is the application developer's responsibility to clean the device collections
        ///	when they are no longer required.
        /// </summary> 
        IDeviceCollection InputDevCollection
        {
            get;
            set;
        }

        /// <summary>
        /// property to read and set the device collection object with following structure::
        ///			struct DeviceCollection
        ///			{
        ///				string		Key;			Source IP
        ///				OIDValue[]	OidCollection;	an array of OidValues.
        ///			}
        ///			struct OIDValue
        ///			{
        ///				char*		oid;
        ///				object		val;
        ///			}
        ///	It is the application developer's responsibility to clean the device collections
        ///	when they are no longer required.
        /// </summary>
        IDeviceCollection OutputDevCollection
        {
            // Same type as InputDevCollection, so nothing in the contract stops one instance from
            // being set as both input and output.
            get;
            set;
        }

        /// <summary>
        /// Property to start communicating on the socket and collect the requested information.
        /// </summary>
        void StartCommunication();

        /// <summary>
        /// Property to stop all communication to all the devices.
        /// </summary>
        void StopCommunication();

        /// <summary>
        /// This method is used ot call SnmpGetTable method and to do cleanup operation after calling 
        /// SnmpGetTable api
        /// </summary>
		int SnmpGetTable();


		/// <summary>
		/// This method is used ot call SnmpGet method and to do cleanup operation after calling 
		/// SnmpGet api
		/// </summary>
		int SnmpGet();

		/// <summary>
		/// This method is used ot call SnmpGetBulk method and to do cleanup operation after calling 
		/// SnmpGetBulk api
		/// </summary>
		int SNMPGetBulk();

        /// <summary>
        /// This method calls cleanup methos on all objects
        /// </summary>
        void Cleanup();

        /// <summary>
        /// Property to set the Log Level.
        /// </summary>
        TraceLevel LogLevel { get; set; }

        /// <summary>
        /// Enable Caching of responses
        /// </summary>
        bool CachingEnabled { get; set; }

        /// <summary>
        /// Enable Design Discovery Simulation Server
        /// </summary>
        bool DiscoverySimulationEnabled { get;set; }

        string DiscoverySimulationServer { get; set; }

        /// <summary>
        /// As with SocketPort, the int type does not limit the value to the 0 to 65535 port range.
        /// </summary>
        int DiscoverySimulationServerPort { get; set; }

		/// <summary>
		/// This is set if this instance of socket Communication is used in device discovery
		/// </summary>
		bool IsCommModeDiscovery { get; set; }

		/// <summary>
		/// This caches devices with its engine id and snmpv3 settings
		/// Struct:DeviceDetailsFromDiscovery
		/// </summary>
		CachedDeviceCollection CachedDevCollection
		{
			set;
			get;
		}

        /// <summary>
        /// Shall save received bytes from dev
        /// </summary>
        bool SaveReceivedBytes{ get; set; }

        bool GetNextDictionaryEnabled { get; set; }


        void SetOidCollWithGetBulkOrGetNext();
    }
}
