namespace X690
{
	/// <summary>
	/// Identifier octets of the universal tags as they stand on the wire, so that a decoded
	/// tag's ToByte() compares with them directly: Sequence and Set carry the constructed bit
	/// (0x30, 0x31). TimeTicks is the application tag 0x43 that SNMP values use.
	/// </summary>
	public enum UniversalType : byte
	{
		EndOfContents = 0x00,
		Boolean = 0x01,
		Integer = 0x02,
		BitString = 0x03,
		OctetString = 0x04,
		Null = 0x05,
		ObjectIdentifier = 0x06,
		ObjectDescriptor = 0x07,
		External = 0x08,
		Real = 0x09,
		Enumerated = 0x0A,
		UTF8String = 0x0C,
		Sequence = 0x30,
		Set = 0x31,
		TimeTicks = 0x43,
	}
}
