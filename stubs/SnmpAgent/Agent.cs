// Stand-in for a network printer's SNMP agent (a device that can't be had here). It listens
// for SNMP v1 and v2c messages on UDP 127.0.0.1 at the port it is given (and at the loopback network's broadcast
// address, 127.255.255.255, so that a request broadcast there reaches it), checks the community
// string (read community for get/getnext/getbulk, write community for set) and answers get,
// getnext, getbulk and set from its own table of OIDs: the MIB-II system group, a few
// host-resources values and a few Printer MIB values. Wrong communities get no answer, as on
// a real agent. With a v3 user (Usm.cs) it also answers SNMPv3.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SnmpAgent
{
    /// <summary>A value in the agent's table.</summary>
    public class MibValue
    {
        public byte Type;
        public byte[] Content;
        public bool Writable;

        public MibValue(byte type, byte[] content, bool writable)
        {
            Type = type;
            Content = content;
            Writable = writable;
        }
    }

    /// <summary>Orders OIDs arc by arc, so 1.3.6.1.2 comes before 1.3.6.1.10.</summary>
    public class OidComparer : IComparer<uint[]>
    {
        public int Compare(uint[] a, uint[] b)
        {
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i] < b[i] ? -1 : 1;
                }
            }
            return a.Length.CompareTo(b.Length);
        }
    }

    public partial class Agent : IDisposable
    {
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, ObjectId = 0x06, Sequence = 0x30;
        public const byte IpAddress = 0x40, Counter32 = 0x41, Gauge32 = 0x42, TimeTicks = 0x43;
        public const byte NoSuchObject = 0x80, NoSuchInstance = 0x81, EndOfMibView = 0x82;
        public const byte GetRequest = 0xA0, GetNextRequest = 0xA1, Response = 0xA2, SetRequest = 0xA3, GetBulkRequest = 0xA5;

        // error-status values (RFC 1157, RFC 3416)
        private const int NoError = 0, NoSuchName = 2, BadValue = 3, WrongType = 7, NotWritable = 17;

        private readonly SortedDictionary<uint[], MibValue> m_table = new SortedDictionary<uint[], MibValue>(new OidComparer());
        private readonly object m_lock = new object();
        private readonly string m_readCommunity;
        private readonly string m_writeCommunity;
        private readonly DateTime m_started = DateTime.UtcNow;
        private UdpClient m_udp;
        private UdpClient m_broadcast;
        private Thread m_thread;
        private Thread m_broadcastThread;
        private volatile bool m_stop;

        /// <summary>Port 0 takes a free port; Port then tells which.</summary>
        public Agent(int port, string readCommunity, string writeCommunity)
        {
            m_readCommunity = readCommunity;
            m_writeCommunity = writeCommunity;
            FillTable();
            m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            // On Linux a datagram sent to 127.255.255.255 reaches no socket bound to 127.0.0.1: a second socket is
            // bound to that broadcast address; the answers go out from the first, from 127.0.0.1.
            m_broadcast = new UdpClient(new IPEndPoint(IPAddress.Parse("127.255.255.255"), Port));
        }

        public int Port
        {
            get { return ((IPEndPoint)m_udp.Client.LocalEndPoint).Port; }
        }

        /// <summary>Requests answered so far, for logging.</summary>
        public int Answered { get; private set; }

        public void Start()
        {
            m_thread = new Thread(() => Serve(m_udp));
            m_thread.IsBackground = true;
            m_thread.Name = "SnmpAgent";
            m_thread.Start();
            m_broadcastThread = new Thread(() => Serve(m_broadcast));
            m_broadcastThread.IsBackground = true;
            m_broadcastThread.Name = "SnmpAgent broadcast";
            m_broadcastThread.Start();
        }

        public void Dispose()
        {
            m_stop = true;
            m_udp.Close();
            m_broadcast.Close();
            if (m_thread != null)
            {
                m_thread.Join(2000);
                m_broadcastThread.Join(2000);
            }
        }

        /// <summary>Reads a value from the table, as text for strings, else as a number or OID.</summary>
        public string Read(string oid)
        {
            lock (m_lock)
            {
                MibValue v;
                if (!m_table.TryGetValue(ParseOid(oid), out v))
                {
                    return null;
                }
                return Show(v);
            }
        }

        private void FillTable()
        {
            Str("1.3.6.1.2.1.1.1.0", "Stand-in network printer, SNMP agent for tests", false);      // sysDescr
            Put("1.3.6.1.2.1.1.2.0", ObjectId, BerNode.EncodeOid(ParseOid("1.3.6.1.4.1.99999.1.1")), false); // sysObjectID
            Put("1.3.6.1.2.1.1.3.0", TimeTicks, new byte[0], false);                                // sysUpTime, worked out on read
            Str("1.3.6.1.2.1.1.4.0", "admin@localhost", true);                                      // sysContact
            Str("1.3.6.1.2.1.1.5.0", "standin-printer", true);                                      // sysName
            Str("1.3.6.1.2.1.1.6.0", "Lab", true);                                                  // sysLocation
            Int("1.3.6.1.2.1.1.7.0", 72, false);                                                    // sysServices
            Put("1.3.6.1.2.1.4.20.1.1.127.0.0.1", IpAddress, new byte[] { 127, 0, 0, 1 }, false);   // ipAdEntAddr
            Put("1.3.6.1.2.1.25.3.2.1.2.1", ObjectId, BerNode.EncodeOid(ParseOid("1.3.6.1.2.1.25.3.1.5")), false); // hrDeviceType: hrDevicePrinter
            Str("1.3.6.1.2.1.25.3.2.1.3.1", "Stand-in Printer", false);                             // hrDeviceDescr
            Int("1.3.6.1.2.1.25.3.2.1.5.1", 2, false);                                              // hrDeviceStatus: running
            Int("1.3.6.1.2.1.25.3.5.1.1.1", 3, false);                                              // hrPrinterStatus: idle
            Put("1.3.6.1.2.1.43.5.1.1.1.1", Counter32, BerNode.EncodeUnsigned(4), false);           // prtGeneralConfigChanges
            Int("1.3.6.1.2.1.43.5.1.1.2.1", 1, true);                                               // prtGeneralCurrentLocalization
            Int("1.3.6.1.2.1.43.5.1.1.3.1", 3, true);                                               // prtGeneralReset: notResetting
            Int("1.3.6.1.2.1.43.5.1.1.10.1", 1, true);                                              // prtConsoleLocalization
            Str("1.3.6.1.2.1.43.5.1.1.16.1", "Stand-in Printer", true);                             // prtGeneralPrinterName
            Str("1.3.6.1.2.1.43.5.1.1.17.1", "SN-0001", false);                                     // prtGeneralSerialNumber
            Str("1.3.6.1.2.1.43.7.1.1.2.1.1", "en", false);                                         // prtLocalizationLanguage
            Str("1.3.6.1.2.1.43.7.1.1.3.1.1", "US", false);                                         // prtLocalizationCountry
            Int("1.3.6.1.2.1.43.7.1.1.4.1.1", 3, false);                                            // prtLocalizationCharacterSet
            Put("1.3.6.1.2.1.43.10.2.1.4.1.1", Counter32, BerNode.EncodeUnsigned(12345), false);    // prtMarkerLifeCount
            Str("1.3.6.1.2.1.43.11.1.1.6.1.1", "Black Toner", false);                               // prtMarkerSuppliesDescription
            Int("1.3.6.1.2.1.43.11.1.1.8.1.1", 100, false);                                         // prtMarkerSuppliesMaxCapacity
            Int("1.3.6.1.2.1.43.11.1.1.9.1.1", 80, false);                                          // prtMarkerSuppliesLevel
            Str("1.3.6.1.2.1.43.16.5.1.2.1.1", "Ready", false);                                     // prtConsoleDisplayBufferText
        }

        private void Str(string oid, string text, bool writable)
        {
            Put(oid, OctetString, Encoding.ASCII.GetBytes(text), writable);
        }

        private void Int(string oid, int v, bool writable)
        {
            Put(oid, Integer, BerNode.EncodeInteger(v), writable);
        }

        private void Put(string oid, byte type, byte[] content, bool writable)
        {
            m_table[ParseOid(oid)] = new MibValue(type, content, writable);
        }

        public static uint[] ParseOid(string oid)
        {
            string[] parts = oid.Trim('.').Split('.');
            uint[] arcs = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                arcs[i] = uint.Parse(parts[i]);
            }
            return arcs;
        }

        public static string OidToString(uint[] oid)
        {
            return string.Join(".", Array.ConvertAll(oid, a => a.ToString()));
        }

        private static string Show(MibValue v)
        {
            switch (v.Type)
            {
                case OctetString:
                    return Encoding.ASCII.GetString(v.Content);
                case ObjectId:
                    return OidToString(BerNode.DecodeOid(v.Content));
                case IpAddress:
                    return new IPAddress(v.Content).ToString();
                default:
                    return BerNode.DecodeInteger(v.Content).ToString();
            }
        }

        /// <summary>Answers the requests that come to the socket, from 127.0.0.1.</summary>
        private void Serve(UdpClient listen)
        {
            while (!m_stop)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try
                {
                    request = listen.Receive(ref from);
                }
                catch (SocketException)
                {
                    if (m_stop)
                    {
                        return;
                    }
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    byte[] reply = Handle(request);
                    if (reply != null)
                    {
                        m_udp.Send(reply, reply.Length, from);
                        Answered++;
                    }
                }
                catch (Exception ex)
                {
                    // A message that does not parse is dropped, as an agent does.
                    Console.Error.WriteLine("SnmpAgent: dropped a message from " + from + ": " + ex.Message);
                }
            }
        }

        /// <summary>Answers one message; null when nothing is sent back.</summary>
        public byte[] Handle(byte[] message)
        {
            BerNode msg = BerNode.Read(new MemoryStream(message));
            if (msg.Tag == Sequence && msg.Children.Count == 4 && m_user != null && BerNode.DecodeInteger(msg.Children[0].Content) == 3)
            {
                return HandleV3(message, msg);
            }
            if (msg.Tag != Sequence || msg.Children.Count != 3)
            {
                throw new InvalidDataException("not an SNMP v1/v2c message");
            }
            long version = BerNode.DecodeInteger(msg.Children[0].Content);
            if (version != 0 && version != 1)
            {
                throw new InvalidDataException("SNMP version " + version + " is not served");
            }
            string community = Encoding.ASCII.GetString(msg.Children[1].Content);
            BerNode pdu = msg.Children[2];
            bool isSet = pdu.Tag == SetRequest;
            if (community != (isSet ? m_writeCommunity : m_readCommunity))
            {
                return null;
            }
            if (pdu.Tag == GetBulkRequest && version == 0)
            {
                throw new InvalidDataException("getbulk in an SNMPv1 message");
            }
            return BerNode.Sequence(Sequence,
                BerNode.Primitive(Integer, BerNode.EncodeInteger(version)),
                BerNode.Primitive(OctetString, msg.Children[1].Content),
                Process(pdu, version)).ToBytes();
        }

        /// <summary>The response PDU to a request PDU (get, getnext, getbulk, set) of the given version.</summary>
        private BerNode Process(BerNode pdu, long version)
        {
            byte[] requestId = pdu.Children[0].Content;
            List<BerNode> binds = pdu.Children[3].Children;
            List<BerNode> answer = new List<BerNode>();
            int errorStatus = NoError;
            int errorIndex = 0;

            lock (m_lock)
            {
                if (pdu.Tag == GetBulkRequest)
                {
                    int nonRepeaters = (int)BerNode.DecodeInteger(pdu.Children[1].Content);
                    int maxRepetitions = (int)BerNode.DecodeInteger(pdu.Children[2].Content);
                    for (int i = 0; i < binds.Count; i++)
                    {
                        uint[] oid = BerNode.DecodeOid(binds[i].Children[0].Content);
                        int reps = i < nonRepeaters ? 1 : Math.Max(maxRepetitions, 0);
                        for (int r = 0; r < reps; r++)
                        {
                            KeyValuePair<uint[], MibValue>? next = Next(oid);
                            if (next == null)
                            {
                                answer.Add(Bind(oid, BerNode.Primitive(EndOfMibView, new byte[0])));
                                break;
                            }
                            oid = next.Value.Key;
                            answer.Add(Bind(oid, Encode(next.Value.Value)));
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < binds.Count && errorStatus == NoError; i++)
                    {
                        uint[] oid = BerNode.DecodeOid(binds[i].Children[0].Content);
                        MibValue found;
                        switch (pdu.Tag)
                        {
                            case GetRequest:
                                if (m_table.TryGetValue(oid, out found))
                                {
                                    answer.Add(Bind(oid, Encode(found)));
                                }
                                else if (version == 0)
                                {
                                    errorStatus = NoSuchName;
                                    errorIndex = i + 1;
                                }
                                else
                                {
                                    answer.Add(Bind(oid, BerNode.Primitive(NoSuchObject, new byte[0])));
                                }
                                break;
                            case GetNextRequest:
                                KeyValuePair<uint[], MibValue>? next = Next(oid);
                                if (next != null)
                                {
                                    answer.Add(Bind(next.Value.Key, Encode(next.Value.Value)));
                                }
                                else if (version == 0)
                                {
                                    errorStatus = NoSuchName;
                                    errorIndex = i + 1;
                                }
                                else
                                {
                                    answer.Add(Bind(oid, BerNode.Primitive(EndOfMibView, new byte[0])));
                                }
                                break;
                            case SetRequest:
                                BerNode value = binds[i].Children[1];
                                if (!m_table.TryGetValue(oid, out found))
                                {
                                    errorStatus = version == 0 ? NoSuchName : NotWritable;
                                }
                                else if (!found.Writable)
                                {
                                    errorStatus = version == 0 ? NoSuchName : NotWritable;
                                }
                                else if (value.Tag != found.Type)
                                {
                                    errorStatus = version == 0 ? BadValue : WrongType;
                                }
                                if (errorStatus != NoError)
                                {
                                    errorIndex = i + 1;
                                }
                                break;
                            default:
                                throw new InvalidDataException("PDU type 0x" + pdu.Tag.ToString("X2") + " is not served");
                        }
                    }

                    if (pdu.Tag == SetRequest && errorStatus == NoError)
                    {
                        // All varbinds were checked first, so a set is all or nothing.
                        foreach (BerNode bind in binds)
                        {
                            uint[] oid = BerNode.DecodeOid(bind.Children[0].Content);
                            m_table[oid].Content = bind.Children[1].Content;
                            answer.Add(Bind(oid, Encode(m_table[oid])));
                        }
                    }
                }
            }

            if (errorStatus != NoError)
            {
                // An error answer carries the request's varbinds unchanged.
                answer = binds;
            }

            return BerNode.Sequence(Response,
                BerNode.Primitive(Integer, requestId),
                BerNode.Primitive(Integer, BerNode.EncodeInteger(errorStatus)),
                BerNode.Primitive(Integer, BerNode.EncodeInteger(errorIndex)),
                BerNode.Sequence(Sequence, answer.ToArray()));
        }

        private KeyValuePair<uint[], MibValue>? Next(uint[] oid)
        {
            OidComparer cmp = new OidComparer();
            foreach (KeyValuePair<uint[], MibValue> entry in m_table)
            {
                if (cmp.Compare(entry.Key, oid) > 0)
                {
                    return entry;
                }
            }
            return null;
        }

        private BerNode Encode(MibValue v)
        {
            if (v.Type == TimeTicks)
            {
                uint ticks = (uint)((DateTime.UtcNow - m_started).Ticks / 100000);
                return BerNode.Primitive(TimeTicks, BerNode.EncodeUnsigned(ticks));
            }
            return BerNode.Primitive(v.Type, v.Content);
        }

        private static BerNode Bind(uint[] oid, BerNode value)
        {
            return BerNode.Sequence(Sequence, BerNode.Primitive(ObjectId, BerNode.EncodeOid(oid)), value);
        }
    }
}
