using System;

namespace Obrefen.CWW.Discovery.SNMPSupport
{
	/// <summary>
	/// CBitSetArray
	/// </summary>
	internal class CBitSetArray
	{
		public ushort BitCount;
		public byte[] Bytes;


		public static string DecodeString(byte[] ary)
		{
			// The buffer is sized in bits, so a 12-byte input gives BitCount 96. The last 4 bytes
			// are a trailer and never appear in the returned text.
			CBitSetArray b = new CBitSetArray((ushort) (ary.Length * 8));
			Array.Copy(ary, 0, b.Bytes, 0, ary.Length);

			// fetch the magic key
			byte keybyte = b.GetByte(b.BitCount - 0x10, 8);
			// This walks downward one bit at a time and rewrites an 8-bit window at every bit
			// offset. Windows overlap, so reversing the direction or the skip changes the result.
			b.SubtractModulation(keybyte, 0, b.BitCount - (0x10 + 9), 6, 1);

			// This is the spacing between swapped bits in the body, which excludes the 32-bit
			// trailer. For example, 96 bits give (96 - 32) / 4 / 8 = 2. Short inputs give 0, which
			// is raised to 1 so the swaps still advance.
			int Interleave = (b.BitCount - 0x20) / 4 / 8;
			if (Interleave == 0)
			{
				Interleave = 1;
			}
			int IndexA = 0;
			// Sixteen body bits, spaced Interleave apart, are exchanged with the first 16 bits of
			// the trailer.
			for (int i = 0; i < 0x10; i++)
			{
				b.SwapBits(IndexA, b.BitCount - 0x20 + i);
				IndexA += Interleave;
			}
			// Every byte except the last 4 is read as ASCII.
			string stringvalue = System.Text.Encoding.ASCII.GetString(b.Bytes, 0, b.Bytes.Length - 4);
			return stringvalue;
		}

		/// <summary>
		/// The byte count is rounded up, so 9 bits take 2 bytes. Bits past BitCount in the last
		/// byte are addressable but unused.
		/// </summary>
		public CBitSetArray(ushort length)
		{
			this.BitCount = length;
			int num = this.BitCount / 8;
			if ((length % 8) > 0)
			{
				num++;
			}
			this.Bytes = new byte[num];
		}

		/// <summary>
		/// Bit 0 of each byte is its least significant bit, and index 8 is bit 0 of Bytes[1]. An
		/// index past the byte array throws IndexOutOfRangeException.
		/// </summary>
		public bool this[int index]
		{
			get
			{
				int num = index / 8;
				int num2 = index % 8;
				short num3 = Convert.ToInt16(this.Bytes[num]);
				int num4 = 1 << (num2 & 0x1f);
				if ((num3 & num4) > 0)
				{
					return true;
				}
				return false;
			}
			set
			{
				int num = index / 8;
				int num2 = index % 8;
				if (value)
				{
					int num3 = 1 << (num2 & 0x1f);
					int num4 = Convert.ToUInt16(this.Bytes[num]);
					byte num5 = Convert.ToByte((int) (num3 | num4));
					this.Bytes[num] = num5;
				}
				else
				{
					int num3 = ~(1 << (num2 & 0x1f));
					int num4 = Convert.ToUInt16(this.Bytes[num]);
					byte num5 = Convert.ToByte((int) (num3 & num4));
					this.Bytes[num] = num5;
				}
			}
		}

		/// <summary>
		/// Only the low Length bits of Byte are written, starting at startIndex. The bits after
		/// them are left untouched.
		/// </summary>
		public void SetByte(byte Byte, int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(8);
			bits.Bytes[0] = Byte;
			int num = 0;
			while (num < Length)
			{
				this[num + startIndex] = bits[num];
				num++;
			}
		}

		/// <summary>
		/// The bits are read into the low end of the result, and any bits above Length come back as
		/// 0.
		/// </summary>
		public byte GetByte(int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(8);
			int num = 0;
			while (num < Length)
			{
				bits[num] = this[num + startIndex];
				num++;
			}
			return bits.Bytes[0];
		}

		/// <summary>
		/// This is little-endian: the low byte is bit positions 0 to 7.
		/// </summary>
		public void SetUInt16(ushort int16, int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(0x10);
			bits.Bytes[1] = Convert.ToByte((int) (int16 >> 8));
			bits.Bytes[0] = Convert.ToByte((int) (int16 % 0x100));
			int num = 0;
			while (num < Length)
			{
				this[num + startIndex] = bits[num];
				num++;
			}
		}

		public ushort GetUInt16(int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(0x10);
			int num = 0;
			while (num < Length)
			{
				bits[num] = this[num + startIndex];
				num++;
			}
			// The two bytes are reassembled low byte first, matching SetUInt16.
			return Convert.ToUInt16((int) (bits.Bytes[0] + (bits.Bytes[1] * 0x100)));
		}

		/// <summary>
		/// All 32 bits are written in BitConverter byte order.
		/// </summary>
		public void SetInt32(int int32, int startIndex)
		{
			CBitSetArray bits = new CBitSetArray(0x20);
			bits.Bytes = BitConverter.GetBytes(int32);
			int num = 0;
			while (num < 0x20)
			{
				this[num + startIndex] = bits[num];
				num++;
			}
		}

		public void SetInt32Bits(int int32, int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(0x20);
			bits.Bytes[3] = Convert.ToByte((int) ((int32 >> 24) & 0xFF));
			bits.Bytes[2] = Convert.ToByte((int) ((int32 >> 16) & 0xFF));
			bits.Bytes[1] = Convert.ToByte((int) ((int32 >> 8) & 0xFF));
			bits.Bytes[0] = Convert.ToByte((int) (((int) int32) & 0xFF));
			int num = 0;
			while (num < Length)
			{
				this[num + startIndex] = bits[num];
				num++;
			}
		}

		/// <summary>
		/// Bits above Length read as 0, so a short field is never sign-extended.
		/// </summary>
		public int GetInt32Bits(int startIndex, int Length)
		{
			CBitSetArray bits = new CBitSetArray(0x20);
			int num = 0;
			while (num < Length)
			{
				bits[num] = this[num + startIndex];
				num++;
			}
			return Convert.ToInt32((int) (((bits.Bytes[0] + (bits.Bytes[1] * 0x100)) + (bits.Bytes[2] * 0x10000)) + ((bits.Bytes[3] * 0x10000) * 0x100)));
		}

		public int GetInt32(int startIndex)
		{
			CBitSetArray bits = new CBitSetArray(0x20);
			for (int i = 0; i < 0x20; i++)
			{
				bits[i] = this[i + startIndex];
			}
			return Convert.ToInt32(BitConverter.ToInt32(bits.Bytes, 0));
		}

		/// <summary>
		/// This moves the range Start..End, inclusive, by exactly one position whatever Rotations
		/// holds.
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
		/// This is a single-step rotation over Start..End, inclusive. Rotations does not change the
		/// count.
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
		/// Each step adds Modulation to the 8-bit window at i modulo 256, so 250 + 10 gives 4. The
		/// window at End reaches 7 bits past End.
		/// </summary>
		public void AddModulation(byte Modulation, int Start, int End, int Number, int Skip)
		{
			for (int i = Start; i <= End; i = i + Skip)
			{
				byte Byte = Convert.ToByte((int) ((this.GetByte(i, 8) + Modulation) % 0x100));
				this.SetByte(Byte, i, 8);
			}
		}

		/// <summary>
		/// This reverses AddModulation: 0x100 is added before the modulo so the result stays in
		/// 0..255. It runs from End down to Start.
		/// </summary>
		public void SubtractModulation(byte Modulation, int Start, int End, int Number, int Skip)
		{
			for (int i = End; i >= Start; i -= Skip)
			{
				byte num2 = this.GetByte(i, 8);
				byte Byte = Convert.ToByte((int) ((0x100 + (num2 - Modulation)) % 0x100));
				this.SetByte(Byte, i, 8);
			}
		}

		public void SwapBits(int bitA, int bitB)
		{
			bool flag = this[bitA];
			this[bitA] = this[bitB];
			this[bitB] = flag;
		}
	}
}
