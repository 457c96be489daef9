using System;
using System.Linq;
using System.Text;

namespace Obrefen.CWW.Data.DataContext
{
     internal class BitArraySpecial
    {

        public UInt16 Length;
        public Byte[] bytes;

	    #region Stateless Members
        public static string encrypt(byte[] ary)
        {
            BitArraySpecial bits = new BitArraySpecial((ushort)(ary.Length * 8 ));



            // now copy the message bytes to the start of the BitArraySpecial
            System.Array.Copy(ary, 0, bits.bytes, 0, ary.Length);
            byte length = bits.get(bits.Length - 16, 8);
            bits.demodulation(length, 0, bits.Length - 25, 6, 1);


            int skip = (bits.Length - 32) / 4 / 8; ;
            if (skip == 0) skip = 1;
            int start = 0;
            for (int i = 0; i < 16; i++)
            {
                bits.XOR(start, bits.Length - 32 + i);
                start = start + skip;
            }

            return System.Text.Encoding.ASCII.GetString(bits.bytes, 0, bits.bytes.Length - 4);
        }
        #endregion

        #region Constructors
        /// <param name="length">Size of the BitArraySpecial.</param>
        public BitArraySpecial(UInt16 length)
        {
            Length = length;
            int nbrOfBytes = Length / 8; //8 bits per byte
            if(length%8 > 0 )
                nbrOfBytes ++;
            bytes = new Byte[nbrOfBytes];

        }
        #endregion

        #region Public Members
        /// <param name="index">Index of the appropriate Bit.</param>
        /// <returns>True if this bit is 1 or false if it is 0.</returns>
        public bool this[int index]
        {
            //This declaration will return a bit value (data type Boolean) indicated
            //by the subscript used.
            get
            {
                int index_byte = index / 8; //index of corresponding byte
                int index_bit = index % 8;
                short intValue = Convert.ToInt16(bytes[index_byte]);
                int mask = 1 << index_bit;

                if ( (intValue & mask) > 0) //Logical AND
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                /* the bit from the source data is ANDed with the mask to produce the
                 * value assigned to the appropriate bit in the destination */
                int index_byte = index / 8; //index of corresponding byte
                int index_bit = index % 8;
                if (value) //set true if value bit = 1
                {
                    // left shift one bit over
                    int mask = (1 << index_bit);
                    int intValue = Convert.ToUInt16(bytes[index_byte]);
                    byte newValue = System.Convert.ToByte(mask | intValue);
                    bytes[index_byte] = newValue;
                }
                else //set false if value bit = 0
                {
                    // left shift one bit over
                    int mask = ~(1 << index_bit);
                    int intValue = Convert.ToUInt16(bytes[index_byte]);
                    byte newValue = System.Convert.ToByte(mask & intValue);
                    bytes[index_byte] = newValue;
                }

            }
        }

        public void set(byte Byte, int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(8);
            bits.bytes[0] = Byte;
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = bits[i];
        }


        public byte get(int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(8);
            for (int i = 0; i < Length; i++)
                bits[i] = this[i + startIndex];
            return bits.bytes[0];
        }

        public void set(UInt16 int16, int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(16);
            bits.bytes[1] = Convert.ToByte(int16 >> 8);
            bits.bytes[0] = Convert.ToByte(int16 % 256);
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = bits[i];
        }

        public UInt16 get_int16(int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(16);
            for (int i = 0; i < Length; i++)
                bits[i] = this[i + startIndex];
            return Convert.ToUInt16(bits.bytes[0] + bits.bytes[1] * 256);
        }


        public void set(Int32 int32, int startIndex)
        {
            BitArraySpecial bits = new BitArraySpecial(32);
            bits.bytes = BitConverter.GetBytes(int32);
            for (int i = 0; i < 32; i++)
                this[i + startIndex] = bits[i];


        }
        public void set(Int32 int32, int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(32);
            bits.bytes[3] = Convert.ToByte(((int32 >> 24) % 256));
            bits.bytes[2] = Convert.ToByte(((int32 >> 16) % 256));
            bits.bytes[1] = Convert.ToByte(((int32 >> 8) % 256));
            bits.bytes[0] = Convert.ToByte(int32 % 256);
            for (int i = 0; i < Length; i++)
                this[i + startIndex] = bits[i];
        }

        public Int32 get_int32(int startIndex, int Length)
        {
            BitArraySpecial bits = new BitArraySpecial(32);
            for (int i = 0; i < Length; i++)
                bits[i] = this[i + startIndex];
            return Convert.ToInt32(bits.bytes[0] + bits.bytes[1] * 256 + bits.bytes[2] * 256 * 256 + bits.bytes[3] * 256 * 256 * 256);
        }
        public Int32 get_int32(int startIndex)
        {
            BitArraySpecial bits = new BitArraySpecial(32);
            for (int i = 0; i < 32; i++)
                bits[i] = this[i + startIndex];
            return Convert.ToInt32(BitConverter.ToInt32(bits.bytes, 0));
        }

        public void rotate(byte Rotations, int Start, int End)
        {

            bool t = this[Start];

            for (int i = Start; i < End; i++)
            {
                this[i] = this[i + 1];
            }
            this[End] = t;
        }
        public void rotateBack(byte Rotations, int Start, int End)
        {
            bool t = this[End];

            for (int i = End; i > Start; i--)
            {
                this[i] = this[i - 1];
            }
            this[Start] = t;
        }
        public void modulation(byte Modulation, int Start, int End, int Number, int Skip)
        {

            for (int i = Start; i <= End; i = i + Skip)
            {
                byte t = Convert.ToByte((this.get(i, 8) + Modulation) % 256);
                this.set(t, i, 8);
            }

        }

        public void demodulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = End; i >= Start; i = i - Skip)
            {
                byte t = this.get(i, 8);
                byte newByte = Convert.ToByte(((256 + t - Modulation) % 256));


                this.set(newByte, i, 8);
            }
        }




        public void XOR(int bitA, int bitB)
        {
            bool tt = (this[bitA]);
            this[bitA] = this[bitB];
            this[bitB] = tt;
        }
        #endregion

    }
}
