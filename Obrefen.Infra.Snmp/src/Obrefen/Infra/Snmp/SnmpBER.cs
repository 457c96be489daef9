using System;
using System.IO;
using X690;

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Identifier octets of the SNMP (RFC 1157, RFC 3416) types and PDUs.
    /// </summary>
    public enum SnmpType : byte
    {
        Boolean = 0x01,
        Integer = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        Sequence = 0x30,
        IPAddress = 0x40,
        Counter32 = 0x41,
        Gauge = 0x42,
        TimeTicks = 0x43,
        Opaque = 0x44,
        Counter64 = 0x46,
        UInt32 = 0x47,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
        GetRequestPDU = 0xA0,
        GetNextRequestPDU = 0xA1,
        GetResponsePDU = 0xA2,
        SetRequestPDU = 0xA3,
        TrapPDUv1 = 0xA4,
        GetBulkRequest = 0xA5,
        InformRequest = 0xA6,
        TrapPDUv2 = 0xA7,
        ReportPDU = 0xA8
    }

    /// <summary>
    /// A BER element that also knows the SNMP application types: IpAddress as four octets,
    /// and the counters, gauges and time ticks as unsigned numbers (boxed as ulong).
    /// </summary>
    public class SnmpBER : Universal
    {
        public SnmpBER(SnmpType t, Universal[] seq)
            : base(new SnmpTag(t), seq)
        { }

        public SnmpBER(byte[] ipAddress)
            : base(new SnmpTag(SnmpType.IPAddress), ipAddress)
        {
            val = ipAddress;
        }

        public SnmpBER(Stream s)
        {
            Decode(s);
        }

        protected override BERtag MakeTag(Stream s)
        {
            return new SnmpTag(s);
        }

        protected override Universal Creator(Stream s)
        {
            return new SnmpBER(s);
        }

        protected override object DecodeValue()
        {
            switch ((SnmpType)type.ToByte())
            {
                case SnmpType.Counter32:
                case SnmpType.Gauge:
                case SnmpType.TimeTicks:
                case SnmpType.Counter64:
                case SnmpType.UInt32:
                    ulong v = 0;
                    foreach (byte o in b)
                    {
                        v = (v << 8) | o;
                    }
                    return v;
                case SnmpType.NoSuchObject:
                case SnmpType.NoSuchInstance:
                case SnmpType.EndOfMibView:
                    return null;
            }
            return base.DecodeValue();
        }

        public override string ToString()
        {
            SnmpType t = (SnmpType)type.ToByte();
            if (t == SnmpType.IPAddress && b != null && b.Length == 4)
            {
                return new System.Net.IPAddress(b).ToString();
            }
            if (t == SnmpType.NoSuchObject || t == SnmpType.NoSuchInstance || t == SnmpType.EndOfMibView)
            {
                return t.ToString();
            }
            return base.ToString();
        }
    }
}
