using System;

namespace BitScrambling
{
    /// <summary>
    /// Bit-addressable buffer. Bit i lives in Bytes[i / 8] at position i % 8, least significant bit
    /// first, so bit 9 is bit 1 of Bytes[1].
    /// </summary>
    internal class BitBuffer
    {
        /// <summary>
        /// The last four bytes of the input are a trailer: they are decoded but never returned as
        /// text, and the string is read as ASCII.
        /// </summary>
        public static string Unscramble(byte[] ary)
        {
            // BitLength is a ushort, so inputs longer than 8191 bytes overflow the bit count and
            // leave a buffer too short for the copy.
            BitBuffer buffer = new BitBuffer((ushort)((ushort)ary.Length * 8));
            Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length);
            // Reads the byte stored 16 bits from the end, which is inside the trailer. It is used
            // as the offset subtracted from the payload.
            byte b = buffer.GetByte(buffer.BitLength - 16, 8);
            // Walks every bit position from BitLength - 25 down to 0, one bit at a time,
            // subtracting from overlapping 8-bit windows. The order matters, because each step
            // rewrites bits that the next window reads.
            buffer.SubtractModulation(b, 0, buffer.BitLength - 25, 6, 1);
            // Stride between swapped positions. For 21 bytes: (168 - 32) / 4 / 8 = 4.
            int num = (buffer.BitLength - 32) / 4 / 8;
            // Payloads shorter than 32 bits give a stride of 0; it is forced to 1 so the 16 swaps
            // touch distinct positions.
            bool flag = num == 0;
            if (flag)
            {
                num = 1;
            }
            int num2 = 0;
            // Sixteen swaps exchange payload bits 0, num, 2*num and so on with the first 16
            // trailer bits. Doing them after the subtraction keeps the trailer bits out of the
            // subtraction.
            for (int i = 0; i < 16; i++)
            {
                buffer.SwapBits(num2, buffer.BitLength - 32 + i);
                num2 += num;
            }
            return System.Text.Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length - 4);
        }

        /// <summary>
        /// Rounds up to whole bytes: a length of 12 bits gives 2 bytes.
        /// </summary>
        public BitBuffer(ushort length)
        {
            this.BitLength = length;
            int num = (int)(this.BitLength >> 3);
            bool flag = length % 8 > 0;
            if (flag)
            {
                num++;
            }
            this.Bytes = new byte[num];
        }

        public bool this[int index]
        {
            get
            {
                // Callers must keep index below Bytes.Length * 8, or the array access throws.
                int num = index / 8;
                int num2 = index % 8;
                short num3 = Convert.ToInt16(this.Bytes[num]);
                int num4 = 1 << num2;
                bool flag = (num3 & num4) > 0;
                bool result;
                if (flag)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            set
            {
                int num = index / 8;
                int num2 = index % 8;
                bool flag = value;
                if (flag)
                {
                    int num3 = 1 << num2;
                    ushort num4 = Convert.ToUInt16(this.Bytes[num]);
                    this.Bytes[num] = Convert.ToByte(num3 | num4);
                }
                else
                {
                    int num5 = ~(1 << num2);
                    ushort num6 = Convert.ToUInt16(this.Bytes[num]);
                    this.Bytes[num] = Convert.ToByte(num5 & num6);
                }
            }
        }

        /// <summary>
        /// Writes the low Length bits of Byte starting at bit startIndex. The bits do not have to
        /// be byte-aligned.
        /// </summary>
        public void SetByte(byte Byte, int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(8);
            buffer.Bytes[0] = Byte;
            for (int i = 0; i < Length; i++)
            {
                this[i + startIndex] = buffer[i];
            }
        }

        /// <summary>
        /// Collects Length bits from startIndex into the low bits of a byte. Bits above Length stay
        /// 0.
        /// </summary>
        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(8);
            for (int i = 0; i < Length; i++)
            {
                buffer[i] = this[i + startIndex];
            }
            return buffer.Bytes[0];
        }
        
        /// <summary>
        /// Little-endian: the low byte goes into Bytes[0], so bit 0 of the value is the lowest bit
        /// written.
        /// </summary>
        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(16);
            buffer.Bytes[1] = Convert.ToByte((int)(int16 >> 8));
            buffer.Bytes[0] = Convert.ToByte((int)(int16 % 256));
            for (int i = 0; i < Length; i++)
            {
                this[i + startIndex] = buffer[i];
            }
        }

        public ushort GetUInt16(int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(16);
            for (int i = 0; i < Length; i++)
            {
                buffer[i] = this[i + startIndex];
            }
            // Rebuilds the value little-endian, matching SetUInt16.
            return Convert.ToUInt16((int)buffer.Bytes[0] + (int)buffer.Bytes[1] * 256);
        }

        public void SetInt32(int int32, int startIndex)
        {
            BitBuffer buffer = new BitBuffer(32);
            // Replaces the 4-byte array with BitConverter's bytes, which follow the platform's
            // byte order (little-endian on x86 and x64).
            buffer.Bytes = BitConverter.GetBytes(int32);
            for (int i = 0; i < 32; i++)
            {
                this[i + startIndex] = buffer[i];
            }
        }

        /// <summary>
        /// Splits the value into bytes in little-endian order by hand, so the result does not
        /// depend on BitConverter's byte order.
        /// </summary>
        public void SetInt32(int int32, int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(32);
            buffer.Bytes[3] = Convert.ToByte((int)((int32 >> 24) % 256));
            buffer.Bytes[2] = Convert.ToByte((int)((int32 >> 16) % 256));
            buffer.Bytes[1] = Convert.ToByte((int)((int32 >> 8) % 256));
            buffer.Bytes[0] = Convert.ToByte((int)(int32 % 256));
            for (int i = 0; i < Length; i++)
            {
                this[i + startIndex] = buffer[i];
            }
        }

        public int GetInt32(int startIndex, int Length)
        {
            BitBuffer buffer = new BitBuffer(32);
            for (int i = 0; i < Length; i++)
            {
                buffer[i] = this[i + startIndex];
            }
            // Bytes[3] * 16777216 overflows int when the top bit is set. Without a checked context
            // this wraps to the negative value.
            return Convert.ToInt32((int)buffer.Bytes[0] + (int)buffer.Bytes[1] * 256 + (int)buffer.Bytes[2] * 65536 + (int)buffer.Bytes[3] * 65536 * 256);
        }

        public int GetInt32(int startIndex)
        {
            BitBuffer buffer = new BitBuffer(32);
            for (int i = 0; i < 32; i++)
            {
                buffer[i] = this[i + startIndex];
            }
            return Convert.ToInt32(BitConverter.ToInt32(buffer.Bytes, 0));
        }

        /// <summary>
        /// Rotations is ignored: this shifts bits Start..End by exactly one place, and End is
        /// inclusive.
        /// </summary>
        public void RotateLeft(byte Rotations, int Start, int End)
        {
            bool flag = this[Start];
            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }
            this[End] = flag;
        }

        /// <summary>
        /// Mirrors RotateLeft: exactly one place to the right, with End inclusive.
        /// </summary>
        public void RotateRight(byte Rotations, int Start, int End)
        {
            bool flag = this[End];
            for (int i = End; i > Start; i--)
            {
                this[i] = this[i - 1];
            }
            this[Start] = flag;
        }

        /// <summary>
        /// Number is unused. Windows overlap when Skip &lt; 8, so later steps see bytes changed by
        /// earlier ones.
        /// </summary>
        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i += Skip)
            {
                byte b = Convert.ToByte((int)((this.GetByte(i, 8) + Modulation) % 256));
                this.SetByte(b, i, 8);
            }
        }

        /// <summary>
        /// Runs from End down to Start, the reverse of AddModulation, so overlapping windows are
        /// undone in the opposite order. Adding 256 before the modulo keeps the result
        /// non-negative.
        /// </summary>
        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = End; i >= Start; i -= Skip)
            {
                byte b = this.GetByte(i, 8);
                byte b2 = Convert.ToByte((256 + (int)b - (int)Modulation) % 256);
                this.SetByte(b2, i, 8);
            }
        }

        /// <summary>
        /// Exchanges the values of two bit positions.
        /// </summary>
        public void SwapBits(int bitA, int bitB)
        {
            bool flag = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = flag;
        }

        public ushort BitLength;

        public byte[] Bytes;
    }
}
