using System;
using System.Text;

namespace X690
{
	public class Real
	{		
		public byte[] octVal;

		public Real( byte[] b )
		{
			octVal = b;
		}

		/// <summary>
		/// Zero of either sign encodes as no content octets. Any other value is an initial octet 0
		/// followed by the ASCII "E" text, which decoding sends to the decimal path.
		/// </summary>
		public Real( double b )
		{
			if( b == 0.0 )
			{
				octVal = new byte[0];
				return;
			}
			string s = b.ToString("E16");
			octVal = new byte[s.Length + 1];
			octVal[0] = 0;
			ASCIIEncoding e = new ASCIIEncoding(); 
			e.GetBytes(s, 0, s.Length, octVal, 1);
		}

		public static implicit operator double( Real x )
		{
			if( x.octVal.Length == 0 )
				return 0.0;
			if( (x.octVal[0] & 0x80) != 0 )
			{	// Binary coincoding
				byte ibt = x.octVal[0];
				// Initial octet bits: 0x40 sign, 0x30 base, 0x0C scaling factor F, 0x03 exponent
				// length form.
				int sgn = ((ibt & 0x40) != 0) ? -1 : 1;
				int b   = (ibt & 0x30) >> 4, B;	// base
				switch( b )
				{
					case 0:	B = 2; break;
					case 1:	B = 8; break;
					case 2: 	B = 16; break;
					default:	throw( new Exception( "X690:8.5.5.2 reserved encoding" ) );
				}
				int F   = (ibt & 0x0c) >> 2;
				int scalingFactor = 1 << F;
				int eLength = 1;	// length of exponent in bytes
				long exp = 0;
				switch( ibt & 0x03 )
				{
					case 0x00:	exp = (sbyte)x.octVal[eLength++]; break;
					case 0x01:	exp = (sbyte)x.octVal[eLength++] << 8; exp += x.octVal[eLength++]; break;
					case 0x02:	exp = (sbyte)x.octVal[eLength++] << 16; exp += x.octVal[eLength++] << 8; exp += x.octVal[eLength++]; break;
					// In form 3 the next octet counts the exponent octets, which are read as a
					// signed Integer.
					case 0x03:
						{	// octet count follows in the next octet
							int nBytes = x.octVal[eLength++];
							byte[] bytes = new byte[nBytes];
							for( int j = 0; j < nBytes; j++ )
							{
								bytes[j] = x.octVal[eLength];
								eLength++;
							}
							exp = (long)new Integer( bytes );	// grab octets and put into an Integer to get value
							break;
						}
				}
				// mantissa
				byte[] ob = new byte[x.octVal.Length - eLength + 1];
				int k = 1;	// leading zero octet keeps the mantissa unsigned
				for( ; eLength < x.octVal.Length; eLength++ )
				{
					ob[k] = x.octVal[eLength];
					k++;
				}
				long mantissa = (long)new Integer( ob );
				// The value is sign × mantissa × 2^F × base^exponent.
				return sgn * mantissa * scalingFactor * Math.Pow( B, exp );
			}
			else if( (x.octVal[0] & 0x40) == 0 )
			{	// StringVal non-binary encoding
				// Skips the initial octet and parses the remaining ASCII with Double.Parse.
				return Double.Parse( new System.Text.ASCIIEncoding().GetString(x.octVal,1,x.octVal.Length - 1) );
			}
			else
			{	// SpecialRealValue non-binary encoding
				// Only 0x40 and 0x41 are accepted here.
				switch( x.octVal[0] )
				{
					case 0x40:
						return Double.PositiveInfinity;
					case 0x41:
						return Double.NegativeInfinity;
					default:
						throw new Exception( "X690:8.5.7 reserved encoding" ); 
				}
			}
		}
	}
}
