namespace X690
{
	/// <summary>
	/// Bit n lives in bits[n / 32] under mask 1 &lt;&lt; (31 - n % 32), so bit 0 is the top bit of
	/// the first word. Bit 33 is in word 1 under mask 1 &lt;&lt; 30.
	/// </summary>
	public class BitSet
	{
		private uint nbits;
		public uint size; // number of ints needed to store BitSet
		public int[] bits;

		public int Length { get { return (int)nbits; } }

		public BitSet( uint n )
		{
			nbits = n;
			// Rounds up, so 33 bits need 2 words.
			size  = (nbits + 31) / 32;
			bits  = new int[size];
			// values are init'd to 0 by default, like BitSet does
		}

		public BitSet( BitSet b )
		{
			nbits = b.nbits;
			size  = b.size;
			bits = (int[])b.bits.Clone();
		}

		/// <summary>
		/// Logical ops
		/// </summary>
		public BitSet And( BitSet a )
		{
			BitSet ba = new BitSet( nbits );

			// Walks this set's word count, so the argument needs at least as many words.
			for( uint i = 0; i < size; i++ )
			{
				ba.bits[i] = bits[i] & a.bits[i];
			}

			return ba;
		}

		public BitSet Or( BitSet a )
		{
			BitSet ba = new BitSet( nbits );

			for( uint i = 0; i < size; i++ )
			{
				ba.bits[i] = bits[i] | a.bits[i];
			}

			return ba;
		}

		public bool this[ uint n ]
		{
			get
			{
				uint i = n >> 5;
				int m = 1 << 31 - (int)(n & 31);

				return ((bits[i] & m) != 0);
			}
			set
			{
				uint i = n >> 5;
				int m = 1 << 31 - (int)(n & 31);

				if( value )
				{
					bits[i] |= m;
				}
				else
				{
					bits[i] &= ~m;
				}
			}
		}
		
		/// <summary>
		/// Return # of bits set
		/// </summary>
		public uint Card
		{
			get
			{
				uint nset = 0;
				for( uint i = 0; i < nbits; i++ )
				{
					if( this[i] )
						nset++;
				}
				return nset;
			}
		}

		/// <summary>
		/// Concatenate 2 bitsets into a new one
		/// </summary>
		public BitSet Cat( BitSet a )
		{
			// Create larger BitSet
			BitSet b = new BitSet( nbits + a.nbits );
			// Copies bit by bit because the second set need not start on a word boundary.
			uint i = 0;
			// Copy this
			uint j = 0;
			for( ; j < nbits; j++ )
			{
				b[i++] = this[j];
			}
			// Copy 'a'
			j = 0;
			for( ; j < a.nbits; j++ )
			{
				b[i++] = a[j];
			}
			return b;
		}

		/// <summary>
		/// Allows compare 
		/// </summary>
		public override bool Equals( object o )
		{
			// Compares words only over this set's size; bit counts are not compared.
			BitSet rhs = (BitSet)o;

			for( int i = 0; i < size; i++ )
			{
				if( bits[i] != rhs.bits[i] )
					return false;
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			int n = 0;
			for( uint i = 0; i < size; i++ )
			{
				n += bits[i];
			}
			return n;
		}

		/// <summary>
		/// Returns a string view, e.g. "10010101..."
		/// </summary>
		public override string ToString()
		{
			string str = "";

			for( int i = 0; i < nbits; i++ )
			{
				if( this[(uint)i] )
					str = str + "1";
				else
					str = str + "0";
			}

			return str;
		}
	}
}
