using System;
using System.Text;

namespace Config_Utility.Obfuscation
{
    /// <summary>
    /// Bit level view of a byte buffer, used to decode embedded strings.
    /// </summary>
    internal class BitString
    {
        public ushort BitLength;
        public byte[] Bytes;

        /// <summary>
        /// Decode works in place on a copy of the buffer. It demodulates, swaps bits, then drops
        /// the trailing 4 bytes, and the order of these steps is fixed. The input must be at least
        /// 4 bytes long, or the range passed to GetString goes negative.
        /// </summary>
        public static string Decode(byte[] data)
        {
            BitString bits = new BitString((ushort)(data.Length * 8));
            Array.Copy(data, 0, bits.Bytes, 0, data.Length);

            // The modulation byte is read from the bits starting 16 from the end, which lie inside
            // the trailing 4 bytes that are dropped from the result.
            byte modulation = bits.GetByte(bits.BitLength - 16, 8);
            // Walks backwards one bit at a time, so the 8-bit windows overlap. Reversing the
            // direction or the skip changes the result.
            bits.Demodulate(modulation, 0, bits.BitLength - 25, 6, 1);

            // This is the spacing of the 16 swap positions in the payload. For a 21-byte buffer,
            // (168 - 32) / 4 / 8 = 4, so bits 0, 4, ..., 60 are swapped with bits 136..151. It is
            // clamped to 1 so that short inputs still move forward.
            int step = (bits.BitLength - 32) / 4 / 8;
            if (step == 0)
            {
                step = 1;
            }

            int position = 0;
            for (int i = 0; i < 16; i++)
            {
                bits.SwapBits(position, bits.BitLength - 32 + i);
                position += step;
            }

            return Encoding.ASCII.GetString(bits.Bytes, 0, bits.Bytes.Length - 4);
        }

        /// <summary>
        /// Rounds up to whole bytes. For example, 12 bits gives 2 bytes.
        /// </summary>
        public BitString(ushort length)
        {
            BitLength = length;
            int byteCount = BitLength / 8;
            if (length % 8 > 0)
            {
                byteCount++;
            }
            Bytes = new byte[byteCount];
        }

        /// <summary>
        /// Bit 0 is the least significant bit of byte 0, so bit numbering is little-endian within
        /// each byte and across bytes.
        /// </summary>
        public bool this[int index]
        {
            get
            {
                // Only the low bit of the masked value matters, so a set bit compares greater than
                // 0 even for the top bit, which has value 128.
                int mask = 1 << (index % 8);
                return (Bytes[index / 8] & mask) > 0;
            }
            set
            {
                int byteIndex = index / 8;
                int mask = 1 << (index % 8);
                if (value)
                {
                    Bytes[byteIndex] = Convert.ToByte(Bytes[byteIndex] | mask);
                }
                else
                {
                    Bytes[byteIndex] = Convert.ToByte(Bytes[byteIndex] & ~mask);
                }
            }
        }

        /// <summary>
        /// Writes the low `length` bits of value starting at startIndex. Bits outside that range
        /// are left untouched.
        /// </summary>
        public void SetByte(byte value, int startIndex, int length)
        {
            BitString source = new BitString(8);
            source.Bytes[0] = value;
            for (int i = 0; i < length; i++)
            {
                this[i + startIndex] = source[i];
            }
        }

        /// <summary>
        /// Reads `length` bits (at most 8) starting at startIndex into the low bits of the result.
        /// Higher bits of the result are 0.
        /// </summary>
        public byte GetByte(int startIndex, int length)
        {
            BitString target = new BitString(8);
            for (int i = 0; i < length; i++)
            {
                target[i] = this[i + startIndex];
            }
            return target.Bytes[0];
        }

        public void SetUInt16(ushort value, int startIndex, int length)
        {
            BitString source = new BitString(16);
            source.Bytes[1] = Convert.ToByte(value >> 8);
            source.Bytes[0] = Convert.ToByte(value % 256);
            for (int i = 0; i < length; i++)
            {
                this[i + startIndex] = source[i];
            }
        }

        public ushort GetUInt16(int startIndex, int length)
        {
            BitString target = new BitString(16);
            for (int i = 0; i < length; i++)
            {
                target[i] = this[i + startIndex];
            }
            // Rebuilds the value little-endian, byte 0 first.
            return Convert.ToUInt16(target.Bytes[0] + target.Bytes[1] * 256);
        }

        public void SetInt32(int value, int startIndex)
        {
            BitString source = new BitString(32);
            source.Bytes = BitConverter.GetBytes(value);
            for (int i = 0; i < 32; i++)
            {
                this[i + startIndex] = source[i];
            }
        }

        public void SetInt32(int value, int startIndex, int length)
        {
            BitString source = new BitString(32);
            source.Bytes[3] = Convert.ToByte((value >> 24) % 256);
            source.Bytes[2] = Convert.ToByte((value >> 16) % 256);
            source.Bytes[1] = Convert.ToByte((value >> 8) % 256);
            source.Bytes[0] = Convert.ToByte(value % 256);
            for (int i = 0; i < length; i++)
            {
                this[i + startIndex] = source[i];
            }
        }

        public int GetInt32(int startIndex, int length)
        {
            BitString target = new BitString(32);
            for (int i = 0; i < length; i++)
            {
                target[i] = this[i + startIndex];
            }
            // Rebuilds the value little-endian. A value with bit 31 set makes Convert.ToInt32
            // throw OverflowException, because the sum is computed in long and exceeds
            // int.MaxValue.
            return Convert.ToInt32(target.Bytes[0] + target.Bytes[1] * 256 + target.Bytes[2] * 65536 + target.Bytes[3] * 65536 * 256);
        }

        public int GetInt32(int startIndex)
        {
            BitString target = new BitString(32);
            for (int i = 0; i < 32; i++)
            {
                target[i] = this[i + startIndex];
            }
            return BitConverter.ToInt32(target.Bytes, 0);
        }

        public void RotateLeft(byte rotations, int start, int end)
        {
            bool first = this[start];
            for (int i = start; i < end; i++)
            {
                this[i] = this[i + 1];
            }
            this[end] = first;
        }

        public void RotateRight(byte rotations, int start, int end)
        {
            bool last = this[end];
            for (int i = end; i > start; i--)
            {
                this[i] = this[i - 1];
            }
            this[start] = last;
        }

        public void Modulate(byte modulation, int start, int end, int number, int skip)
        {
            for (int i = start; i <= end; i += skip)
            {
                // Adds modulo 256, so 250 + 10 gives 4.
                byte value = Convert.ToByte((GetByte(i, 8) + modulation) % 256);
                SetByte(value, i, 8);
            }
        }

        public void Demodulate(byte modulation, int start, int end, int number, int skip)
        {
            for (int i = end; i >= start; i -= skip)
            {
                byte current = GetByte(i, 8);
                // Adds 256 first so that the subtraction never goes negative. For example, 4 - 10
                // gives (256 + 4 - 10) % 256 = 250.
                byte value = Convert.ToByte((256 + current - modulation) % 256);
                SetByte(value, i, 8);
            }
        }

        public void SwapBits(int bitA, int bitB)
        {
            bool temp = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = temp;
        }
    }
}
