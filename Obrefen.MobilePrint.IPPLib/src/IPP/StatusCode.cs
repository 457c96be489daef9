using System;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Value holds the whole reply buffer. The code itself is read from offsets 2 and 3, right
    /// after the version bytes.
    /// </summary>
    public class StatusCode : IPPAttribute
    {
        public StatusCode()
        {
            this.Name = "status-code";
        }

        public StatusCode(byte[] values)
            : this()
        {
            this.Value = values;
        }

        public override object Value
        {
            get
            {
                // BitConverter reads in host order, and Reverse then swaps the bytes. On a
                // little-endian host, bytes 04 01 give 0x0401.
                return Reverse(BitConverter.ToInt16((byte[])base.Value, 2));
            }
            set
            {
                base.Value = value;
            }
        }

        public static ushort Reverse(ushort value)
        {
            // Swaps the two bytes. Example: 0x0104 becomes 0x0401.
            return (ushort)((value & 0xFF00) >> 8 | (value & 0x00FF) << 8);
        }

        public static short Reverse(Int16 value)
        {
            return (short)Reverse((ushort)value);
        }

        public override IPPAttribute Clone()
        {
            return new StatusCode((byte[])base.Value);
        }

        public override void Deserialize(byte[] serializedValue)
        {
            if (serializedValue == null || 4 > serializedValue.Length)
            {
                return;
            }

            //Status code is the 2 bytes at offset 2, read by Value, so at least 4 bytes are needed
            this.Value = serializedValue;
        }

        public override byte[] Serialize()
        {
            return (byte[])base.Value;
        }
    }
}
