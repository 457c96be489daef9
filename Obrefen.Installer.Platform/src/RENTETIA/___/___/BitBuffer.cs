using System;
using System.Text;
namespace RENTETIA.㣜㣛㧄.㣜㧄㣛
{
    class BitBuffer
    {
        public ushort BitLength; public byte[] Bytes;
        public static string Decode(byte[] ary)
        {
            // The last 32 bits hold the key: the byte 16 bits from the end is the subtraction key,
            // and the final 16 bits are swapped back out to evenly spaced positions. Step example:
            // a 12-byte input is 96 bits, (96-32)/4/8 = 2, so bits 0,2,...,30 are swapped. The
            // last 4 bytes are dropped from the returned text.
            BitBuffer buffer = new BitBuffer((ushort)(ary.Length * 8)); Array.Copy(ary, 0, buffer.Bytes, 0, ary.Length); byte key = buffer.GetByte(buffer.BitLength - 16, 8); buffer.SubtractModulation(key, 0, buffer.BitLength - 25, 6, 1); int step = (buffer.BitLength - 32) / 4 / 8; if (step == 0) step = 1; int position = 0; for (int i = 0; i < 16; i++) { buffer.SwapBits(position, buffer.BitLength - 32 + i); position += step; } return Encoding.ASCII.GetString(buffer.Bytes, 0, buffer.Bytes.Length - 4);
        }
        public BitBuffer(ushort length)
        {
            // Rounds up to whole bytes, so 9 bits need 2 bytes.
            BitLength = length; int byteCount = BitLength / 8; if (length % 8 > 0) byteCount++; Bytes = new byte[byteCount];
        }
        public Boolean this[int index]
        {
            get
            {
                // Bits are numbered least significant first inside each byte, with byte 0 first.
                int byteIndex = (int)index / 8;
                int bitIndex = index % 8;
                Int16 current = Convert.ToInt16(Bytes[byteIndex]);
                int mask = 1 << bitIndex;
                if ((current & mask) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                int byteIndex = (int)index / 8;
                int bitIndex = index % 8;
                if (value)
                {
                    int mask = 1 << bitIndex;
                    int current = (int)(Convert.ToUInt16(Bytes[byteIndex]));
                    byte result = Convert.ToByte(mask | current);
                    Bytes[byteIndex] = result;
                }
                else
                {
                    int mask = ~(1 << bitIndex);
                    int current = (int)(Convert.ToUInt16(Bytes[byteIndex]));
                    byte result = Convert.ToByte(mask & current);
                    Bytes[byteIndex] = result;
                }
            }
        }
        public void SetByte(byte Byte, int startIndex, int Length)
        {
            // Only the low Length bits of Byte are written; the rest of this buffer is left as it
            // is.
            BitBuffer source = new BitBuffer(8); source.Bytes[0] = Byte; for (int i = 0; i < Length; i++) this[i + startIndex] = source[i];
        }
        public byte GetByte(int startIndex, int Length)
        {
            BitBuffer target = new BitBuffer(8); for (int i = 0; i < Length; i++) target[i] = this[i + startIndex]; return target.Bytes[0];
        }
        public void SetUInt16(ushort int16, int startIndex, int Length)
        {
            // Source is laid out little-endian so that bit i matches bit i of the value.
            BitBuffer source = new BitBuffer(16); source.Bytes[1] = Convert.ToByte(int16 >> 8); source.Bytes[0] = Convert.ToByte(int16 % 256); for (int i = 0; i < Length; i++) this[i + startIndex] = source[i];
        }
        public UInt16 GetUInt16(int startIndex, int Length)
        {
            BitBuffer target = new BitBuffer(16); for (int i = 0; i < Length; i++) target[i] = this[i + startIndex]; return Convert.ToUInt16(target.Bytes[0] + target.Bytes[1] * 256);
        }
        public void SetInt32(int int32, int startIndex)
        {
            BitBuffer source = new BitBuffer(32); source.Bytes = BitConverter.GetBytes(int32); for (int i = 0; i < 32; i++) this[i + startIndex] = source[i];
        }
        public void SetInt32(int int32, int startIndex, int Length)
        {
            BitBuffer source = new BitBuffer(32); source.Bytes[3] = Convert.ToByte((int32 >> 24) % 256); source.Bytes[2] = Convert.ToByte((int32 >> 16) % 256); source.Bytes[1] = Convert.ToByte((int32 >> 8) % 256); source.Bytes[0] = Convert.ToByte(int32 % 256); for (int i = 0; i < Length; i++) this[i + startIndex] = source[i];
        }
        public int GetInt32(int startIndex, int Length)
        {
            // Reassembled little-endian; with 32 bits and the top bit set, the sum exceeds int
            // range and Convert.ToInt32 throws OverflowException.
            BitBuffer target = new BitBuffer(32); for (int i = 0; i < Length; i++) target[i] = this[i + startIndex]; return Convert.ToInt32(target.Bytes[0] + target.Bytes[1] * 256 + target.Bytes[2] * 65536 + target.Bytes[3] * 65536 * 256);
        }
        public int GetInt32(int startIndex)
        {
            // BitConverter uses machine byte order, which is little-endian on Windows and matches
            // this layout.
            BitBuffer target = new BitBuffer(32); for (int i = 0; i < 32; i++) target[i] = this[i + startIndex]; return Convert.ToInt32(BitConverter.ToInt32(target.Bytes, 0));
        }
        public void RotateLeft(byte Rotations, int Start, int End)
        {
            // Shifts by one bit only, whatever Rotations is; Start..End is inclusive.
            Boolean first = this[Start]; for (int i = Start; i < End; i++) this[i] = this[i + 1]; this[End] = first;
        }
        public void RotateRight(byte Rotations, int Start, int End)
        {
            Boolean last = this[End]; for (int i = End; i > Start; i--) this[i] = this[i - 1]; this[Start] = last;
        }
        public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            for (int i = Start; i <= End; i = i + Skip)
            {
                // Each step rewrites 8 bits from i, so with Skip below 8 the windows overlap and
                // later steps see earlier results.
                byte value = Convert.ToByte((this.GetByte(i, 8) + Modulation) % 256); this.SetByte(value, i, 8);
            }
        }
        public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
        {
            // Walks from End down so that overlapping windows undo AddModulation in reverse order;
            // 256 is added to keep the result non-negative.
            for (int i = End; i >= Start; i = i - Skip)
            {
                byte current = this.GetByte(i, 8); byte value = Convert.ToByte((256 + current - Modulation) % 256); this.SetByte(value, i, 8);
            }
        }
        public void SwapBits(int bitA, int bitB)
        {
            Boolean first = this[bitA]; this[bitA] = this[bitB]; this[bitB] = first;
        }
    }
}
