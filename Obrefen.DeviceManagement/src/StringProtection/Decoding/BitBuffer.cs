/*
 * Bit-addressable byte buffer used to turn a byte array back into an ASCII string. Bit i lives in
 * byte i/8 at position i%8, counted from the least significant bit. Every get and set helper moves
 * values one bit at a time through the indexer, using a small temporary BitBuffer to split or join
 * bytes. Decode reads a value from the trailing bytes, applies SubtractModulation and SwapBits to
 * the buffer, then drops the last four bytes.
 */
using System;

namespace StringProtection.Decoding
{
    class BitBuffer
    {
        public ushort BitLength;
        public byte[] Bytes;

        /// <summary>
        /// Needs at least four bytes, since the last four are excluded from the text. The 8 bits
        /// starting 16 bits before the end hold the modulation, which is subtracted from each 8-bit
        /// window from bit BitLength-25 down to bit 0. Sixteen swaps then pair bit k*step with bit
        /// BitLength-32+k. Example: 12 bytes give BitLength 96, modulation at bit 80 and step
        /// (96-32)/4/8 = 2. Bits 0,2,…,30 swap with bits 64–79, and 8 characters are returned.
        /// </summary>
        public static string Decode(byte[] ary)
        {
            BitBuffer buffer = new BitBuffer((ushort)(ary.Length * 8));
            Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length);
            byte modulation = buffer.GetByte(buffer.BitLength - 16, 8);
            buffer.SubtractModulation(modulation, 0, buffer.BitLength - 25, 6, 1);
            int step = ((buffer.BitLength - 32) / 4) / 8;
            // Arrays under 8 bytes give a step of 0, which would swap bit 0 every time; forcing 1
            // spreads the swaps over bits 0–15.
            if (step == 0) step = 1;
            int swapIndex = 0;
            for (int i = 0; i < 16; i++)
            {
                buffer.SwapBits(swapIndex, buffer.BitLength - 32 + i);
                swapIndex += step;
            }

            return System.Text.Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length - 4);
        }

        /// <summary>
        /// Rounds up so trailing bits still get a byte: 12 bits need 2 bytes.
        /// </summary>
        public BitBuffer(ushort length)
        {
            this.BitLength = length;
            int byteLength = this.BitLength / 8;
            if (length % 8 > 0) byteLength++;
            this.Bytes = new byte[byteLength];
        }

        /// <summary>
        /// Index 10 maps to byte 1, bit 2 (mask 4). An index past the byte array throws from the
        /// array access.
        /// </summary>
        public bool this[int index]
        {
            get
            {
                int indexByte = index / 8;
                int indexBit = index % 8;
                short myByte = Convert.ToInt16(this.Bytes[indexByte]);
                int myBit = 1 << indexBit;
                if ((myByte & myBit) > 0)
                    return true;
                return false;
            }
            set
            {
                int indexByte = index / 8;
                int indexBit = index % 8;
                if (value == true)
                {
                    int myBit1Reverse = 1 << indexBit;
                    int myByte1 = Convert.ToUInt16(this.Bytes[indexByte]);
                    byte myByte1Back = Convert.ToByte(myBit1Reverse | myByte1);
                    this.Bytes[indexByte] = myByte1Back;
                    return;
                }

                int myBit = ~(1 << indexBit);
                int myByte = Convert.ToUInt16(this.Bytes[indexByte]);
                byte myByteBack = Convert.ToByte(myBit & myByte);
                this.Bytes[indexByte] = myByteBack;
            }
        }

        /// <summary>
        /// Copies the lowest Length bits of a byte into this buffer from startIndex onwards;
        /// GetByte does the reverse and leaves the upper bits zero when Length is below 8. A
        /// startIndex that is not a multiple of 8 spans two stored bytes.
        /// </summary>
        public void SetByte(byte Byte, int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(8);
            copier.Bytes[0] = Byte;
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = copier[i];
        }

        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(8);
            for (int i = 0; i < Length; i++)
                copier[i] = this[i + startIndex];
            return copier.Bytes[0];
        }

        /// <summary>
        /// Low byte goes to Bytes[0] and high byte to Bytes[1], matching the indexer's bit order:
        /// 0x1234 puts 0x34 in bits 0–7.
        /// </summary>
        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(16);
            copier.Bytes[1] = Convert.ToByte(int16 >> 8);
            copier.Bytes[0] = Convert.ToByte(int16 % 256);
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = copier[i];
        }

        public ushort GetUInt16(int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(16);
            for (int i = 0; i < Length; i++)
                copier[i] = this[i + startIndex];
            return Convert.ToUInt16(copier.Bytes[0] + copier.Bytes[1] * 256);
        }

        /// <summary>
        /// BitConverter uses machine byte order, so this overload matches the Length overload only
        /// on little-endian platforms.
        /// </summary>
        public void SetInt32(int int32, int startIndex)
        {
            BitBuffer copier = new BitBuffer(32);
            copier.Bytes = BitConverter.GetBytes(int32);
            for (int i = 0; i < 32; i++)
                this[i + startIndex] = copier[i];
        }

        public void SetInt32(int int32, int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(32);
            copier.Bytes[3] = Convert.ToByte((int32 >> 24) % 256);
            copier.Bytes[2] = Convert.ToByte((int32 >> 16) % 256);
            copier.Bytes[1] = Convert.ToByte((int32 >> 8) % 256);
            copier.Bytes[0] = Convert.ToByte(int32 % 256);
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = copier[i];
        }

        public int GetInt32(int startIndex, int Length)
        {
            BitBuffer copier = new BitBuffer(32);
            for (int i = 0; i < Length; i++)
                copier[i] = this[i + startIndex];
            return Convert.ToInt32(copier.Bytes[0] + copier.Bytes[1] * 256 + copier.Bytes[2] * 65536 + copier.Bytes[3] * 65536 * 256);
        }

        public int GetInt32(int startIndex)
        {
            BitBuffer copier = new BitBuffer(32);
            for (int i = 0; i < 32; i++)
                copier[i] = this[i + startIndex];
            return Convert.ToInt32(BitConverter.ToInt32(copier.Bytes, 0));
        }

        /// <summary>
        /// Shifts bits Start+1..End down by one and moves the old bit at Start to End, giving a
        /// single one-step rotation of the inclusive range.
        /// </summary>
        public void RotateLeft(byte Rotations, int Start, int End)
        {
            bool holder = this[Start];
            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }

            this[End] = holder;
        }

        /// <summary>
        /// Mirror of RotateLeft: shifts bits up by one and moves the old bit at End to Start.
        /// </summary>
        public void RotateRight(byte Rotations, int Start, int End)
        {
            bool holder = this[End];

            for (int i = End; i > Start; i--)
                this[i] = this[i - 1];

            this[Start] = holder;
        }

        /// <summary>
        /// Adds Modulation modulo 256 to the 8-bit window at each position from Start up to End, in
        /// steps of Skip; the window at End reaches 7 bits past End.
        /// </summary>
        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i += Skip)
            {
                byte byteVal = Convert.ToByte((this.GetByte(i, 8) + Modulation) % 256);
                this.SetByte(byteVal, i, 8);
            }
        }

        /// <summary>
        /// Walks down from End in steps of Skip, subtracting Modulation modulo 256 from the 8-bit
        /// window at each position. Adding 256 first keeps the value non-negative: 3 − 10 gives
        /// 249. With Skip 1 the windows overlap, so the downward order undoes an upward
        /// AddModulation over the same range.
        /// </summary>
        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = End; i >= Start; i -= Skip)
            {
                byte byteVal = this.GetByte(i, 8);
                byte newByte2 = Convert.ToByte((256 + byteVal - Modulation) % 256);
                this.SetByte(newByte2, i, 8);
            }
        }

        /// <summary>
        /// Exchanges two single bits; swapping a bit with itself leaves it unchanged.
        /// </summary>
        public void SwapBits(int bitA, int bitB)
        {
            bool holder = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = holder;
        }
    }
}
