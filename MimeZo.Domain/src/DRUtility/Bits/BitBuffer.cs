using System;
using System.Text;

namespace DRUtility.Bits
{
    /// <summary>
    /// Bit-addressable buffer. Bit index i lives in byte i / 8 at bit position i % 8, counting from
    /// the least significant bit, so bit 0 is the low bit of Bytes[0] and bit 9 is bit 1 of
    /// Bytes[1].
    /// </summary>
    class BitBuffer
    {
        public ushort BitLength;
        public byte[] Bytes;

        /// <summary>
        /// Reverses an encoding in place and returns the bytes as ASCII. The last 4 bytes are
        /// dropped from the text, so an input of 4 bytes or fewer gives an empty string. The input
        /// should be at least 2 bytes long, because the modulation byte is read from the
        /// second-to-last byte.
        /// </summary>
        public static string Decode(byte[] ary)
        {
            // The bit length is held as a ushort, so the byte count times 8 has to fit in 16 bits
            // for the buffer to match the input.
            BitBuffer buffer = new BitBuffer((ushort)(ary.Length * 8));
            Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length);
            // The modulation byte starts 16 bits from the end, which is the whole second-to-last
            // byte.
            byte modulation = buffer.GetByte((buffer.BitLength - 16), 8);

            // Subtracts the modulation from the 8-bit window starting at every bit offset, not
            // every byte, moving from the last offset down to 0. The windows overlap, so this
            // order has to stay the same. For an 8-byte input (64 bits), the offsets run from 39
            // down to 0.
            buffer.SubtractModulation(modulation, 0, buffer.BitLength - 25, 6, 1);
            // Spacing between the low-end bits that get swapped. For 64 bits it is (64 - 32) / 4 /
            // 8 = 1; for 160 bits it is 128 / 32 = 4.
            int step = (buffer.BitLength - 32) / 4 / 8;

            // Inputs of up to 11 bytes give a step of 0, which would swap bit 0 sixteen times, so
            // the step is forced to at least 1.
            if (step == 0)
            {
                step = 1;
            }
            int position = 0;
            // Swaps 16 bits spread through the front of the buffer with the 16 consecutive bits
            // that begin 32 bits before the end.
            for (int i = 0; i < 16; i++)
            {
                buffer.SwapBits(position, (buffer.BitLength - 32 + i));
                position = (position + step);
            }
            // Only the leading bytes are text. The final 4 bytes hold the swap area and the
            // modulation byte.
            return System.Text.Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length - 4);
        }

        public BitBuffer(ushort length)
        {
            BitLength = length;
            int byteCount = BitLength / 8;
            // Rounds up to whole bytes; for example, 12 bits need 2 bytes.
            if ((length % 8) > 0)
            {
                byteCount++;
            }
            Bytes = new byte[byteCount];
        }

        public bool this[int index]
        {
            get
            {
                int byteIndex = (index / 8);
                int bitIndex = (index % 8);
                short current;
                int mask;
                bool isSet;
                current = System.Convert.ToInt16(Bytes[byteIndex]);
                mask = (1 << bitIndex);
                if ((current & mask) > 0)
                {
                    isSet = true;
                }
                else
                {
                    isSet = false;
                }

                return isSet;
            }
            set
            {
                int byteIndex = (index / 8);

                int bitIndex = (index % 8);
                int current;
                byte updated;
                if ((value == true))
                {
                    int mask = (1 << bitIndex);

                    current = System.Convert.ToUInt16(Bytes[byteIndex]);


                    updated = System.Convert.ToByte((mask | current));


                    Bytes[byteIndex] = updated;
                }
                else
                {
                    int clearMask = ~((1 << bitIndex));

                    int existing = System.Convert.ToUInt16(Bytes[byteIndex]);


                    byte cleared = System.Convert.ToByte((clearMask & existing));
                    Bytes[byteIndex] = cleared;
                }
            }
        }
        /// <summary>
        /// Copies the lowest Length bits of Byte into this buffer, starting at startIndex, low bit
        /// first. Length should be 8 or less.
        /// </summary>
        public void SetByte(byte Byte, int startIndex, int Length)
        {
            BitBuffer source = new BitBuffer(8);
            source.Bytes[0] = Byte;
            for (int i = 0; i < Length; i++)
            {
                this[(i + startIndex)] = source[i];
            }
        }
        /// <summary>
        /// Reads Length bits starting at startIndex into the low bits of a byte. With Length below
        /// 8, the higher bits come back as zero.
        /// </summary>
        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer target = new BitBuffer(8);
            for (int i = 0; i < Length; i++)
            {
                target[i] = this[(i + startIndex)];
            }
            return target.Bytes[0];
        }

        /// <summary>
        /// Same low-bit-first layout as the byte version, with the low byte of the value in
        /// Bytes[0].
        /// </summary>
        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            BitBuffer source = new BitBuffer(16);
            source.Bytes[1] = System.Convert.ToByte((int16 >> 8));
            source.Bytes[0] = System.Convert.ToByte((int16 % 256));
            for (int i = 0; i < Length; i++)
            {
                this[(i + startIndex)] = source[i];
            }
        }
        public ushort GetUInt16(int startIndex, int Length)
        {
            BitBuffer target = new BitBuffer(16);
            for (int i = 0; i < Length; i++)
            {
                target[i] = this[(i + startIndex)];
            }
            return System.Convert.ToUInt16((target.Bytes[0] + (target.Bytes[1] * 256)));
        }

        public void SetInt32(int int32, int startIndex)
        {
            BitBuffer source = new BitBuffer(32);
            // BitConverter follows machine byte order. On little-endian hardware this matches the
            // explicit layout in SetInt32Bits.
            source.Bytes = System.BitConverter.GetBytes(int32);
            for (int i = 0; i < 32; i++)
            {
                this[(i + startIndex)] = source[i];
            }
        }

        public void SetInt32Bits(int int32, int startIndex, int Length)
        {
            BitBuffer source = new BitBuffer(32);
            source.Bytes[3] = System.Convert.ToByte(((int32 >> 24) % 256));
            source.Bytes[2] = System.Convert.ToByte(((int32 >> 16) % 256));
            source.Bytes[1] = System.Convert.ToByte(((int32 >> 8) % 256));
            source.Bytes[0] = System.Convert.ToByte((int32 % 256));
            for (int i = 0; i < Length; i++)
            {
                this[(i + startIndex)] = source[i];
            }
        }

        public int GetInt32Bits(int startIndex, int Length)
        {
            BitBuffer target = new BitBuffer(32);
            for (int i = 0; i < Length; i++)
            {
                target[i] = this[(i + startIndex)];
            }
            // Reassembles the value little-endian. Convert.ToInt32 throws OverflowException when
            // bit 31 is set, because the sum exceeds int.MaxValue.
            return System.Convert.ToInt32((target.Bytes[0] + (target.Bytes[1] * 256) + (target.Bytes[2] * 65536) + (target.Bytes[3] * 65536 * 256)));
        }

        public int GetInt32(int startIndex)
        {
            BitBuffer target = new BitBuffer(32);
            for (int i = 0; i < 32; i++)
            {
                target[i] = this[(i + startIndex)];
            }
            return System.Convert.ToInt32(System.BitConverter.ToInt32(target.Bytes, 0));
        }

        public void RotateLeft(byte Rotations, int Start, int End)
        {
            bool first = this[Start];
            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }
            this[End] = first;
        }

        public void RotateRight(byte Rotations, int Start, int End)
        {
            bool last = this[End];
            for (int i = End; i > Start; i--)
            {
                this[i] = this[i - 1];
            }
            this[Start] = last;
        }

        /// <summary>
        /// Adds Modulation modulo 256 to each 8-bit window, going forward from Start to End in
        /// steps of Skip. SubtractModulation walks the same windows in reverse, so the two only
        /// undo each other when both use the same Start, End and Skip.
        /// </summary>
        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i += Skip)
            {
                byte shifted;
                shifted = System.Convert.ToByte(((this.GetByte(i, 8) + Modulation) % 256));
                this.SetByte(shifted, i, 8);
            }
        }
        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = End; i >= Start; i -= Skip)
            {
                byte current = this.GetByte(i, 8);
                // Adding 256 keeps the difference non-negative before the modulo; for example, 3 -
                // 10 gives 249.
                byte shifted = System.Convert.ToByte(((256 + current - Modulation) % 256));
                this.SetByte(shifted, i, 8);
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
