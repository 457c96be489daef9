using System;
namespace X690
{
	public abstract class BER
	{
		// representative type tag value, generally filled in by decoding;
		public BERtag type;
		protected ulong len;
		public UInt32 m_DecodedLenBytes;
		protected object val;
		protected bool e;
		protected byte[] b;		// Sets byte array for read only data

		public bool Encode{ get { return e; } }

		/// <summary>
		/// Stream.ReadByte returns -1 at end of stream; throwing instead lets callers treat every
		/// result as a byte.
		/// </summary>
		protected byte ReadByte( System.IO.Stream s )
		{
			int ib = s.ReadByte();
			if( ib == -1 )
				throw( new Exception("BER end of file") );
									
			return (byte)ib;
		}

		protected void WriteByte( System.IO.Stream s, byte b )
		{
			s.WriteByte( b );
		}
	}
}
