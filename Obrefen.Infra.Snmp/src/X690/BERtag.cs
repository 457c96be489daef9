using System;
using System.IO;

namespace X690
{
	/// <summary>
	/// The identifier octets of a BER element (X.690 8.1.2): class, primitive or constructed, and
	/// the tag number, which takes more octets (base 128) from 31 up.
	/// </summary>
	public class BERtag
	{
		public BERtype atp;
		public bool comp;
		public uint tag;

		public BERtag()
		{
			atp = BERtype.Universal;
		}

		public BERtag( byte t )
		{
			atp  = (BERtype)(t >> 6);
			comp = (t & 0x20) != 0;
			tag  = (uint)(t & 0x1F);
		}

		public BERtag( UniversalType t ) : this( (byte)t )
		{
		}

		public BERtag( BERtype a, bool c, uint t )
		{
			atp  = a;
			comp = c;
			tag  = t;
		}

		/// <summary>
		/// Reads the identifier octets from the stream.
		/// </summary>
		public BERtag( Stream s )
		{
			int ib = s.ReadByte();
			if( ib == -1 )
				throw( new Exception("BER end of file") );
			byte t = (byte)ib;
			atp  = (BERtype)(t >> 6);
			comp = (t & 0x20) != 0;
			tag  = (uint)(t & 0x1F);
			if( tag == 0x1F )
			{
				tag = 0;
				do
				{
					ib = s.ReadByte();
					if( ib == -1 )
						throw( new Exception("BER end of file") );
					tag = (tag << 7) | (uint)(ib & 0x7F);
				} while( (ib & 0x80) != 0 );
			}
		}

		/// <summary>
		/// The first identifier octet; a tag number from 31 up gives the escape value 0x1F.
		/// </summary>
		public byte ToByte()
		{
			byte t = (byte)((int)atp << 6);
			if( comp )
				t |= 0x20;
			t |= (byte)(tag < 0x1F ? tag : 0x1F);
			return t;
		}

		/// <summary>
		/// Number of identifier octets this tag takes on the wire.
		/// </summary>
		public uint ExtLength()
		{
			if( tag < 0x1F )
				return 1;
			uint n = 1;
			for( uint v = tag; v != 0; v >>= 7 )
				n++;
			return n;
		}

		public void Send( Stream s )
		{
			s.WriteByte( ToByte() );
			if( tag >= 0x1F )
			{
				int n = (int)ExtLength() - 1;
				for( int i = n - 1; i >= 0; i-- )
				{
					byte o = (byte)((tag >> (7 * i)) & 0x7F);
					if( i != 0 )
						o |= 0x80;
					s.WriteByte( o );
				}
			}
		}

		public override string ToString()
		{
			if( atp == BERtype.Universal )
				return ((UniversalType)ToByte()).ToString();
			return atp.ToString() + " " + tag;
		}
	}
}
