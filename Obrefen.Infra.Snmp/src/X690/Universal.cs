using System;
using System.IO;
using System.Text;

namespace X690
{
	/// <summary>
	/// One BER element (X.690): built from a value to be sent, or read from a stream. Primitive
	/// elements keep their content octets in b; constructed ones keep their elements, as a
	/// Universal[], in val.
	/// </summary>
	public class Universal : BER
	{
		public static Universal Null = new Universal( new BERtag( UniversalType.Null ), new byte[0] );

		/// <summary>
		/// Identifier, length and content octets together, as read or as they will be sent.
		/// </summary>
		public ulong totalLength;

		protected Universal()
		{
		}

		protected Universal( BERtag t, byte[] content )
		{
			e = true;
			type = t;
			SetContent( content );
		}

		public Universal( int v ) : this( new BERtag( UniversalType.Integer ), new Integer( v ).octVal )
		{
			val = v;
		}

		public Universal( double v ) : this( new BERtag( UniversalType.Real ), new Real( v ).octVal )
		{
			val = v;
		}

		public Universal( string v ) : this( new BERtag( UniversalType.OctetString ), new ASCIIEncoding().GetBytes( v ) )
		{
			val = v;
		}

		public Universal( byte[] v ) : this( new BERtag( UniversalType.OctetString ), v )
		{
			val = v;
		}

		public Universal( uint[] oid ) : this( new BERtag( UniversalType.ObjectIdentifier ), EncodeOid( oid ) )
		{
			val = oid;
		}

		public Universal( Universal[] seq ) : this( new BERtag( UniversalType.Sequence ), seq )
		{
		}

		public Universal( BERtag t, Universal[] seq )
		{
			e = true;
			type = t;
			val = seq;
			MemoryStream ms = new MemoryStream();
			foreach( Universal u in seq )
				u.Send( ms );
			SetContent( ms.ToArray() );
		}

		/// <summary>
		/// Reads one element, and the elements inside it when it is constructed.
		/// </summary>
		public Universal( Stream s )
		{
			Decode( s );
		}

		protected void Decode( Stream s )
		{
			e = false;
			type = MakeTag( s );
			byte lb = ReadByte( s );
			m_DecodedLenBytes = 1;
			if( lb == 0x80 )
				throw( new Exception( "BER indefinite length is not supported" ) );
			if( (lb & 0x80) == 0 )
			{
				len = lb;
			}
			else
			{
				int n = lb & 0x7F;
				if( n > 8 )
					throw( new Exception( "BER length too long" ) );
				len = 0;
				for( int i = 0; i < n; i++ )
					len = (len << 8) | ReadByte( s );
				m_DecodedLenBytes += (uint)n;
			}
			b = new byte[len];
			int got = 0;
			while( (ulong)got < len )
			{
				int r = s.Read( b, got, (int)len - got );
				if( r <= 0 )
					throw( new Exception( "BER end of file" ) );
				got += r;
			}
			totalLength = type.ExtLength() + m_DecodedLenBytes + len;
			if( type.comp )
			{
				MemoryStream ms = new MemoryStream( b, false );
				System.Collections.Generic.List<Universal> items = new System.Collections.Generic.List<Universal>();
				while( ms.Position < ms.Length )
					items.Add( Creator( ms ) );
				val = items.ToArray();
			}
			else
			{
				val = DecodeValue();
			}
		}

		/// <summary>
		/// Reads the tag of an element; derived codings return their own tag class.
		/// </summary>
		protected virtual BERtag MakeTag( Stream s )
		{
			return new BERtag( s );
		}

		/// <summary>
		/// Reads an element inside a constructed one, as the same kind as this one.
		/// </summary>
		protected virtual Universal Creator( Stream s )
		{
			return new Universal( s );
		}

		/// <summary>
		/// The value of the primitive content octets b, by tag.
		/// </summary>
		protected virtual object DecodeValue()
		{
			if( type.atp != BERtype.Universal )
				return b;
			switch( (UniversalType)type.ToByte() )
			{
				case UniversalType.Boolean:
					return b.Length > 0 && b[0] != 0;
				case UniversalType.Integer:
				case UniversalType.Enumerated:
					if( b.Length == 0 )
						return 0;
					if( b.Length <= 4 )
						return (int)new Integer( b );
					return (long)new Integer( b );
				case UniversalType.Null:
					return null;
				case UniversalType.ObjectIdentifier:
					return DecodeOid( b );
				case UniversalType.Real:
					return (double)new Real( b );
				default:
					return b;
			}
		}

		private void SetContent( byte[] content )
		{
			b = content;
			len = (ulong)content.Length;
			m_DecodedLenBytes = LengthOctets( len );
			totalLength = type.ExtLength() + m_DecodedLenBytes + len;
		}

		private static uint LengthOctets( ulong l )
		{
			if( l < 0x80 )
				return 1;
			uint n = 1;
			for( ulong v = l; v != 0; v >>= 8 )
				n++;
			return n;
		}

		public object Value
		{
			get { return val; }
		}

		/// <summary>
		/// The content octets.
		/// </summary>
		public byte[] GetBytes
		{
			get { return b; }
		}

		/// <summary>
		/// The i-th element of a constructed element.
		/// </summary>
		public Universal this[ int i ]
		{
			get { return ((Universal[])val)[i]; }
		}

		/// <summary>
		/// Writes identifier, length (short form below 128, else long form) and content octets.
		/// </summary>
		public void Send( Stream s )
		{
			type.Send( s );
			if( len < 0x80 )
			{
				WriteByte( s, (byte)len );
			}
			else
			{
				int n = (int)LengthOctets( len ) - 1;
				WriteByte( s, (byte)(0x80 | n) );
				for( int i = n - 1; i >= 0; i-- )
					WriteByte( s, (byte)(len >> (8 * i)) );
			}
			s.Write( b, 0, b.Length );
		}

		public override string ToString()
		{
			if( type.atp == BERtype.Universal )
			{
				switch( (UniversalType)type.ToByte() )
				{
					case UniversalType.OctetString:
						return new ASCIIEncoding().GetString( b );
					case UniversalType.ObjectIdentifier:
						return OidToString( DecodeOid( b ) );
					case UniversalType.Null:
						return "NULL";
				}
			}
			if( val is Universal[] )
			{
				StringBuilder sb = new StringBuilder( "{" );
				foreach( Universal u in (Universal[])val )
				{
					if( sb.Length > 1 )
						sb.Append( ", " );
					sb.Append( u.ToString() );
				}
				return sb.Append( "}" ).ToString();
			}
			if( val is byte[] )
				return BitConverter.ToString( (byte[])val );
			return val == null ? "" : val.ToString();
		}

		/// <summary>
		/// X.690 8.19: the first two arcs go in one subidentifier (40 * first + second), each
		/// subidentifier in base 128, high bit set on all octets but the last.
		/// </summary>
		public static byte[] EncodeOid( uint[] oid )
		{
			MemoryStream ms = new MemoryStream();
			if( oid.Length == 0 )
				return new byte[0];
			int start = 1;
			ulong first = (ulong)oid[0] * 40;
			if( oid.Length > 1 )
			{
				first += oid[1];
				start = 2;
			}
			WriteSubId( ms, first );
			for( int i = start; i < oid.Length; i++ )
				WriteSubId( ms, oid[i] );
			return ms.ToArray();
		}

		private static void WriteSubId( Stream s, ulong v )
		{
			int n = 1;
			for( ulong t = v >> 7; t != 0; t >>= 7 )
				n++;
			for( int i = n - 1; i >= 0; i-- )
			{
				byte o = (byte)((v >> (7 * i)) & 0x7F);
				if( i != 0 )
					o |= 0x80;
				s.WriteByte( o );
			}
		}

		public static uint[] DecodeOid( byte[] octets )
		{
			System.Collections.Generic.List<uint> arcs = new System.Collections.Generic.List<uint>();
			ulong v = 0;
			bool first = true;
			for( int i = 0; i < octets.Length; i++ )
			{
				v = (v << 7) | (uint)(octets[i] & 0x7F);
				if( (octets[i] & 0x80) == 0 )
				{
					if( first )
					{
						uint x = v < 40 ? 0u : (v < 80 ? 1u : 2u);
						arcs.Add( x );
						arcs.Add( (uint)(v - 40 * x) );
						first = false;
					}
					else
					{
						arcs.Add( (uint)v );
					}
					v = 0;
				}
			}
			return arcs.ToArray();
		}

		public static string OidToString( uint[] oid )
		{
			StringBuilder sb = new StringBuilder();
			for( int i = 0; i < oid.Length; i++ )
			{
				if( i != 0 )
					sb.Append( '.' );
				sb.Append( oid[i] );
			}
			return sb.ToString();
		}
	}
}
