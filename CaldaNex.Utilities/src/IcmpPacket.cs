using System;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Plain field holder for the parts of an ICMP packet.
    /// </summary>
    public class IcmpPacket
    {
        public byte Type;
        public byte SubCode;
        public UInt16 CheckSum;
        public UInt16 Identifier;
        public UInt16 SequenceNumber;
        public byte[] Data;
    }
}
