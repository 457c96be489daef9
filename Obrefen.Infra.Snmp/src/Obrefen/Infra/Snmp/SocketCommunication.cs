using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

using Obrefen.CWW.Discovery.snmp;
using EvroLio;
using Obrefen.CWW.Discovery;
using EvroLio.Counters;

namespace Obrefen.Infra.Snmp
{
    public class SocketCommunication : ISocketCommunication
    {
        public static ISocketCommunication SocketCommunicationFactory()
        {
            return new SocketCommunication();
        }

        protected const Int32 PROTOCOL_TYPE_FOR_IPX_SNMP = 4;
        protected COMMUNICATIONTYPE m_CommType;
        protected ADDRESSTYPE m_AddType;
        protected int m_TimeOut = -1;
        protected int m_Retry = -1;
        protected int m_InterPackectDelay = 10;
        protected IDeviceCollection m_InputDevColl;
        protected IDeviceCollection m_InDevCollUsedBySock;
        protected IDeviceCollection m_OutPutDevColl;
        protected Boolean m_IsSendFinished = true;
        protected Int32 m_SnmpPortForIp = 161;
        protected Int32 m_SnmpPortForIpx = 36879;
        protected Socket m_Socket;
        protected const Int32 RECIVEBUFFSIZE = 2096;
        protected byte[] m_RecvBuff = new byte[RECIVEBUFFSIZE];
        protected EndPoint m_EndPoint;
        
        private Boolean m_getNextDictionaryEnabled;
        protected Boolean m_discoverySimulationEnabled;
        protected String m_discoverySimulationServer;
        protected int m_discoverySimulationServerPort;
        protected Thread m_CallingThread;
        protected Boolean m_StopSend;
        protected Boolean m_saveReceivedBytes = false;
        private static Boolean _closeHandlesInitialized = false;
        private static Boolean _closeHandles = false;
        private static object _closeHandlesLock = new object();

        protected Log m_log = new Log();

        protected Boolean m_cachingEnabled = true;
        private CachedDeviceCollection _cachedDevCollection = null;
        private Boolean m_IsCommModeDiscovery;

        // for global application counters
        protected TimeoutCounter m_timeoutCounter = new TimeoutCounter();

        // for SNMP Discovery
        private ManualResetEvent m_StopDiscovery = new ManualResetEvent(false);
        private ManualResetEvent m_DiscoveryStopped = new ManualResetEvent(true);

        /// <summary>
        /// Constructor. 
        /// </summary>
        protected SocketCommunication()
        {
            Log.WriteEntry("SocketCommunication() Object created", EventLogEntryType.Information);
        }

        /// <summary>
        /// Destructor. Clears the internal working collection only.
        /// </summary>
        ~SocketCommunication()
        {
            if (m_InDevCollUsedBySock != null)      {
                m_InDevCollUsedBySock.Clear();
            }
        }

        /// <summary>
        /// Clears all the collections held by this object.
        /// </summary>
        public void Cleanup()
        {
            if (m_InputDevColl != null)      {
                m_InputDevColl.Clear();
            }
            if (m_InDevCollUsedBySock != null)      {
                m_InDevCollUsedBySock.Clear();
            }
            if (m_OutPutDevColl != null)      {
                m_OutPutDevColl.Clear();
            }
            if (_cachedDevCollection != null)      {
                _cachedDevCollection.Clear();
            }
        }

        /// <summary>
        /// If true, the wait handles of the asynchronous receives are closed explicitly.
        /// </summary>
        public static Boolean CloseHandles
        {
            get
            {
                // Double-checked initialization: the value is computed under the lock only once,
                // and later reads skip the lock. The result depends only on what
                // EvroLio.Utils.GetNet20Increment returns.
                if (!_closeHandlesInitialized)
                {
                    lock (_closeHandlesLock)
                    {
                        if (!_closeHandlesInitialized)
                        {
                            _closeHandles = !(EvroLio.Utils.GetNet20Increment() == 42);
                            _closeHandlesInitialized = true;
                        }
                    }
                }
                return _closeHandles;
            }
        }


        /// <summary>
        /// If false, MIB values are not saved.  
        /// If true, then when SnmpGetTable or SnmpGet is run, the MIB strings received from 
        /// the printers are stored in OidCollection.ReceivedBytes.  This can be useful for 
        /// debugging or testing purposes.  Receiving the SNMP strings eats memory.  So set 
        /// this to false unless you want the strings to be saved.
        /// </summary>
        public bool SaveReceivedBytes
        {
            get { return m_saveReceivedBytes; }
            set { m_saveReceivedBytes = value; }
        }


        /// <summary>
        /// Time out used in the communication.
        /// </summary>
        public int timeOut
        {
            set
            {
                m_TimeOut = value;
                Log.WriteEntry("SocketCommunication:TimeOut property Set to " + m_TimeOut.ToString(), EventLogEntryType.SuccessAudit);
            }
            get
            {
                return m_TimeOut;
            }
        }

        public int SocketPort
        {
            set
            {
                m_SnmpPortForIp = value;
            }
            get
            {
                return m_SnmpPortForIp;
            }
        }
        
        /// <summary>
        /// Retry used in communication.
        /// </summary>
        public int retries
        {
            set
            {
                m_Retry = value;
                Log.WriteEntry("SocketCommunication:Retry property Set to " + m_Retry.ToString(), EventLogEntryType.SuccessAudit);
            }
            get
            {
                return m_Retry;
            }
        }

        public int InterPacketDelay
        {
            set
            {
                m_InterPackectDelay = value;
                Log.WriteEntry("SocketCommunication: InterPacketDelay property Set to " + m_InterPackectDelay.ToString(), EventLogEntryType.SuccessAudit);
            }
            get
            {
                return m_InterPackectDelay;
            }
        }

        /// <summary>
        /// Communication type of the Component.
        /// </summary>
        public COMMUNICATIONTYPE CommunicationType
        {
            set
            {
                m_CommType = value;
                Log.WriteEntry("SocketCommunication: CommunicationType property Set to " + m_CommType.ToString(), EventLogEntryType.SuccessAudit);
            }
            get
            {
                return m_CommType;
            }
        }

        /// <summary>
        /// Address type used to communicate with the devices.
        /// </summary>
        public virtual ADDRESSTYPE AddressType
        {
            set
            {
                m_AddType = value;
                Log.WriteEntry("SocketCommunication: AddressType property Set to " + m_AddType.ToString(), EventLogEntryType.SuccessAudit);
                // The end point must be created as soon as socket created. used in sendto and recvfrom functions.
                if (value == ADDRESSTYPE.ipv4)
                {
                    IPAddress HostANY = IPAddress.Any;
                    // Port 0 lets the OS pick the local port when the socket is bound. The same
                    // field is then reused as the ref endpoint for BeginReceiveFrom and
                    // EndReceiveFrom.
                    m_EndPoint = new IPEndPoint(HostANY, 0);
                }
                else if (value == ADDRESSTYPE.ipv6)
                {
                    IPAddress HostANY = IPAddress.IPv6Any;
                    m_EndPoint = new IPEndPoint(HostANY, 0);
                }
                else
                {
                    IPXAddress HostANY = IPXAddress.Any;
                    m_EndPoint = new IPXEndPoint(HostANY, 0);
                }
            } // set end
            get
            {
                return m_AddType;
            }
        }

        public TraceLevel LogLevel
        {
            get { return Log.TraceLevel; }
            set { Log.TraceLevel = value; }
        }

        /// <summary>
        /// Collection of input addresses sent to the collection component.
        /// </summary>
        public IDeviceCollection InputDevCollection
        {
            set
            {
                m_InputDevColl = value;
            }
            get
            {
                return m_InputDevColl;
            }
        }

        /// <summary>
        /// Output collection obtained from device.
        /// </summary>
        public IDeviceCollection OutputDevCollection
        {
            set
            {
                m_OutPutDevColl = value;
            }
            get
            {
                return m_OutPutDevColl;
            }
        }

        public CachedDeviceCollection CachedDevCollection
        {
            get
            {
                if (_cachedDevCollection == null)
                {
                    _cachedDevCollection = new CachedDeviceCollection();
                }
                return _cachedDevCollection;
            }
            set
            {
                _cachedDevCollection = value;
            }
        }

        public bool IsCommModeDiscovery
        {
            get { return m_IsCommModeDiscovery; }
            set { m_IsCommModeDiscovery = value; }
        }

        protected virtual void CreateSocket()
        {
            try
            {
                switch (m_AddType)
                {
                    case ADDRESSTYPE.ipv4:
                        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                        break;
                    case ADDRESSTYPE.ipv6://for IPV6
                        m_Socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
                        break;

                    case ADDRESSTYPE.ipx:
                        // The IPX protocol number is the base Ipx value plus the offset kept in
                        // PROTOCOL_TYPE_FOR_IPX_SNMP.
                        m_Socket = new Socket(AddressFamily.NS, SocketType.Dgram, (ProtocolType)((int)ProtocolType.Ipx + PROTOCOL_TYPE_FOR_IPX_SNMP));
                        break;
                }
                
                //Increase socket buffer size.
                m_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, 17073424);

                if (COMMUNICATIONTYPE.broadCast == m_CommType)
                {
                    // Broadcast must be turned on before any SendTo to a broadcast address,
                    // otherwise the send fails.
                    m_Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                }

                // Setting the property again rebuilds m_EndPoint for the current address family,
                // so Bind and the receive calls get a fresh any-address endpoint after an earlier
                // receive has overwritten it.
                AddressType = m_AddType;
                m_Socket.Bind(m_EndPoint);
            }
            catch (SocketException socketExcep)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(socketExcep.Message + CallStack.ToString(), EventLogEntryType.Warning);
            }
            catch (ObjectDisposedException objDispException)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(objDispException.Message + CallStack.ToString(), EventLogEntryType.Warning);
            }
            catch (ArgumentException argumentException)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(argumentException.Message + CallStack.ToString(), EventLogEntryType.Warning);
            }
            catch (System.Security.SecurityException securityException)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(securityException.Message + CallStack.ToString(), EventLogEntryType.Warning);
            }
            catch (System.SystemException systemException)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(systemException.Message + CallStack.ToString(), EventLogEntryType.Warning);
            }
        }

        protected virtual void RecieveDataThreadFunc(Object eventObject)
        {
            IAsyncResult result = null;
            AutoResetEvent ARE = (AutoResetEvent)eventObject;
            try
            {
                List<string> DevicesReceived = new List<string>();

                int count = 0;
                Boolean receivePending = false;
                // The loop runs once per expected device. queryDeviceCount holds the number of
                // devices still waiting for an answer, as set by CopyDeviceCollection and the
                // retry passes, not the size of the collection.
                UInt32 Totdevices = (UInt32)m_InDevCollUsedBySock.queryDeviceCount;

                if (m_CommType == COMMUNICATIONTYPE.broadCast)
                {
                    // In broadcast mode any number of devices may answer, so the count is made
                    // unbounded and the loop ends only on a timeout after sending finishes, on a
                    // stop request, or when the thread is released.
                    Totdevices = UInt32.MaxValue;
                }

                // convert the event to an array.  BeginReceive() below needs it.
                WaitHandle[] waits = new WaitHandle[2];
                // Slot 1 is filled on every pass with the wait handle of the current receive, so the
                // array is built once and reused.
                waits[0] = m_StopDiscovery;

                // receive until we have got stuff from all the devices, or 
                // we exceed the retries.
                while (count < Totdevices)
                {
                    // IP address of the device
                    string DeviceIP = null;

                    try
                    {
                        //clear the reception buffer
                        if (!receivePending)
                            m_RecvBuff[0] = 0;
                        if (m_StopSend)
                            break;

                        // m_EndPoint is passed by reference and is overwritten with the sender's
                        // address, which becomes the key for the response below. It has to be set
                        // up first by the AddressType setter, which CreateSocket calls before
                        // Bind.
                        if (!receivePending)
                            result = m_Socket.BeginReceiveFrom(m_RecvBuff, 0, m_RecvBuff.Length, SocketFlags.None, ref m_EndPoint, null, null);
                        receivePending = false;

                        waits[1] = result.AsyncWaitHandle;
                        // WaitAny returns 0 when the stop event fires, 1 when the receive
                        // completes, and 258 (WaitHandle.WaitTimeout) when neither happens within
                        // m_TimeOut seconds. The timeout is given in seconds, so a timeOut of 3
                        // waits 3000 ms for each datagram.
                        int iSignal = WaitHandle.WaitAny(waits, m_TimeOut * 1000, false);
                        
                        // The stop event sits at index 0, so a stop request wins over a receive
                        // that completes at the same moment, and the loop ends without decoding
                        // that datagram.
                        if (iSignal == 0)
                        {
                            Log.WriteEntry("SNMPCommunication honouring user request to stop Discovery Thread.", EventLogEntryType.Information);
                            break; 
                        }
                        else if (iSignal != WaitHandle.WaitTimeout)     //During discovery will get snmp response data after timeout
                        {                                               //and after have called socket close.  Don't process if timed out.
                            // The first byte is zeroed before each receive, so a nonzero first
                            // byte here means the datagram actually landed in the buffer during
                            // this pass.
                            if (result.IsCompleted && m_RecvBuff[0] != 0)
                            {
                                int BytesRcvd = 0;
                                if ((BytesRcvd = m_Socket.EndReceiveFrom(result, ref m_EndPoint)) > 0)
                                {
                                    DeviceIP = null;
                                    if (m_AddType == ADDRESSTYPE.ipv4 || m_AddType == ADDRESSTYPE.ipv6)
                                    {
                                        DeviceIP = ((System.Net.IPEndPoint)m_EndPoint).Address.ToString();
                                    }
                                    else
                                    {
                                        DeviceIP = ((IPXEndPoint)m_EndPoint).Address.ToString();
                                    }

                                    DeviceSimulation discoverySimulation = null;
                                    // In simulation mode every datagram comes from the simulation
                                    // server, so the real device address and the SNMP payload are
                                    // unpacked from the wrapper instead of taken from the socket
                                    // endpoint.
                                    if (this.DiscoverySimulationEnabled)
                                    {
                                        discoverySimulation = new Obrefen.CWW.Discovery.snmp.DeviceSimulation(m_RecvBuff, BytesRcvd);
                                        DeviceIP = discoverySimulation.SimulatedDeviceAddress;
                                    }


                                    DevicesReceived.Add(DeviceIP);

                                    //If the device is UniCast then use its IP address
                                    //else use 0 for broadCast.
                                    IOidCollection InOidcoll = null;
                                    lock (m_InDevCollUsedBySock)
                                    {
                                        // In unicast mode a reply is matched to the request sent
                                        // to the same address, and a reply from an address that
                                        // was never queried gives null and is dropped. In
                                        // broadcast mode every reply is decoded against the single
                                        // broadcast request at index 0.
                                        if (m_CommType == COMMUNICATIONTYPE.uniCast)//This check is added because we get all types of packets as response.
                                        {
                                            InOidcoll = (OidCollection)m_InDevCollUsedBySock[DeviceIP];
                                        }
                                        else
                                        {
                                            InOidcoll = (OidCollection)m_InDevCollUsedBySock[0];
                                        }
                                    }

                                    if (InOidcoll != null)
                                    {
                                        IOidCollection OutOidcoll = null;
                                        // The first reply from an address creates its output
                                        // collection, using the sort order of the output device
                                        // collection. Later replies, including those from retries,
                                        // are decoded into the same collection.
                                        if (m_OutPutDevColl.Find(DeviceIP))
                                        {
                                            OutOidcoll = (OidCollection)m_OutPutDevColl[DeviceIP];
                                        }
                                        else
                                        {
                                            OutOidcoll = OidCollection.OidCollectionFactory(m_OutPutDevColl.OidSort);
                                            m_OutPutDevColl.Add(DeviceIP, OutOidcoll);
                                        }

                                        List<string> NextResponseOids;
                                        if (discoverySimulation == null)
                                            NextResponseOids = OutOidcoll.DecodeOidCollection(m_RecvBuff, BytesRcvd, InOidcoll, SaveReceivedBytes);
                                        else
                                            NextResponseOids = OutOidcoll.DecodeOidCollection(discoverySimulation.DevicePayLoad, discoverySimulation.DevicePayLoad.Length, InOidcoll, SaveReceivedBytes);

                                        // The cache is filled from every decoded reply, keyed by
                                        // address and request type, so CollectCachedData can
                                        // answer later requests without sending anything.
                                        if (CachingEnabled)
                                            CachedDevCollection.AddResponseValues(DeviceIP, InOidcoll.RequestType, InOidcoll, OutOidcoll);


                                        if (NextResponseOids != null && this.GetNextDictionaryEnabled)
                                        {
                                            // some responses to get next are to the next oid.
                                            // some responses are to a different oid.  for example, 
                                            // the oid that was passed in abbreviated.  we need to
                                            // keep track of this so the next pass through, we 
                                            // treat it as a complete oid when checking the cache.

                                            if (InOidcoll.RequestType == PDUTYPE.SnmpGetNext)
                                            {
                                                // The map is built index by index, pairing the i-th
                                                // requested oid with the i-th returned oid. The
                                                // bound on both counts keeps a short reply from
                                                // indexing past its end.
                                                for (int i = 0; i < InOidcoll.Count && i < NextResponseOids.Count; i++)
                                                {
                                                    // we can't just replace the old key, because then it would
                                                    // not be sorted like it was passed in.  this gets the response
                                                    // datastructures confused.

                                                    OutOidcoll.GetNextResponseOids.Add(InOidcoll.get_Key(i), NextResponseOids[i]);
                                                }
                                            }
                                        }

                                    } //If inputoidcoll != null
                                } //If endreceive > 0
                            }
                        }
                        else
                        {
                            // we didn't get a response, call timeout counter functions.			
                            if (!m_Socket.EnableBroadcast)
                                TimeoutCounter.IncrementTimeoutCount(DevicesReceived, m_InDevCollUsedBySock);
                            // A timeout while the sender is still running means the devices may
                            // simply not have been asked yet, so receiving goes on. Once sending
                            // has finished, a silent interval ends the receive pass.
                            if (m_IsSendFinished)
                            {
                                break;
                            }
                            else
                            {
                                // continue skips the count++ below, so a timeout during sending
                                // does not use up a slot that belongs to a device.
                                receivePending = true;
                                continue;
                            }
                        }
                    } //End try
                    catch (SocketException socketExcep)
                    {
                        // These two codes are left out of the log, since they come up routinely
                        // while the socket is being shut down or when a remote port resets.
                        if (socketExcep.ErrorCode != 1234 && socketExcep.ErrorCode != 10054)
                        {
                            StackTrace CallStack = new StackTrace(true);
                            Log.WriteEntry(socketExcep.Message + "\nCurrent Stack Trace:" + socketExcep.StackTrace +
                                "\nCalling stack trace:" + CallStack.ToString() + "Error code:  " + socketExcep.ErrorCode, EventLogEntryType.Warning);
                        }
                    }
                    catch (ArgumentException argumentException)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + argumentException.ToString() +
                        "\nCurrent Stack Trace:" + argumentException.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (NotSupportedException nSEx)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + nSEx.ToString() +
                        "\nCurrent Stack Trace:" + nSEx.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (OverflowException ofEx)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + ofEx.ToString() +
                        "\nCurrent Stack Trace:" + ofEx.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (ObjectDisposedException objDispEx)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + objDispEx.ToString() +
                        "\nCurrent Stack Trace:" + objDispEx.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (SnmpCollException snmpExcep)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + snmpExcep.ToString() +
                        "\nCurrent Stack Trace:" + snmpExcep.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (System.Security.SecurityException securityException)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + securityException.ToString() +
                        "\nCurrent Stack Trace:" + securityException.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (System.InvalidOperationException invalidException)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + invalidException.ToString() +
                        "\nCurrent Stack Trace:" + invalidException.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (System.Threading.AbandonedMutexException abandonedException)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + abandonedException.ToString() +
                        "\nCurrent Stack Trace:" + abandonedException.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (FormatException frmtExcep)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + frmtExcep.ToString() +
                        "\nCurrent Stack Trace:" + frmtExcep.StackTrace, EventLogEntryType.Warning);
                    }
                    catch (System.SystemException systemException)
                    {
                        Log.WriteEntry("Address: " + DeviceIP + " " + systemException.ToString() +
                        "\nCurrent Stack Trace:" + systemException.StackTrace, EventLogEntryType.Warning);
                    }
                    // Every finished receive counts toward the total, whether or not it was
                    // decoded. A stray or undecodable datagram can therefore end the loop before
                    // every device has answered.
                    count++;
                    // Whether the per-receive wait handles are closed explicitly depends on
                    // CloseHandles, which is worked out once for the whole process.
                    if (result != null && CloseHandles)
                        result.AsyncWaitHandle.Close();
                } // End of while
            }
            catch (SocketException SockEx)
            {
                Log.WriteEntry(" " + SockEx.ToString() +
                "\nCurrent Stack Trace:" + SockEx.StackTrace, EventLogEntryType.Warning);
            }
            catch (NotSupportedException nSEx)
            {
                Log.WriteEntry(" " + nSEx.ToString() +
                "\nCurrent Stack Trace:" + nSEx.StackTrace, EventLogEntryType.Warning);
            }
            catch (ArgumentException argumentException)
            {
                Log.WriteEntry(" " + argumentException.ToString() +
                "\nCurrent Stack Trace:" + argumentException.StackTrace, EventLogEntryType.Warning);
            }
            catch (ObjectDisposedException objDispEx)
            {
                Log.WriteEntry(" " + objDispEx.ToString() +
                "\nCurrent Stack Trace:" + objDispEx.StackTrace, EventLogEntryType.Warning);
            }
            catch (System.Security.SecurityException securityException)
            {
                Log.WriteEntry(" " + securityException.ToString() +
                "\nCurrent Stack Trace:" + securityException.StackTrace, EventLogEntryType.Warning);
            }
            catch (System.InvalidOperationException invalidException)
            {
                Log.WriteEntry(" " + invalidException.ToString() +
                "\nCurrent Stack Trace:" + invalidException.StackTrace, EventLogEntryType.Warning);
            }
            catch (System.Threading.AbandonedMutexException abandonedException)
            {
                Log.WriteEntry(" " + abandonedException.ToString() +
                "\nCurrent Stack Trace:" + abandonedException.StackTrace, EventLogEntryType.Warning);
            }
            catch (FormatException frmtExcep)
            {
                Log.WriteEntry(" " + frmtExcep.ToString() +
                "\nCurrent Stack Trace:" + frmtExcep.StackTrace, EventLogEntryType.Warning);
            }
            catch (System.SystemException systemException)
            {
                Log.WriteEntry(" " + systemException.ToString() +
                "\nCurrent Stack Trace:" + systemException.StackTrace, EventLogEntryType.Warning);
            }

            // A receive still pending here completes when DoSnmp closes the socket, and it then
            // sets its wait handle, so only the handle of a completed receive is closed.
            if (result != null && CloseHandles && result.IsCompleted)
                result.AsyncWaitHandle.Close();

            // This releases DoSnmp, which blocks on this event before it shuts the socket down.
            // The call has to stay outside every try block so the event is set even after an
            // exception.
            ARE.Set();
        } // End of RecieveDataThreadFunc


        protected virtual void SendIPs()
        {
            try
            {
                // The receive thread reads this flag to decide whether a timeout ends the pass. It
                // must be false before the first packet is sent and is set back to true in the
                // finally block, even when the send loop ends early.
                m_IsSendFinished = false;
                int DevCount = m_InDevCollUsedBySock.Count;

                for (int Index = 0; Index < DevCount; Index++)
                {
                    if (m_StopSend)
                        return;

                    string DevAddress = null;

                    try
                    {
                        IOidCollection Input = null;

                        //Lock the Input Collection
                        lock (m_InDevCollUsedBySock)
                        {
                            //Copy of the IP from the Input Device COllection.
                            DevAddress = m_InDevCollUsedBySock.get_Key(Index);
                            //Take The OID collection which is to be send for that IP
                            Input = m_InDevCollUsedBySock[Index];
                        }

                        // Devices finished in an earlier pass are skipped, so each retry pass
                        // sends only to devices that still need an answer.
                        if (Input.OperationStatus == OPERATION_STATUS.OperationCompleted)
                        {
                            continue;
                        }

                        // This is the IP, IPX to send SNMP Message used in socket.sendto()
                        EndPoint SenderAddress = null;

                        byte[] SendBuff = Input.EnCodeOidCollection();
                        if (this.DiscoverySimulationEnabled)
                        {
                            // In simulation mode the request is wrapped for the simulation server,
                            // and the destination becomes that server. Both the IP port and the
                            // IPX port are overwritten with the server port and keep that value
                            // afterwards.
                            SendBuff = Obrefen.CWW.Discovery.snmp.DeviceSimulation.GetResponseBytes(m_AddType, DevAddress, SendBuff);
                            DevAddress = this.DiscoverySimulationServer;
                            m_SnmpPortForIpx = this.m_SnmpPortForIp = this.DiscoverySimulationServerPort;
                        }

                        if (m_AddType == ADDRESSTYPE.ipv4 || m_AddType == ADDRESSTYPE.ipv6)
                        {
                            SenderAddress = new IPEndPoint(IPAddress.Parse(DevAddress), m_SnmpPortForIp);
                        }
                        else
                        {
                            // The IPX port must fit in Int16. The default of 36879 is above
                            // Int16.MaxValue, so the cast wraps it to a negative value.
                            SenderAddress = new IPXEndPoint(IPXAddress.Parse(DevAddress), (Int16)m_SnmpPortForIpx);
                        }

                        //Send the data 
                        if (SendBuff != null)
                        {
                            m_Socket.SendTo(SendBuff, SenderAddress);
                        }
                        // The pause between packets spreads the sweep out over time and runs even
                        // when nothing was sent.
                        Thread.Sleep(m_InterPackectDelay);
                    }
                    catch (SocketException socketExcep)
                    {
                        // Code 10065 (host unreachable) is expected for devices that are switched
                        // off, so it is not logged.
                        if (socketExcep.ErrorCode != 10065)
                            Log.WriteEntry
                            ("Address:   " +
                            DevAddress +
                            socketExcep.Message +
                            "\tError code:" +
                            socketExcep.ErrorCode,
                            EventLogEntryType.Warning);
                    }
                    catch (IndexOutOfRangeException indexOutOfRangeException)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + indexOutOfRangeException.Message, EventLogEntryType.Warning);
                    }
                    catch (ArgumentException argumentException)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + argumentException.Message, EventLogEntryType.Warning);
                    }
                    catch (NotSupportedException nSEx)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + nSEx.Message, EventLogEntryType.Warning);
                    }
                    catch (OverflowException ofEx)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + ofEx.Message, EventLogEntryType.Warning);
                    }
                    catch (ObjectDisposedException objDispEx)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + objDispEx.Message, EventLogEntryType.Warning);
                    }
                    catch (SnmpCollException snmpExcep)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + snmpExcep.Message, EventLogEntryType.Warning);
                    }
                    catch (FormatException frmtExcep)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + frmtExcep.Message, EventLogEntryType.Warning);
                    }

                    catch (System.SystemException systemException)
                    {
                        Log.WriteEntry("Address: " + DevAddress + "  " + systemException.Message, EventLogEntryType.Warning);
                    }
                }
            }
            finally
            {
                m_IsSendFinished = true;
            }
        }


        /// <summary>
        /// Runs one full send-and-receive pass on a new socket. The receive thread is started
        /// before any packet goes out, so early replies are not lost. The socket is always closed
        /// at the end, so every pass uses its own socket and local port.
        /// </summary>
        private int DoSnmp()
        {
            try
            {
                m_CallingThread = Thread.CurrentThread;

                CreateSocket();

                Thread Recive = new Thread(new ParameterizedThreadStart(RecieveDataThreadFunc));
                Recive.Name = "SnmpCollectionCsRecieve";
                AutoResetEvent MyEvent = new AutoResetEvent(false);
                Recive.Start(MyEvent);

                SendIPs();
                // This blocks until the receive thread signals, meaning every expected reply
                // arrived, a timeout came after sending finished, or a stop was requested.
                MyEvent.WaitOne();
                MyEvent.Close();
                m_Socket.Shutdown(SocketShutdown.Both);
            }
            catch (ArgumentOutOfRangeException args)
            {
                Log.WriteEntry("Exception" + args.Message, EventLogEntryType.Error);
            }
            catch (ArgumentNullException args)
            {
                Log.WriteEntry("Exception" + args.Message, EventLogEntryType.Error);
            }
            catch (NotSupportedException nSEx)
            {
                Log.WriteEntry("Exception" + nSEx.Message, EventLogEntryType.Error);
            }
            catch (System.FormatException frmtEx)
            {
                Log.WriteEntry("Exception" + frmtEx.Message, EventLogEntryType.Error);
            }
            catch (System.SystemException systemEx)
            {
                Log.WriteEntry("Exception" + systemEx.Message, EventLogEntryType.Error);
            }
            finally
            {
                if (m_Socket != null)
                    m_Socket.Close();
            }
            return 1;
        }


        /// <summary>
        /// Repeats full passes until every device counts as completed. The loop ends only because
        /// PerformRetriesForSnmpGet marks a device completed once it has used up m_Retry retries.
        /// </summary>
        private void InternalSnmpGet()
        {
            int CompletionCount = 0;
            while (m_InDevCollUsedBySock.Count != CompletionCount)
            {
                DoSnmp();
                CompletionCount = PerformRetriesForSnmpGet();
            }
        }

        /// <summary>
        /// Each failed request should have at least one oid
        /// with the oid that failed.
        /// </summary>
        protected SNMPV3ERROR getErrorStringForreportPDU(String oid)
        {
            // Maps the counter oid carried in an SNMPv3 report PDU to the error it reports. Any
            // other oid, including ordinary data oids, maps to Snmp_NoError.
            SNMPV3ERROR ref_returnValue = SNMPV3ERROR.Snmp_NoError;

            switch (oid)
            {

                case "1.3.6.1.6.3.11.2.1.3.0":
                    ref_returnValue = SNMPV3ERROR.Snmp_InternalError;
                    break;
                case "1.3.6.1.6.3.11.2.1.2.0":
                    ref_returnValue = SNMPV3ERROR.Snmp_ParseError;
                    break;
                case "1.3.6.1.6.3.11.2.1.1.0":
                case "1.3.6.1.6.3.15.1.1.1.0":
                    ref_returnValue = SNMPV3ERROR.USM_UnSupportedSecurityLevel;
                    break;
                case "1.3.6.1.6.3.12.1.4.0":
                    ref_returnValue = SNMPV3ERROR.USM_snmpUnavailableContexts;
                    break;
                case "1.3.6.1.6.3.12.1.5.0":
                    ref_returnValue = SNMPV3ERROR.USM_snmpUnknownContexts;
                    break;
                case "1.3.6.1.6.3.15.1.1.2.0":
                    ref_returnValue = SNMPV3ERROR.USM_notInTimeWindow;
                    break;
                case "1.3.6.1.6.3.15.1.1.3.0":
                    ref_returnValue = SNMPV3ERROR.USM_UnSupportedSecurityName;
                    break;
                case "1.3.6.1.6.3.15.1.1.4.0":
                    ref_returnValue = SNMPV3ERROR.USM_UnknownEngineID;
                    break;
                case "1.3.6.1.6.3.15.1.1.5.0":
                    ref_returnValue = SNMPV3ERROR.USM_WrongDigest;
                    break;
                case "1.3.6.1.6.3.15.1.1.6.0":
                    ref_returnValue = SNMPV3ERROR.USM_DecryptionFailure;
                    break;
            }
            return ref_returnValue;
        }

        /// <summary>
        ///  Checks whether all the component props are set.
        ///  Throws exception if some of them are not set.
        /// </summary>
        protected void CheckComponentPropertiesAreSet()
        {
            // -1 is the value meaning "not set", which is why the constructor defaults for timeout
            // and retry are -1.
            if (-1 == m_TimeOut)
                throw new System.Exception("TimeOut property not set.. It current value is:" + m_TimeOut);

            if (-1 == m_Retry)
                throw new System.Exception("Retry property not set.. It current value is:" + m_Retry);

            if (null == m_InputDevColl)
                throw new System.Exception("Input collection is not set.");

            if (null == m_OutPutDevColl)
                throw new System.Exception("OutPut Collection is not set.");

            if (ADDRESSTYPE.invalid == m_AddType)
                throw new System.Exception("AddressType property of ISocketCommunication object not set.");

            if (COMMUNICATIONTYPE.invalid == m_CommType)
                throw new System.Exception("CommunicationType property of SocketCommunication object not set.");
        }

        /// <summary>
        /// Performs some extra retry for the device which sends incomplete response.
        /// Function will not do the Exception handling. responsibility is of the caller.
        /// </summary>
        /// <returns>Returns number of IP/IPX for which function completed its process like Retries,Completed,Communication problem.</returns>
        private int PerformRetriesForSnmpGet()
        {
            int CompletionCount = 0;
            int DevCount = m_InDevCollUsedBySock.Count;

            for (int Dindex = 0; Dindex < DevCount; Dindex++)
            {
                string DeviceIP = m_InDevCollUsedBySock.get_Key(Dindex);
                IOidCollection InputOids = m_InDevCollUsedBySock[DeviceIP];

                if (null != InputOids)
                {
                    // A device whose input collection is empty has nothing left to ask for, for
                    // example because the cache answered all of it, so it completes without being
                    // sent anything.
                    if (InputOids.Count == 0)
                    {
                        InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                        CompletionCount++;
                    }
                    else if (InputOids.OperationStatus == OPERATION_STATUS.OperationCompleted)
                    {
                        CompletionCount++;
                    }
                    else if (!m_OutPutDevColl.Find(DeviceIP))
                    {
                        if (InputOids.TotalRetriesByDevice < m_Retry)
                        {
                            //Retry Again
                            InputOids.TotalRetriesByDevice++;
                        }
                        else
                        {
                            InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                            CompletionCount++;
                        }
                    }
                    else
                    {
                        //Check whether all the Responses are not Responses but are _UserAdded
                        //Oids means device didnt send any response. This can happen only when
                        //device is not connected.

                        Boolean IsDevNotConnected = true;
                        System.Collections.IDictionaryEnumerator Temp = ((OidCollection)m_OutPutDevColl[DeviceIP]).UnderLineCollection.GetEnumerator();
                        // PresetOutputDeviceCollection marks every existing entry as user-added
                        // before the run. Any entry of another type must therefore have come from
                        // a reply in this run.
                        while (Temp.MoveNext())
                        {
                            if (((_OidValue)Temp.Value).OidType != OIDTYPE.userAddedOid)
                            {
                                InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                                IsDevNotConnected = false;
                                break;
                            }
                        }
                        if (IsDevNotConnected)
                        {
                            if (InputOids.TotalRetriesByDevice < m_Retry)
                            {
                                //Retry Again
                                InputOids.TotalRetriesByDevice++;
                            }
                            else
                            {
                                InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                                CompletionCount++;
                            }
                        }
                        else
                        {
                            InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                            CompletionCount++;
                        }
                    }
                }
            }

            // The receive thread of the next pass expects exactly this many replies. With 5
            // devices of which 3 are completed, it waits for 2.
            m_InDevCollUsedBySock.queryDeviceCount = (m_InDevCollUsedBySock.Count - CompletionCount);

            return (CompletionCount);
        }

        /// <summary>
        /// Make a copy of deviceCollection.
        /// </summary>
        public static IDeviceCollection CopyDeviceCollection(IDeviceCollection inputDevColl, PDUTYPE requestType)
        {
            // Checks whether the entries share one oid collection instance. The check is true only
            // when every adjacent pair is the same object, and it stays false when there are 0 or
            // 1 entries.
            Boolean AreOidCollsShared = false;
            int InCount = inputDevColl.Count;
            IOidCollection PrevOids = null;
            IDeviceCollection OutColl = null;

            // find out whether all the devices share the same oid collection
            for (int Index = 0; Index < InCount; Index++)
            {
                IOidCollection CurOids = inputDevColl[Index];
                if (PrevOids != null)
                {
                    if (Object.ReferenceEquals(PrevOids, CurOids))
                    {
                        AreOidCollsShared = true;
                    }
                    else
                    {
                        AreOidCollsShared = false;
                        break;
                    }
                }
                PrevOids = CurOids;
            }

            OutColl = DeviceCollection.DeviceCollectionFactory();
            OutColl.queryDeviceCount = 0;
            for (int Index = 0; Index < InCount; Index++)
            {
                string DevIpAddr = inputDevColl.get_Key(Index);
                IOidCollection InputOids = inputDevColl[DevIpAddr];
                // Devices with no oids left, for example because the cache answered all of them,
                // are left out entirely. They never appear in the working collection and are not
                // counted.
                if (InputOids.Count > 0)
                {
                    IOidCollection DupOids;

                    //  we only need to do a deep copy if the IOidCollection's are shared.
                    if (AreOidCollsShared)
                        DupOids = OidCollection.DoDeepCopy(InputOids);
                    else
                        DupOids = InputOids;

                    DupOids.TotalRetriesByDevice = 0;
                    DupOids.OperationStatus = OPERATION_STATUS.OperationInitiated;
                    // A table request is turned into a v1 table walk, except for devices that were
                    // already set to bulk, which keep the bulk path.
                    if (requestType == PDUTYPE.snmpGetTableV1 && InputOids.RequestType != PDUTYPE.SnmpBulk)
                    {
                        DupOids.RequestType = requestType;
                    }

                    OutColl.Add(DevIpAddr, DupOids);

                    OutColl.queryDeviceCount++;
                }
            }

            return OutColl;
        }


        protected void PresetOutputDeviceCollection()
        {
            // set any responses we get as user added

            for (int i = 0; i < m_OutPutDevColl.Count; i++)
            {
                // Entries already in the output collection before this run are marked user-added.
                // This lets the retry logic tell fresh replies from leftovers.
                System.Collections.IDictionaryEnumerator Record =
                        m_OutPutDevColl[i].UnderLineCollection.GetEnumerator();

                while (Record.MoveNext())
                {
                    ((_OidValue)(Record.Value)).OidType = OIDTYPE.userAddedOid;
                }
            }
        }


        /// <summary>
        /// Remove all the devices that are SnmpV3enabled from the input device collection
        /// </summary>
        /// <returns>returns all the snmpv3 enabled devices with their oid collections</returns>
        private IDeviceCollection GetSnmpV3DeviceList()
        {
            // The SNMPv3 devices are moved out of the input collection so the first pass goes only
            // to v1 and v2 devices. The callers add them back once the run is complete.
            IDeviceCollection SnmpV3DeviceList = DeviceCollection.DeviceCollectionFactory();

            // first find the devices that are snmpV3 enabled.
            for (int i = 0; i < this.m_InputDevColl.Count; i++)
            {
                IOidCollection outColl = this.m_InputDevColl[i];
                if (outColl.SnmpV3Settings != null)
                {
                    SnmpV3DeviceList.Add(this.m_InputDevColl.get_Key(i), outColl);
                }
            }

            //Now get rid of the snmpv3 enabled devices from the input device collection
            for (int i = 0; i < SnmpV3DeviceList.Count; i++)
            {
                String Ip = SnmpV3DeviceList.get_Key(i).ToString();
                this.m_InputDevColl.Remove(Ip);
            }

            return SnmpV3DeviceList;
        }

        /// <summary>
        /// Examines the replies from the last SNMPv3 pass. A device whose report matches
        /// errorToIgnore, the expected step of the discovery handshake, is reset to be asked again.
        /// Any other outcome makes the device completed. queryDeviceCount is set to the number of
        /// devices that will be asked again.
        /// </summary>
        private void GetSnmpV3EnabledDeviceList(SNMPV3ERROR errorToIgnore, Boolean isRequestGetTable)
        {
            int CompletionCount = 0;

            for (Int32 InIndex = 0; InIndex < this.m_InDevCollUsedBySock.Count; InIndex++)
            {
                string DeviceIP = m_InDevCollUsedBySock.get_Key(InIndex);
                IOidCollection InputOids = this.m_InDevCollUsedBySock[DeviceIP];
                IOidCollection OutputOids = this.m_OutPutDevColl[DeviceIP];

                if (null != OutputOids)
                {

                    Boolean ignoreError = false;

                    SNMPV3ERROR ref_error = SNMPV3ERROR.Snmp_NoError;
                    int oidIdx = 0;
                    // ref_error holds the result for the last oid checked, or for the first oid
                    // matching errorToIgnore. An error reported on an earlier oid can be replaced
                    // by NoError from a later one.
                    for (oidIdx = 0; oidIdx < OutputOids.Count; oidIdx++)
                    {
                        String Out = OutputOids.get_Key(oidIdx);
                        ref_error = getErrorStringForreportPDU(Out);

                        if (ref_error == errorToIgnore)
                        {
                            ignoreError = true;
                            break;
                        }
                        else
                        {
                            // if its getTable then we dont have to test further if we get a reportpdu for NE D
                            //  & snmpV3 enabled.
                            if (isRequestGetTable && ref_error == SNMPV3ERROR.Snmp_NoError)
                                ignoreError = true;
                            else
                                ignoreError = false;
                        }
                    }

                    // expose error code
                    if (ref_error != SNMPV3ERROR.Snmp_NoError)
                    {
                        // A report is exposed through the error-status field, and its counter oids
                        // are cleared from the output, so callers see an error code instead of the
                        // report varbinds.
                        OutputOids.SnmpErrorStatOrNonRepeaters = (int)ref_error;
                        OutputOids.Clear();
                    }

                    if (OutputOids.SnmpV3Settings != null)
                    {
                        // The engine boots, engine time and engine id returned by the device are
                        // copied back to the request. The next request then carries values the
                        // agent accepts, which is how the handshake moves forward.
                        InputOids.SnmpV3Settings.SnmpEngineBoot = OutputOids.SnmpV3Settings.SnmpEngineBoot;
                        InputOids.SnmpV3Settings.SnmpEngineBootTime = OutputOids.SnmpV3Settings.SnmpEngineBootTime;
                        InputOids.SnmpV3Settings.ContextEngineId = new byte[OutputOids.SnmpV3Settings.ContextEngineId.Length];

                        // we need to preserve boot time & # of boots, so the latest #boots & boottime
                        // are copied back to the original request.
                        Buffer.BlockCopy(OutputOids.SnmpV3Settings.ContextEngineId, 0, InputOids.SnmpV3Settings.ContextEngineId, 0, OutputOids.SnmpV3Settings.ContextEngineId.Length);
                    }

                    if (ignoreError)
                    {
                        InputOids.OperationStatus = OPERATION_STATUS.OperationInitiated;
                        InputOids.TotalRetriesByDevice = 0;

                        CompletionCount++;
                    }
                    else
                    {
                        InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                    }
                }

            }
            this.m_InDevCollUsedBySock.queryDeviceCount = CompletionCount;
        }

        /// <summary>
        /// function sets up and starts the communication for collecting snmp info from
        /// main insert component/paste component
        /// </summary>
        public virtual int SnmpGet()
        {
            // set the thread event
            this.m_DiscoveryStopped.Reset();
            try
            {
                CheckComponentPropertiesAreSet();

                PresetOutputDeviceCollection();

                CollectCachedData();

                // CollectCachedData removes the oids the cache answered. If every device was
                // answered in full the count is zero, and nothing is sent.
                if (this.InputDevCollection.Count == 0)
                {
                    //all data is in the cache, so we're done getting the info for this oid..
                    return 1;
                }

                //Work on the Version defined for the devices
                IDeviceCollection SnmpV3DeviceList = GetSnmpV3DeviceList();

                //First communace with the non-SnmpV3 devices
                this.m_InDevCollUsedBySock = CopyDeviceCollection(this.m_InputDevColl, PDUTYPE.SnmpGet);
                InternalSnmpGet();

                //then communicate with the SnmpV3 enabled devices

                this.m_InDevCollUsedBySock.Clear();
                this.m_InDevCollUsedBySock = CopyDeviceCollection(SnmpV3DeviceList, PDUTYPE.SnmpGet);

                InternalSnmpGet();
                // The first SNMPv3 pass is expected to return unknownEngineID, which supplies the
                // engine id. Those devices are reset and asked again.
                GetSnmpV3EnabledDeviceList(SNMPV3ERROR.USM_UnknownEngineID, false/*not getTableCall*/);

                // The rest of the handshake runs only in unicast mode, where each reply belongs to
                // a single known device.
                if (COMMUNICATIONTYPE.uniCast == CommunicationType)
                {
                    //For getting info about about snmpv3 devices, the sequence is
                    //1) first get the AuthorativeEngineID
                    //2) Here send the request with valid AuthorativeEngineID & correct time can go for authentication.
                    //3) then the assertion that the device is snmpv3 enabled

                    InternalSnmpGet();
                    // The second pass is expected to return notInTimeWindow, which supplies the
                    // engine boots and time. The third pass then carries valid values and returns
                    // data, which marks the device as SNMPv3.
                    GetSnmpV3EnabledDeviceList(SNMPV3ERROR.USM_notInTimeWindow, false);

                    InternalSnmpGet();
                    GetSnmpV3EnabledDeviceList(SNMPV3ERROR.Snmp_NoError, false);
                }

                for (int index = 0; index < SnmpV3DeviceList.Count; index++)
                {
                    this.m_InputDevColl.Add(SnmpV3DeviceList.get_Key(index), SnmpV3DeviceList[index]);
                }

                Log.WriteEntry("SocketCommunication: Outside function SnmpGet()", EventLogEntryType.Information);
            }
            catch (ArgumentNullException argNullEx)
            {
                Log.WriteEntry("Exception occurred" + argNullEx.Message, EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException argOutofRangeEx)
            {
                Log.WriteEntry("Exception occurred" + argOutofRangeEx.Message, EventLogEntryType.Error);
            }
            catch (NotSupportedException nSEx)
            {
                Log.WriteEntry("Exception occurred" + nSEx.Message, EventLogEntryType.Error);
            }
            catch (System.FormatException frmtExcep)
            {
                Log.WriteEntry("Exception occurred" + frmtExcep.Message, EventLogEntryType.Error);
            }
            catch (System.SystemException systemException)
            {
                Log.WriteEntry("Exception occurred" + systemException.Message, EventLogEntryType.Error);
            }
            finally
            {
                // discovery is over
                this.m_DiscoveryStopped.Set();
            }

            return 1;
        }

        /// <summary>
        /// Looks in the cache to see if a value is already stored.  This may return
        /// a collection of values, less requested Oids, a collection of values all equal 
        /// to the requested Oids, or an empty collection.
        /// </summary>
        private Boolean CollectCachedData()
        {
            //for each device we are issuing an SnmpGet() on, perform (x)
            //  for each Oid we are issuing an SnmpGet() on, perform (x)
            //      (x) if there is a value in the cache, add the cached values to the
            //          output collection and remove the Oid from the input collection
            //      (x) if there is no value in the cache, leave input oids collection untouched
            for (int i = 0; i < this.InputDevCollection.Count; i++)
            {
                string ipAddress = this.InputDevCollection.get_Key(i);
                if (ipAddress != null)
                {
                    IOidCollection inputOids = InputDevCollection[ipAddress];
                    if (inputOids != null)
                    {
                        // The cache is looked up using only the first requested oid as the key, so
                        // every oid of a request shares one cache entry.
                        IOidCollection cachedDevice = this.CachedDevCollection.GetValues(ipAddress, inputOids.RequestType, inputOids.get_Key(0));

                        Boolean addedIpAddress = false;

                        if (cachedDevice != null)
                        {
                            // A set request never takes its answer from the cache. The cached
                            // entry is cleared, so values from before the set are not served.
                            if (inputOids.RequestType == PDUTYPE.SnmpSet)
                            {
                                cachedDevice.Clear();
                            }
                            else if (inputOids.RequestType == PDUTYPE.SnmpBulk)
                            {
                                if (!this.OutputDevCollection.Find(ipAddress))
                                {
                                    OutputDevCollection.Add(ipAddress, OidCollection.DoDeepCopy(cachedDevice));
                                }
                                else
                                {
                                    // Bulk results are all or nothing: when the cache has any
                                    // entry for the request, the whole cached walk is used, and no
                                    // request is sent for that device.
                                    OutputDevCollection[ipAddress].Combine(cachedDevice);
                                }
                                inputOids.Clear();
                            }
                            else
                            {
                                for (int j = 0; j < inputOids.Count; j++)
                                {
                                    string inOid = inputOids.get_Key(j);
                                    if (inputOids.RequestType == PDUTYPE.SnmpGetNext)
                                    {
                                        // A get-next is answered from the cache only when an
                                        // earlier reply recorded which oid it resolved to. Without
                                        // that mapping the oid is left in the request.
                                        if (!cachedDevice.GetNextResponseOids.ContainsKey(inOid))
                                            continue;

                                        inOid = cachedDevice.GetNextResponseOids[inOid];
                                    }

                                    if (cachedDevice.HasItem(inOid))
                                    {
                                        if (!addedIpAddress)
                                        {
                                            addedIpAddress = true;

                                            if (!this.OutputDevCollection.Find(ipAddress))
                                            {
                                                OutputDevCollection.Add(ipAddress, OidCollection.DoDeepCopy(cachedDevice));
                                            }
                                            else
                                            {
                                                OutputDevCollection[ipAddress].Combine(cachedDevice);
                                            }
                                        }

                                        // The index is stepped back after Remove, so the element
                                        // that moves into slot j is not skipped.
                                        inputOids.Remove(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            //check that the input collection is empty
            for (int i = 0; i < this.InputDevCollection.Count; i++)
            {
                if (InputDevCollection[InputDevCollection.get_Key(i)].Count > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the table walk after each pass. For every device it either continues the walk
        /// from the last oid received, falls back from bulk to get-next, retries, or completes. It
        /// returns the number of devices that are completed, and sets queryDeviceCount to the rest.
        /// </summary>
        private int ReBuildInputCollectionForGetTable()
        {
            int retCount = 0;
            int DevCount = m_InDevCollUsedBySock.Count;

            for (int Dindex = 0; Dindex < DevCount; Dindex++)
            {
                string DeviceIP = m_InDevCollUsedBySock.get_Key(Dindex);
                IOidCollection InputOids = m_InDevCollUsedBySock[DeviceIP];

                if (InputOids.OperationStatus == OPERATION_STATUS.OperationCompleted)
                {
                    retCount++;
                }
                else if (!m_OutPutDevColl.Find(DeviceIP))
                {
                    // A device that never answered a bulk request is switched to v1 get-next
                    // without using up a retry, and the failure is recorded in the cache, so later
                    // walks of this device start with get-next.
                    if (InputOids.RequestType == PDUTYPE.SnmpBulk)
                    {
                        InputOids.SnmpVersion = SNMPVERSION.snmpV1;
                        InputOids.RequestType = PDUTYPE.SnmpGetNext;
                        InputOids.SnmpErrorIndexOrMaxRepetitions = 0;
                        InputOids.BulkFailedButRetrying = true;

                        //Default is no.  only set to true!
                        InputOids.DidBulkFail = true;
                        InputOids.DidDeviceEverRespondedToGetBulk = false;
                        CachedDevCollection.UpdateDidDeviceEverRespondedToGetBulk(DeviceIP, false);

                        continue;
                    }
                    if (InputOids.TotalRetriesByDevice < m_Retry)
                    {
                        //Retry Again
                        InputOids.TotalRetriesByDevice++;
                    }
                    else
                    {
                        InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                        retCount++;
                    }
                }
                else
                {
                    IOidCollection OutputOids = (OidCollection)m_OutPutDevColl[DeviceIP];
                    OutputOids.DidBulkFail = InputOids.DidBulkFail;

                    //All the response OIDs from input collection will be put in output collection.
                    string firstUnderlineKey = InputOids.UnderLineCollection.GetKey(0).ToString();
                    System.Collections.IDictionaryEnumerator Record = InputOids.UnderLineCollection.GetEnumerator();
                    while (Record.MoveNext())
                    {
                        if (((_OidValue)Record.Value).OidType == OIDTYPE.FirstOid)
                        {
                            OutputOids.UnderLineCollection[Record.Key.ToString()] = (_OidValue)Record.Value;
                        }
                    }

                    //Find the first two responses and the last oid of the output collection.
                    string firstResponseOid = "";
                    string secondResponseOid = "";
                    string lastOid = "";
                    System.Collections.IDictionaryEnumerator OutRecord = OutputOids.UnderLineCollection.GetEnumerator();
                    while (OutRecord.MoveNext())
                    {
                        if (((_OidValue)OutRecord.Value).OidType == OIDTYPE.FirstOid)
                        {
                            if (firstResponseOid == string.Empty)
                            {
                                firstResponseOid = OutRecord.Key.ToString();
                            }
                            else if (secondResponseOid == string.Empty)
                            {
                                secondResponseOid = OutRecord.Key.ToString();
                            }
                        }
                        else if (((_OidValue)OutRecord.Value).OidType == OIDTYPE.LastOid)
                        {
                            lastOid = OutRecord.Key.ToString();
                            ((_OidValue)OutRecord.Value).OidType = OIDTYPE.interMediateOid;
                        }
                    }

                    // A reply with no usable end point or no response is treated like no reply: a
                    // bulk walk drops to get-next, any other walk is retried.
                    if (lastOid == string.Empty || firstResponseOid == string.Empty)
                    {
                        if (InputOids.RequestType == PDUTYPE.SnmpBulk)
                        {
                            InputOids.SnmpVersion = SNMPVERSION.snmpV1;
                            InputOids.RequestType = PDUTYPE.SnmpGetNext;
                            InputOids.SnmpErrorIndexOrMaxRepetitions = 0;
                            InputOids.BulkFailedButRetrying = true;

                            InputOids.DidBulkFail = true;
                            InputOids.DidDeviceEverRespondedToGetBulk = false;
                            CachedDevCollection.UpdateDidDeviceEverRespondedToGetBulk(DeviceIP, false);
                        }
                        else if (InputOids.TotalRetriesByDevice < m_Retry)
                        {
                            //Retry Again
                            InputOids.TotalRetriesByDevice++;
                        }
                        else
                        {
                            InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                            retCount++;
                        }
                    }
                    else
                    {
                        InputOids.Clear();

                        // The walk goes on while the last oid is still under the first response
                        // and differs from the starting oid. For example, if the first response is
                        // 1.3.6.1.2.1.2.2.1.1.1 and the last oid is 1.3.6.1.2.1.2.2.1.1.7, the
                        // next request starts at .7.
                        bool lastOidInSubtree = lastOid.StartsWith(firstResponseOid + ".");
                        if (lastOidInSubtree && lastOid != firstUnderlineKey)
                        {
                            //Continue the walk from the last oid received.
                            _OidValue oidV = new _OidValue();
                            oidV.OidType = OIDTYPE.interMediateOid;
                            InputOids.UnderLineCollection.Add(lastOid, oidV);
                            InputOids.TotalRetriesByDevice = 0;
                            if (InputOids.SnmpV3Settings != null)
                            {
                                InputOids.SnmpV3Settings.SnmpEngineBoot = OutputOids.SnmpV3Settings.SnmpEngineBoot;
                                InputOids.SnmpV3Settings.SnmpEngineBootTime = OutputOids.SnmpV3Settings.SnmpEngineBootTime;
                                InputOids.SnmpV3Settings.ContextEngineId = new byte[OutputOids.SnmpV3Settings.ContextEngineId.Length];
                                Buffer.BlockCopy(OutputOids.SnmpV3Settings.ContextEngineId, 0, InputOids.SnmpV3Settings.ContextEngineId, 0, OutputOids.SnmpV3Settings.ContextEngineId.Length);
                            }
                        }
                        else
                        {
                            // Otherwise the walk has left the subtree or stopped moving. The first
                            // response, and the last oid when it lies past the subtree, are removed
                            // from the output, and the walk either ends or, when a second response
                            // exists, goes on from that one.
                            OutputOids.Remove(firstResponseOid);
                            if (!lastOidInSubtree)
                                OutputOids.Remove(lastOid);
                            if (secondResponseOid == string.Empty)
                            {
                                InputOids.OperationStatus = OPERATION_STATUS.OperationCompleted;
                                retCount++;
                            }
                            else
                            {
                                //Continue the walk from the next response.
                                _OidValue oidV = new _OidValue();
                                oidV.OidType = OIDTYPE.interMediateOid;
                                InputOids.UnderLineCollection.Add(secondResponseOid, oidV);
                                InputOids.TotalRetriesByDevice = 0;
                                if (InputOids.SnmpV3Settings != null)
                                {
                                    InputOids.SnmpV3Settings.SnmpEngineBoot = OutputOids.SnmpV3Settings.SnmpEngineBoot;
                                    InputOids.SnmpV3Settings.SnmpEngineBootTime = OutputOids.SnmpV3Settings.SnmpEngineBootTime;
                                    InputOids.SnmpV3Settings.ContextEngineId = new byte[OutputOids.SnmpV3Settings.ContextEngineId.Length];
                                    Buffer.BlockCopy(OutputOids.SnmpV3Settings.ContextEngineId, 0, InputOids.SnmpV3Settings.ContextEngineId, 0, OutputOids.SnmpV3Settings.ContextEngineId.Length);
                                }
                            }
                        }
                    }
                } //Found in output collection
            } //Complete loop

            m_InDevCollUsedBySock.queryDeviceCount = m_InDevCollUsedBySock.Count - retCount;
            return retCount;
        } // End of ReBuildInputCollectionForGetTable

        /// <summary>
        /// function sets up and starts the communication for collecting snmp info from
        /// main insert component/paste component
        /// </summary>
        public virtual int SnmpGetTable()
        {
            // set the thread event
            this.m_DiscoveryStopped.Reset();

            try
            {
                Log.WriteEntry("SocketCommunication: Inside function SnmpGetTable()", EventLogEntryType.Information);

                CheckComponentPropertiesAreSet();

                // The request type has to be chosen before the cache is checked, because
                // CollectCachedData looks up the cache by request type.
                SetOidCollWithGetBulkOrGetNext();

                PresetOutputDeviceCollection();

                if (CollectCachedData())
                {
                    //all data is in the cache, so we're done getting the info for this oid..
                    return 1;
                }

                IDeviceCollection SnmpV3DeviceList = GetSnmpV3DeviceList();

                //First communace with the non-SnmpV3 devices
                this.m_InDevCollUsedBySock = CopyDeviceCollection(this.m_InputDevColl, PDUTYPE.snmpGetTableV1);

                int CompletionCount = 0;
                while (this.m_InDevCollUsedBySock.Count != CompletionCount)
                {
                    DoSnmp();
                    CompletionCount = ReBuildInputCollectionForGetTable();
                }


                this.m_InDevCollUsedBySock.Clear();
                this.m_InDevCollUsedBySock = CopyDeviceCollection(SnmpV3DeviceList, PDUTYPE.snmpGetTableV1);

                // SNMPv3 devices go through the engine-discovery and time-window passes first, and
                // only then walk the table with the learned engine values.
                InternalSnmpGet();
                GetSnmpV3EnabledDeviceList(SNMPV3ERROR.USM_UnknownEngineID, true/*yesGetTableCall*/);

                InternalSnmpGet();
                GetSnmpV3EnabledDeviceList(SNMPV3ERROR.USM_notInTimeWindow, true);

                CompletionCount = 0;
                while (this.m_InDevCollUsedBySock.Count != CompletionCount)
                {
                    DoSnmp();
                    CompletionCount = ReBuildInputCollectionForGetTable();
                }

                for (int index = 0; index < SnmpV3DeviceList.Count; index++)
                {
                    this.m_InputDevColl.Add(SnmpV3DeviceList.get_Key(index), SnmpV3DeviceList[index]);
                }

                Log.WriteEntry("SocketCommunication: Outside function SnmpGetTable()", EventLogEntryType.Information);
            }

            catch (OverflowException overflowException)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(overflowException.Message + CallStack.ToString(), EventLogEntryType.Error);
            }
            catch (ObjectDisposedException objDexEx)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(objDexEx.Message + CallStack.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException argEx)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(argEx.Message + CallStack.ToString(), EventLogEntryType.Error);
            }
            catch (NullReferenceException nullRefEx)
            {
                StackTrace CallStack = new StackTrace(true);
                Log.WriteEntry(nullRefEx.Message + CallStack.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                // discovery is over
                this.m_DiscoveryStopped.Set();
            }

            return 1;
        }

        public int SNMPGetBulk()
        {
            // set the thread event
            this.m_DiscoveryStopped.Reset();

            try
            {
                Log.WriteEntry("SocketCommunication: Inside function SNMPGetBulk()", EventLogEntryType.Information);
                CheckComponentPropertiesAreSet();

                PresetOutputDeviceCollection();

                CollectCachedData();

                if (this.InputDevCollection.Count == 0)
                {
                    //all data is in the cache, so we're done getting the info for this oid..
                    return 1;
                }

                this.m_InDevCollUsedBySock = CopyDeviceCollection(this.m_InputDevColl, PDUTYPE.SnmpBulk);
                int CompletionCount = 0;
                while (this.m_InDevCollUsedBySock.Count != CompletionCount)
                {
                    DoSnmp();
                    CompletionCount = ReBuildInputCollectionForGetTable();
                }

                Log.WriteEntry("SocketCommunication: Outside function SNMPGetBulk()", EventLogEntryType.Information);
            }
            finally
            {
                // discovery is over
                this.m_DiscoveryStopped.Set();
            }

            return 1;
        }

        public void SetOidCollWithGetBulkOrGetNext()
        {
            for (int i = 0; i < InputDevCollection.Count; i++)
            {
                try
                {
                    string ipAddress = InputDevCollection.get_Key(i);
                    IOidCollection inputOids = InputDevCollection[ipAddress];

                    // Bulk is tried when the device has answered bulk before, or, in discovery
                    // mode, when bulk was never tried for it. A recorded bulk failure always
                    // forces v1.
                    if ((CachedDevCollection.DidDeviceEverRespondedToGetBulk(ipAddress))//Set request type correctly for communication modes.
                        || (m_IsCommModeDiscovery && (CachedDevCollection.HasGetBulkOperationEverTried(ipAddress) == false)))
                    {
                        if (!CachedDevCollection.DidBulkFail(ipAddress))
                        {
                            inputOids.SnmpVersion = SNMPVERSION.snmpV2;
                            inputOids.RequestType = PDUTYPE.SnmpBulk;

                            if (inputOids.SnmpErrorIndexOrMaxRepetitions == 0)
                            {
                                // Zero max-repetitions would ask for no table rows, so 10 is used
                                // when no value was given.
                                inputOids.SnmpErrorIndexOrMaxRepetitions = 10;
                            }

                            inputOids.HasGetBulkOperationEverTried = true;
                            continue;
                        }
                    }

                    inputOids.SnmpVersion = SNMPVERSION.snmpV1;
                    inputOids.RequestType = PDUTYPE.snmpGetTableV1;
                    inputOids.SnmpErrorIndexOrMaxRepetitions = 0;
                }
                catch (OverflowException overflowException)
                {
                    StackTrace CallStack = new StackTrace(true);
                    Log.WriteEntry(overflowException.Message + CallStack.ToString(), EventLogEntryType.Error);
                }
                catch (ObjectDisposedException objDexEx)
                {
                    StackTrace CallStack = new StackTrace(true);
                    Log.WriteEntry(objDexEx.Message + CallStack.ToString(), EventLogEntryType.Error);
                }
                catch (ArgumentException argEx)
                {
                    StackTrace CallStack = new StackTrace(true);
                    Log.WriteEntry(argEx.Message + CallStack.ToString(), EventLogEntryType.Error);
                }
                catch (NullReferenceException nullRefEx)
                {
                    StackTrace CallStack = new StackTrace(true);
                    Log.WriteEntry(nullRefEx.Message + CallStack.ToString(), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// function to stop the communication
        /// </summary>
        public virtual void StopCommunication()
        {
            // This also stops the sender. m_StopDiscovery stays set until StartCommunication
            // resets it, so every later run ends its receive pass at once.
            this.m_StopSend = true;

            // stop snmp discovery, if thats the current operation
            this.m_StopDiscovery.Set();

            // wait for discovery to stop
            this.m_DiscoveryStopped.WaitOne();
        }


        /// <summary>
        /// function to start the Communication
        /// </summary>
        public virtual void StartCommunication()
        {
            this.m_StopSend = false;

            // reset the discovery event
            this.m_StopDiscovery.Reset();
        }

        /// <summary>
        /// The Main entry function.
        /// </summary>
        /// <param name="args">Arguments for main</param>
        [System.STAThread()]
        private static void Main(string[] args)
        {
        }

        #region Data Members
        protected EvroLio.Log Log
        {
            get { return m_log; }
            set { m_log = value; }
        }

        public void RegisterForSendLogMessageEvent(SendLogMessage sendLogMessageMethod)
        {
            Log.RegisterForSendLogMessageEvent(sendLogMessageMethod);
        }
        public void UnRegisterForSendLogMessageEvent(SendLogMessage sendLogMessageMethod)
        {
            Log.UnRegisterForSendLogMessageEvent(sendLogMessageMethod);
        }

        public Boolean CachingEnabled
        {
            get { return m_cachingEnabled; }
            set { m_cachingEnabled = value; }
        }

        /// <summary>
        /// If true, this value will cause requests sent to devices to
        /// have a dictionary built that maps requested oids to 
        /// oids received in the reponse when get next is used.
        /// </summary>
        public Boolean GetNextDictionaryEnabled
        {
            get { return m_getNextDictionaryEnabled; }
            set { m_getNextDictionaryEnabled = value; }
        }

        /// <summary>
        /// If true, requests are redirected to the discovery simulation server
        /// and the responses are unpacked from the simulation payload.
        /// </summary>
        public Boolean DiscoverySimulationEnabled
        {
            get { return m_discoverySimulationEnabled; }
            set { m_discoverySimulationEnabled = value; }
        }

        /// <summary>
        /// The destination address for sent requests.  Must be set with DiscoverySimulationEnabled for
        /// simulation to occur.
        /// </summary>
        public String DiscoverySimulationServer
        {
            get { return m_discoverySimulationServer; }
            set { m_discoverySimulationServer = value; }
        }

        /// <summary>
        /// The destination port of the discovery simulation server.
        /// </summary>
        public int DiscoverySimulationServerPort
        {
            get { return m_discoverySimulationServerPort; }
            set { m_discoverySimulationServerPort = value; }
        }
        #endregion

        #region Timeout/Global Application Counter Functions 

        // for global application counters
        protected TimeoutCounter TimeoutCounter
        {
            get { return m_timeoutCounter; }
            set { m_timeoutCounter = value; }
        }

        /// <summary>
        /// Registers a method that is called whenever a timeout for an SNMP device occurs.
        /// </summary>
        public void RegisterForIncrementTimeoutCountEvent(EvroLio.Counters.IncrementTimeoutCount incrementTimeoutCountMethod)
        {
            this.TimeoutCounter.RegisterForIncrementTimeoutCountEvent(incrementTimeoutCountMethod);
        }

        public void UnRegisterForIncrementTimeoutCountEvent(EvroLio.Counters.IncrementTimeoutCount incrementTimeoutCountMethod)
        {
            this.TimeoutCounter.UnRegisterForIncrementTimeoutCountEvent(incrementTimeoutCountMethod);
        }
        #endregion
    }
}
