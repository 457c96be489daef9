using System;
using System.Text;

namespace TextDecoding.BitTools
{
    /// <summary>
    /// Bit 0 is the least significant bit of Bytes[0], so bit index 8*k + b is bit b of byte k.
    /// </summary>
    class BitBuffer
    {
        /// <summary>
        /// Because this is a ushort, inputs over 8191 bytes overflow the bit count when Decode
        /// casts it.
        /// </summary>
        public ushort BitLength; // size in bits
        public byte[] Bytes;

        public static string Decode(byte[] ary)
        {
            // An input of at least 4 bytes is needed. The last 4 bytes hold parameters, and the
            // string length is Length minus 4.
            BitBuffer buffer = new BitBuffer((ushort)(ary.Length * 8));

            System.Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length);
            // This reads the second-to-last byte. For a 10-byte input, BitLength is 80 and this
            // reads bits 64 to 71.
            byte shiftby = buffer.GetByte(buffer.BitLength - 16, 8);

            // This goes from bit BitLength-25 down to 0 in 1-bit steps, so the 8-bit windows
            // overlap. Each step subtracts shiftby from the 8 bits starting at x, and the order
            // matters because later windows see earlier results.
            buffer.SubtractModulation((byte)shiftby, 0, buffer.BitLength - 25, 6, 1);

            string denctmp;

            int freqlen;

            // This spaces 16 swap positions across the payload. For 10 bytes, (80-32)/4/8 is 1, so
            // bits 0 to 15 are swapped. For 36 bytes it is 8, giving bits 0, 8, 16 and so on.
            freqlen = ((int)buffer.BitLength - 32) / 4 / 8;
            // Inputs shorter than 8 bytes give 0, which would swap the same bit position sixteen
            // times, so the minimum is 1.
            if (freqlen == 0)
                freqlen = 1;

            int freqBits = 0;

            for (int x = 0; x < 16; x++)
            {
                // This pairs payload bits with the first 16 bits of the trailing 4-byte block.
                buffer.SwapBits(freqBits, buffer.BitLength - 32 + x);

                freqBits = freqBits + freqlen;
            }
            denctmp = System.Text.Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length-4);

            return denctmp;
        }


        /// <summary>
        /// The length rounds up to whole bytes. For example, 12 bits gives 2 bytes.
        /// </summary>
        public BitBuffer(ushort length)
        {
            this.BitLength = length;
            int size = this.BitLength / 8;
            if (length % 8 > 0)
                size++;
            this.Bytes = new byte[size];
        }

        public bool this[int index]
        {
            get
            {
                int byteIndex = index / 8;
                int bitIndex = index % 8;
                int byteValue = Convert.ToInt16(this.Bytes[byteIndex]);

                // mask
                int mask = 1 << bitIndex;

                int result = byteValue & mask;

                if (result > 0)
                    return true;
                else
                    return false;
            }

            set
            {
                int byteIndex = index / 8;
                int bitIndex = index % 8;

                if (value)
                {
                    // this we OR
                    int mask = 1 << bitIndex;

                    // value to change
                    int byteValue = Convert.ToUInt16(this.Bytes[byteIndex]);

                    int result = mask | byteValue;

                    byte result_byte = Convert.ToByte(result);

                    this.Bytes[byteIndex] = result_byte;

                }
                else
                {
                    // this we AND
                    int mask = ~(1 << bitIndex);

                    // value to change
                    int byteValue = Convert.ToUInt16(this.Bytes[byteIndex]);

                    int result = mask & byteValue;

                    byte result_byte = Convert.ToByte(result);

                    this.Bytes[byteIndex] = result_byte;
                }

            }
        }


        /// <summary>
        /// Writes the low Length bits of Byte starting at startIndex. Length must be 8 or less and
        /// the range must fit in Bytes.
        /// </summary>
        public void SetByte(byte Byte,  int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (8);
            tmp.Bytes[0] = Byte;
            for (int x = 0; x < Length; x++)
                this[x + startIndex] = tmp[x];
        }

        /// <summary>
        /// Bits past Length stay 0 in the result.
        /// </summary>
        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (8);
            for (int x = 0; x < Length; x++)
                tmp[x] = this[x + startIndex];
            return tmp.Bytes[0];

        }

        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (16);
            tmp.Bytes[1] = Convert.ToByte(int16 >> 8);
            tmp.Bytes[0] = Convert.ToByte(int16 % 256);
            for (int x = 0; x < Length; x++)
                this[x + startIndex] = tmp[x];

        }

        public ushort GetUInt16(int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (16);
            for (int x = 0; x < Length; x++)
                tmp[x] = this[x + startIndex];

            // The value is little-endian: Bytes[0] is the low byte.
            return Convert.ToUInt16(tmp.Bytes[0] + tmp.Bytes[1] * 256);
        }


        public void SetInt32(int int32, int startIndex) // use for len==32
        {
            BitBuffer  tmp = new BitBuffer (32);
            tmp.Bytes = BitConverter.GetBytes(int32);

            for (int x = 0; x < 32; x++)
                this[x + startIndex] = tmp[x];

        }

        public void SetInt32Bits(int int32, int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (32);

            // These use arithmetic shift with %, so a negative int32 gives a negative remainder
            // and Convert.ToByte throws.
            tmp.Bytes[3] = Convert.ToByte((int32 >> 24) % 256);
            tmp.Bytes[2] = Convert.ToByte((int32 >> 16) % 256);
            tmp.Bytes[1] = Convert.ToByte((int32 >> 8) % 256);
            tmp.Bytes[0] = Convert.ToByte(int32 % 256);

            for (int x = 0; x < Length; x++)
                this[x + startIndex] = tmp[x];

        }

        public int GetInt32Bits(int startIndex, int Length)
        {
            BitBuffer  tmp = new BitBuffer (32);
            for (int x = 0; x < Length; x++)
                tmp[x] = this[x + startIndex];
            // For Length 32 with the top byte 128 or more, the sum is over int.MaxValue, so it
            // wraps or Convert throws.
            return Convert.ToInt32(tmp.Bytes[0] + tmp.Bytes[1] * 256 + tmp.Bytes[2] * 65536 + tmp.Bytes[3] * 65536 * 256);


        }

        public int GetInt32(int startIndex) // use for len==32
        {
            BitBuffer  tmp = new BitBuffer (32);

            for (int x = 0; x < 32; x++)
                tmp[x] = this[x + startIndex];


            return Convert.ToInt32(BitConverter.ToInt32(tmp.Bytes, 0));

        }

        /// <summary>
        /// This rotates the inclusive range Start to End by exactly one bit. Rotations is ignored.
        /// </summary>
        public void RotateLeft(byte Rotations, int Start, int End)
        {
            bool first = this[Start];
            for (int x = Start; x < End; x++)
            {
                this[x] = this[x + 1];
            }
            this[End] = first;
        }

        public void RotateRight(byte Rotations, int Start, int End)
        {
            bool last = this[End];
            for (int x = End; x > Start; x--)
            {
                this[x] = this[x - 1];
            }
            this[Start] = last;
        }

        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int x = Start; x <= End; x += Skip)
            {
                // get these 8 bits
                byte currentVal = this.GetByte(x, 8);

                byte newVal = Convert.ToByte((currentVal + Modulation) % 256);

                // replace it back
                this.SetByte(newVal, x, 8);
            }
        }

        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            // Each step reads and writes 8 bits at x, so End plus 7 must be within BitLength.
            for (int x = End; x >= Start; x -= Skip)
            {
                // get these 8 bits
                byte currentVal = this.GetByte(x, 8);

                // Adding 256 keeps the value non-negative before the modulo. For example, 3 minus
                // 10 gives 249.
                byte newVal = Convert.ToByte(((256) + currentVal - Modulation) % 256);

                // replace it back
                this.SetByte(newVal, x, 8);
            }
        }

        public void SwapBits(int bitA, int bitB)
        {
            bool swap = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = swap;
        }
    }
}
