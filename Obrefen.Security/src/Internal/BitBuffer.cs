/*
 * Holds a byte array addressed bit by bit, with helpers that copy bit ranges to and from bytes and
 * integers, rotate or swap bits, and add or subtract a value over sliding 8-bit windows. Decode
 * combines these to turn a byte array into an ASCII string. It reads a byte from near the end,
 * subtracts it across the bits before that byte, swaps sixteen spaced bits at the front with
 * sixteen bits near the end, and drops the last four bytes. Bit indexes count from the lowest bit
 * of Bytes[0], so bit 10 is mask 4 of Bytes[1].
 */
using System;
using System.Text;

namespace Obrefen.Security.Internal
{
    internal class BitBuffer
    {
        public ushort BitLength;
        public byte[] Bytes;

        public static string Decode(byte[] ary)
        {
            if (ary == null)
            {
                throw new System.ArgumentNullException("ary");
            }
            
            // The cast keeps only 16 bits, so BitLength matches the array's bit count only for
            // arrays of up to 8191 bytes.
            BitBuffer buffer = new BitBuffer((ushort)(ary.Length * 8));
            System.Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length);

            // Bits BitLength-16 to BitLength-9 form the second-to-last byte. Arrays under four
            // bytes produce negative indexes or counts below and throw.
            byte modulation = buffer.GetByte(buffer.BitLength - 16, 8);

            // Skip is 1, so the value is subtracted from the 8-bit window at every bit offset from
            // BitLength-25 down to 0; the windows overlap, and each step sees the result of the
            // step before.
            buffer.SubtractModulation(modulation, 0, buffer.BitLength - 25, 6, 1);

            // For 19 bytes, BitLength is 152, so number is 120 / 4 / 8 = 3, and the loop swaps
            // bits 0, 3, …, 45 with bits 120 to 135. A result of 0 is raised to 1 so that the
            // positions still advance.
            int number = (buffer.BitLength - 32) / 4 / 8;
            if (number == 0)
            {
                number = 1;
            }
            
            int position = 0;
            for (int i = 0; i < 16; i++)
            {
                buffer.SwapBits(position, buffer.BitLength - 32 + i);
                position = position + number;
            }

            // The last four bytes are dropped, so 19 bytes give a 15-character string.
            return System.Text.Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length - 4);
        }

        public BitBuffer(ushort length)
        {
            this.BitLength = length;
            int bytelength = this.BitLength / 8;
            
            // Rounds up, so 12 bits need 2 bytes.
            if (length % 8 > 0)
            {
                bytelength++;
            }
            
            this.Bytes = new byte[bytelength];
        }

        public bool this[int index]
        {
            get
            {
                int i = index / 8;
                int num2 = index % 8;
                
                // The indexer does no check against BitLength; only an index past Bytes throws.
                int current = System.Convert.ToInt16(this.Bytes[i]);
                int num4 = ((int)1) << (num2 & 0x1f);
                
                if ((current & num4) > 0)
                {
                    return true;
                }
                return false; 
            }
            set
            {
                int i = index / 8;
                int num2 = index % 8;
                
                if (value)
                {
                    int num3 = ((int)1) << (num2 & 0x1f);
                    int current = (int)System.Convert.ToUInt16(this.Bytes[i]);
                    byte updated = System.Convert.ToByte((int)(num3 | current));
                    this.Bytes[i] = updated;
                }
                else
                {
                    int num5 = (int)~(((int)1) << (num2 & 0x1f));
                    int num6 = System.Convert.ToUInt16(this.Bytes[i]);
                    byte num7 = System.Convert.ToByte((int)(num5 & num6));
                    this.Bytes[i] = num7;
                }

            }
        }

        /// <summary>
        /// Writes the low Length bits of Byte, lowest bit first, from startIndex onward, and leaves
        /// the other bits unchanged.
        /// </summary>
        public void SetByte(byte Byte, int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(8);
            bit.Bytes[0] = Byte;
            
            for (int i = 0; i < Length; i++)
            {
                this[i + ((int)startIndex)] = bit[i];
            }

        }

        /// <summary>
        /// Reads Length bits into the low bits of a zeroed byte: GetByte(3, 4) returns bits 3 to 6
        /// as a value from 0 to 15.
        /// </summary>
        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(8);
            
            for (int i = 0; i < Length; i++)
            {
                bit[i] = this[i + ((int)startIndex)];
            }
            return bit.Bytes[0];
        }

        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(16);
            bit.Bytes[1] = System.Convert.ToByte((int)(int16 >> 8));
            bit.Bytes[0] = System.Convert.ToByte(int16 % 0x100);

            for (int i = 0; i < Length; i++)
            {
                this[i + ((int)startIndex)] = bit[i];
            }

        }

        public ushort GetUInt16(int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(16);
            
            for (int i = 0; i < Length; i++)
            {
                bit[i] = this[i + ((int)startIndex)];
            }

            return System.Convert.ToUInt16((int)(((int)bit.Bytes[0]) + (((int)bit.Bytes[1]) * 0x100)));
        }

        public void SetInt32(int int32, int startIndex)
        {
            BitBuffer bit = new BitBuffer(0x20);
            bit.Bytes = System.BitConverter.GetBytes(int32);
            
            for (int i = 0; i < 0x20; i++)
            {
                this[i + ((int)startIndex)] = bit[i];
            }
        }

        public void SetInt32Bits(int int32, int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(0x20);
            // Splits the value little-endian. For any negative int32 these remainders are
            // negative, and Convert.ToByte throws OverflowException.
            bit.Bytes[3] = System.Convert.ToByte((int)((int32 >> 0x18) % 0x100));
            bit.Bytes[2] = System.Convert.ToByte((int) ((int32 >> 0x10) % 0x100));
            bit.Bytes[1] = System.Convert.ToByte((int)((int32 >> 8) % 0x100));
            bit.Bytes[0] = System.Convert.ToByte(int32 % 0x100);
            
            for (int i = 0; i < Length; i++)
            {
                this[i + ((int)startIndex)] = bit[i];
            }
        }

        public int GetInt32Bits(int startIndex, int Length)
        {
            BitBuffer bit = new BitBuffer(0x20);
            
            for (int i = 0; i < Length; i++)
            {
                bit[i] = this[i + ((int)startIndex)];
            }
            
            return System.Convert.ToInt32((int)(((((int)bit.Bytes[0]) + (bit.Bytes[1] * 0x100)) + (bit.Bytes[2] * 0x10000)) + ((bit.Bytes[3] * 0x10000) * 0x100)));
        }

        public int GetInt32(int startIndex)
        {
            BitBuffer bit = new BitBuffer(0x20);
            
            for (int i = 0; i < 0x20; i++)
            {
                bit[i] = this[i + ((int)startIndex)];
            }
            
            return System.Convert.ToInt32(System.BitConverter.ToInt32(bit.Bytes, 0));
        }

        /// <summary>
        /// Moves bits Start+1 to End down one place and puts the old Start bit at End, a
        /// single-step rotation: bits 1,0,0 over 0..2 become 0,0,1.
        /// </summary>
        public void RotateLeft(byte Rotations, int Start, int End)
        {
            bool Bit = this[Start];
            
            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }
            
            this[End] = Bit;
        }

        /// <summary>
        /// The mirror of RotateLeft: the End bit moves to Start and the other bits shift up one
        /// place.
        /// </summary>
        public void RotateRight(byte Rotations, int Start, int End)
        {
            bool Bit = this[End];
            
            for (int i = End; i > Start; i--)
            {
                this[i] = this[i - 1];
            }
            
            this[Start] = Bit;
        }

        /// <summary>
        /// Adds Modulation modulo 256 to the 8-bit window at every Skip-th bit from Start to End;
        /// the windows overlap when Skip is under 8.
        /// </summary>
        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i += Skip)
            {
                byte Val = System.Convert.ToByte((int)((this.GetByte(i, 8) + Modulation) % 0x100));
                this.SetByte(Val, i, 8);
            }
        }

        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            
            // Walking down from End undoes AddModulation over the same range and step when
            // End-Start is a multiple of Skip, because overlapping windows must be reversed in the
            // opposite order. Adding 0x100 keeps the value non-negative: 0x05 minus 0x10 gives
            // 0xF5.
            for (int i = End; i >= Start; i -= Skip)
            {
                byte current = this.GetByte(i, 8);
                byte updated = System.Convert.ToByte((int)((((0x100 + current) - Modulation) % 0x100)));
                this.SetByte(updated, i, 8);
            }
        }

        public void SwapBits(int bitA, int bitB)
        {
            bool num = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = num;
        }
    }
}
