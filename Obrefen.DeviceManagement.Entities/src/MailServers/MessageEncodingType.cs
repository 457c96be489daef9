namespace Obrefen.DeviceManagement.Entities.MailServers
{
	/// <summary>
	/// Values run from 0 to 19 with no gaps. Since BIG5 is 0, a default value reads as BIG5.
	/// </summary>
	public enum MessageEncodingType
	{
		BIG5		= 0,
		EUCJP		= 1,
		EUCKR		= 2,
		GB2312		= 3,
		ISO2022JP	= 4,
		ISO2022KR	= 5,
		ISO88591	= 6,
		ISO88592	= 7,
		ISO88593	= 8,
		ISO88594	= 9,
		ISO88595	= 10,
		ISO88596	= 11,
		ISO88597	= 12,
		ISO88598	= 13,
		ISO88599	= 14,
		KOI8R		= 15,
		SHIFTJIS	= 16,
		USASCII		= 17,
		UTF7		= 18,
		UTF8		= 19
	}
}
