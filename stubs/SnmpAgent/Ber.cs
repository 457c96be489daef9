// Stand-in for a printer's SNMP agent: the BER (X.690) reading and writing it needs, written
// on its own so that it checks the client's coding rather than sharing it.
using System;
using System.Collections.Generic;
using System.IO;

namespace SnmpAgent
{
    /// <summary>One BER element: tag octet, content octets, and the elements of a constructed one.</summary>
    public class BerNode
    {
        public byte Tag;
        public byte[] Content = new byte[0];
        public List<BerNode> Children;

        public bool Constructed { get { return (Tag & 0x20) != 0; } }

        public static BerNode Primitive(byte tag, byte[] content)
        {
            return new BerNode { Tag = tag, Content = content };
        }

        public static BerNode Sequence(byte tag, params BerNode[] children)
        {
            return new BerNode { Tag = tag, Children = new List<BerNode>(children) };
        }

        public static BerNode Read(Stream s)
        {
            int tag = s.ReadByte();
            if (tag < 0)
            {
                throw new InvalidDataException("BER: end of data");
            }
            if ((tag & 0x1F) == 0x1F)
            {
                throw new InvalidDataException("BER: long tags are not used by SNMP");
            }
            int lb = s.ReadByte();
            if (lb < 0)
            {
                throw new InvalidDataException("BER: end of data");
            }
            long len = lb;
            if ((lb & 0x80) != 0)
            {
                int n = lb & 0x7F;
                if (n == 0 || n > 4)
                {
                    throw new InvalidDataException("BER: bad length");
                }
                len = 0;
                for (int i = 0; i < n; i++)
                {
                    int b = s.ReadByte();
                    if (b < 0)
                    {
                        throw new InvalidDataException("BER: end of data");
                    }
                    len = (len << 8) | (uint)b;
                }
            }
            if (len > s.Length - s.Position)
            {
                throw new InvalidDataException("BER: length beyond data");
            }
            byte[] content = new byte[len];
            s.Read(content, 0, (int)len);
            BerNode node = new BerNode { Tag = (byte)tag, Content = content };
            if (node.Constructed)
            {
                node.Children = new List<BerNode>();
                MemoryStream inner = new MemoryStream(content);
                while (inner.Position < inner.Length)
                {
                    node.Children.Add(Read(inner));
                }
            }
            return node;
        }

        public byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            Write(ms);
            return ms.ToArray();
        }

        public void Write(Stream s)
        {
            byte[] content = Content;
            if (Children != null)
            {
                MemoryStream inner = new MemoryStream();
                foreach (BerNode c in Children)
                {
                    c.Write(inner);
                }
                content = inner.ToArray();
            }
            s.WriteByte(Tag);
            if (content.Length < 0x80)
            {
                s.WriteByte((byte)content.Length);
            }
            else
            {
                byte[] l = BitConverter.GetBytes(content.Length);
                int n = 4;
                while (n > 1 && l[n - 1] == 0)
                {
                    n--;
                }
                s.WriteByte((byte)(0x80 | n));
                for (int i = n - 1; i >= 0; i--)
                {
                    s.WriteByte(l[i]);
                }
            }
            s.Write(content, 0, content.Length);
        }

        public static byte[] EncodeInteger(long v)
        {
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)(v & 0xFF));
                v >>= 8;
            }
            while (!((v == 0 && (bytes[0] & 0x80) == 0) || (v == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        /// <summary>Unsigned types (Counter32, Gauge32, TimeTicks): a leading zero keeps them positive.</summary>
        public static byte[] EncodeUnsigned(uint v)
        {
            return EncodeInteger((long)v);
        }

        public static long DecodeInteger(byte[] c)
        {
            if (c.Length == 0)
            {
                return 0;
            }
            long v = (c[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in c)
            {
                v = (v << 8) | b;
            }
            return v;
        }

        public static byte[] EncodeOid(uint[] oid)
        {
            MemoryStream ms = new MemoryStream();
            List<ulong> subs = new List<ulong>();
            subs.Add((ulong)oid[0] * 40 + (oid.Length > 1 ? oid[1] : 0));
            for (int i = 2; i < oid.Length; i++)
            {
                subs.Add(oid[i]);
            }
            foreach (ulong sub in subs)
            {
                List<byte> enc = new List<byte>();
                ulong v = sub;
                enc.Insert(0, (byte)(v & 0x7F));
                v >>= 7;
                while (v != 0)
                {
                    enc.Insert(0, (byte)(0x80 | (v & 0x7F)));
                    v >>= 7;
                }
                ms.Write(enc.ToArray(), 0, enc.Count);
            }
            return ms.ToArray();
        }

        public static uint[] DecodeOid(byte[] c)
        {
            List<uint> arcs = new List<uint>();
            ulong v = 0;
            for (int i = 0; i < c.Length; i++)
            {
                v = (v << 7) | (uint)(c[i] & 0x7F);
                if ((c[i] & 0x80) == 0)
                {
                    if (arcs.Count == 0)
                    {
                        uint first = v < 80 ? (uint)(v / 40) : 2;
                        arcs.Add(first);
                        arcs.Add((uint)(v - first * 40));
                    }
                    else
                    {
                        arcs.Add((uint)v);
                    }
                    v = 0;
                }
            }
            return arcs.ToArray();
        }
    }
}
