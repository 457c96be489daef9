using System;
using System.Runtime.InteropServices;

namespace X690
{
	/// <summary>
	/// Holds an integer as minimal-length two's complement octets, most significant first.
	/// </summary>
	public class Integer
	{
		/*
			As shown, if iVal is the one written, then it is not
			taken into account the register size, so it acts
			like a signed value of 32 bits.
		 */
		public byte[] octVal;		/* digits stored as big endian */

		public Integer( byte[] b )
		{
			octVal = b;
		}

		public Integer( int iVal )
		{
			int nBytes = Marshal.SizeOf( iVal.GetType() );
			int nb = nBytes;
			// The mask covers the top nine bits. While they are all 0 or all 1, the leading octet
			// only repeats the sign, so it is dropped, but at least one octet is kept. 128 keeps
			// two octets, 0x00 0x80.
			uint mask = 0x1FFu << (nBytes - 1) * 8 - 1;

			for( ; 
				( (iVal & mask) == 0 || ((iVal & mask) == mask) ) && nb > 1; 
				nb--, iVal = iVal << 8 )
			;
			
			octVal = new byte[nb];
			mask = 0xFFu << (nBytes - 1) * 8;
			int i = 0;
			while( nb-- != 0 )
			{
				octVal[i++] = (byte)((iVal & mask) >> (nBytes - 1) * 8);
				iVal = iVal << 8;
			}
		}

		/// <summary>
		/// Trims the same way as the int form, so the 64-bit pattern is treated as two's
		/// complement.
		/// </summary>
		public Integer( UInt64 i64Val )
		{
			int nBytes = Marshal.SizeOf( i64Val.GetType() );
			int nO = nBytes;
			UInt64 mask = (UInt64)0x1FF << (nBytes - 1) * 8 - 1;

			for( ; 
				( (i64Val & mask) == 0 || ((i64Val & mask) == mask) ) && nO > 1; 
				nO--, i64Val = i64Val << 8 )
				;

			mask = (UInt64)0xFF << (nBytes - 1) * 8;
			octVal = new byte[nO];
			int j = 0;
			
			while( nO-- > 0 )
			{
				octVal[j++] = (byte)((i64Val & mask) >> (nBytes - 1) * 8);
				i64Val = i64Val << 8;
			}
		}

		/// <summary>
		/// Sign-extends from the first octet, so at least one octet is required; {0xFF, 0x7F} gives
		/// -129.
		/// </summary>
		public static implicit operator int( Integer x )
		{
			if( x.octVal.Length > 4 )
				throw( new Exception( "Truncation error for 32-bit integer coding") );
			int iVal = 0;

			if( (x.octVal[0] & 0x80) != 0 )
				iVal = -1;
			for( int j = 0; j < x.octVal.Length; j++ )
			{
				iVal = (iVal << 8) | x.octVal[j];
			}

			return iVal;
		}

		public static implicit operator long( Integer x )
		{
			if( x.octVal.Length > 8 )
				throw( new Exception( "truncation error for 64-bit integer coding") );
			long iVal = 0;
			if( (x.octVal[0] & 0x80) != 0 )
				iVal = -1;

			for( int j = 0; j < x.octVal.Length; j++ )
			{
				iVal = iVal << 8 | x.octVal[j];
			}

			return iVal;
		}
	}
}
