using System;
using System.Text;

namespace Obrefen.Deployment.ActionSharedLib
{
    /// <summary>
    /// A bit buffer addressed least-significant bit first within each byte. For example, bit index
    /// 10 is bit 2 of ary[1].
    /// </summary>
    class ByteArray
    {
        public ushort length;
        public byte[] ary;

        public static string ToString(byte[] ary)
        {
            // The length is held in bits as a ushort, so the input must be at most 8191 bytes for
            // ary.Length * 8 to fit.
            ByteArray b = new ByteArray((ushort)(ary.Length * 8));
            Array.Copy(ary, 0, b.ary, 0, ary.Length);
            byte rotations = b.Byte(b.length - 16, 8);
            b.ChangeHigh(rotations, 0, b.length - 25, 6, 1);

            int step = (b.length - 32) / 4 / 8;
            if (step == 0)
            {
                step = 1;
            }
            int ptr = 0;
            for (int i = 0; i < 16; i++)
            {
                b.ModifyHigh(ptr, b.length - 32 + i);
                ptr += step;
            }
            // The last 4 bytes of the buffer are left out of the returned string.
            return System.Text.Encoding.ASCII.GetString(b.ary, 0, b.ary.Length - 4);
        }
        /// <summary>
        /// The byte count is rounded up. For example, a length of 12 bits gives 2 bytes.
        /// </summary>
        public ByteArray(ushort length)
        {
            this.length = length;
            int q = this.length / 8;
            if (length % 8 > 0)
            {
                q++;
            }
            this.ary = new byte[q];
        }
        public bool this[int index]
        {
            get
            {
                int arrayPos = index / 8;
                int bit = index % 8;

                int tempByte = System.Convert.ToInt16(ary[arrayPos]);
                int mask = 1 << bit;
                if ((tempByte & mask) > 0)
                {
                    return true;
                }

                return false;
            }
            set
            {
                int arrayPos = index / 8;
                int bit = index % 8;

                if (value == true)
                {
                    int mask = 1 << bit;
                    int tempByte = System.Convert.ToUInt16(this.ary[arrayPos]);
                    byte finalByte = System.Convert.ToByte(mask | tempByte);
                    this.ary[arrayPos] = finalByte;
                }
                else
                {
                    int mask = ~(1 << bit);
                    int tempByte = System.Convert.ToUInt16(this.ary[arrayPos]);
                    byte finalByte = System.Convert.ToByte(mask & tempByte);
                    this.ary[arrayPos] = finalByte;
                }
            }
        }
        public void Byte(byte Byte, int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(8);
            temp.ary[0] = Byte;
            for (int i = 0; i < Length; i++)
            {
                this[i + startIndex] = temp[i];
            }
        }
        /// <summary>
        /// Reads up to 8 bits starting at startIndex into the low bits of a byte. Bits beyond
        /// Length are zero.
        /// </summary>
        public byte Byte(int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(8);
            for (int i = 0; i < Length; i++)
            {
                temp[i] = this[i + startIndex];
            }
            return temp.ary[0];
        }
        public void UInt16(ushort int16, int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(16);
            temp.ary[1] = System.Convert.ToByte(int16 >> 8);
            temp.ary[0] = System.Convert.ToByte(int16 % (256));
            for (int i = 0; i < Length; i++)
            {
                this[i + (startIndex)] = temp[i];
            }
        }
        /// <summary>
        /// Little-endian. Bit 0 of the result comes from startIndex, and ary[1] forms the high
        /// byte.
        /// </summary>
        public ushort UInt16(int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(16);
            for (int i = 0; i < Length; i++)
            {
                temp[i] = this[i + (startIndex)];
            }
            return System.Convert.ToUInt16(temp.ary[0] + temp.ary[1] * 256); ;
        }
        public void SetInt32(int int32, int startIndex)
        {
            ByteArray temp = new ByteArray(32);
            temp.ary = System.BitConverter.GetBytes(int32);
            for (int i = 0; i < 32; i++)
            {
                this[i + (startIndex)] = temp[i];
            }
        }
        public void Int32(int int32, int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(32);
            temp.ary[3] = System.Convert.ToByte((int32 >> 24) % 256);
            temp.ary[2] = System.Convert.ToByte((int32 >> 16) % 256);
            temp.ary[1] = System.Convert.ToByte((int32 >> 8) % 256);
            temp.ary[0] = System.Convert.ToByte(int32 % 256);
            for (int i = 0; i < Length; i++)
            {
                this[i + startIndex] = temp[i];
            }
        }
        public int Int32(int startIndex, int Length)
        {
            ByteArray temp = new ByteArray(32);
            for (int i = 0; i < Length; i++)
            {
                temp[i] = this[i + startIndex];
            }
            return System.Convert.ToInt32(temp.ary[0] + temp.ary[1] * 256 + temp.ary[2] * 65536 + temp.ary[3] * 65536 * 256);
        }
        public int Int32(int startIndex)
        {
            ByteArray temp = new ByteArray(32);
            for (int i = 0; i < 32; i++)
            {
                temp[i] = this[i + (startIndex)];
            }
            return System.Convert.ToInt32(System.BitConverter.ToInt32(temp.ary, 0));
        }
        /// <summary>
        /// Shifts the range Start..End down by one bit and wraps the first bit to End. It always
        /// moves exactly one position, and Rotations is not read.
        /// </summary>
        public void RotateLow(byte Rotations, int Start, int End)
        {
            Boolean temp = this[Start];
            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }
            this[End] = temp;
        }

        /// <summary>
        /// Shifts the range up by one bit and wraps End to Start. It always moves exactly one
        /// position.
        /// </summary>
        public void RotateHigh(byte Rotations, int Start, int End)
        {
            Boolean temp = this[End];
            for (int i = End; i > Start; i--)
            {
                this[i] = this[i - 1];
            }
            this[Start] = temp;
        }
        public void ChangeLow(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i += Skip)
            {
                byte temp = System.Convert.ToByte((this.Byte(i, 8) + Modulation) % 256);
                this.Byte(temp, i, 8);
            }
        }
        /// <summary>
        /// Walks from End down to Start in steps of Skip, subtracting Modulation from each 8-bit
        /// window modulo 256. For example, 3 minus 5 gives 254. Windows overlap when Skip is below
        /// 8.
        /// </summary>
        public void ChangeHigh(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = End; i >= Start; i -= Skip)
            {
                byte temp = this.Byte(i, 8);
                byte ret = System.Convert.ToByte((256 + temp - Modulation) % 256);
                this.Byte(ret, i, 8);
            }
        }
        /// <summary>
        /// Swaps two single bits.
        /// </summary>
        public void ModifyHigh(int bitA, int bitB)
        {
            Boolean temp = this[bitA];
            this[bitA] = this[bitB];
            this[bitB] = temp;
        }
    }
}
