using System;
using System.Text;
using Obrefen.Infra;

namespace SnmpBat
{
	public class CConv
	{
		private System.Collections.Specialized.StringDictionary m_oidDecimal2OidName;

		public CConv()
		{
			COidStringConv c = new COidStringConv();
			m_oidDecimal2OidName = c.GetOidStringsAsStringDictionary;
		}

		/// <summary>
		/// Picks the longest dictionary key that is a whole-segment prefix and keeps the remaining
		/// suffix, so "1.3.6.1.2.1.43.5.1.1.2.1" becomes the name of the longest known key plus its
		/// leftover ".x" segments. Returns "" when nothing matches.
		/// </summary>
		public string ConvertOidDec2OidName(string oidDecimal)
		{
			string ret = "";
			try {
				int longestMatchLen = 0;
				foreach(System.Collections.DictionaryEntry e in m_oidDecimal2OidName)
				{
					string oidKey = (string)e.Key;
					if (oidDecimal.StartsWith(oidKey))
					{
						// StartsWith alone would let key "1.3.6.1.2.1.4" match "1.3.6.1.2.1.43";
						// LexStartsWith compares whole numeric segments.
						if (oidKey.Length >= longestMatchLen && LexStartsWith(oidDecimal, oidKey))
						{
							longestMatchLen = oidKey.Length;
							ret = m_oidDecimal2OidName[oidKey];
							if (oidDecimal.Length > oidKey.Length)
							{
								string extra = oidDecimal.Substring(oidKey.Length);
								ret = m_oidDecimal2OidName[oidKey] + extra;
							}
						}
					}
				}
			} catch (ArgumentException) {
				return ret;
			}
			return ret;
		}

		public string StrToFileName(string inString)
		{
			// Strips both slash kinds so the result cannot name a subdirectory.
			return StripOutNonAscii(inString).Replace(@"\", "").Replace("/", "");
		}

		/// <summary>
		/// Works on UTF-8 bytes, so each byte of a multi-byte character becomes its own space and
		/// the output can be longer than the input. Control characters also become spaces.
		/// </summary>
		public string StripOutNonAscii(string inString)
		{
			Byte[] outputBytes = System.Text.Encoding.UTF8.GetBytes(inString);

			for (int position = 0; position < outputBytes.Length; position++)
			{
				if (outputBytes[position] < 0x20 || outputBytes[position] >= 0x7F)
					//replace with a space
					outputBytes[position] = (byte) 0x20;
			}
			return System.Text.Encoding.ASCII.GetString(outputBytes);
		}

		/// <summary>
		/// True when testString's dot-separated numbers equal the leading numbers of longString;
		/// any non-numeric, overflowing or empty segment gives false.
		/// </summary>
		public bool LexStartsWith(string longString, string testString)
		{
			try {
				if (null==longString || null==testString)
					return false;
				if (0 == longString.Length || 0 == testString.Length)
					return false;
				if (longString.Length < testString.Length)
					return false;
				string[] longStringArray = longString.Split(new char[] {'.'});
				string[] testStringArray = testString.Split(new char[] {'.'});
				for (int i = 0; i < testStringArray.Length; i++)
				{
					int longInt = int.Parse(longStringArray[i]);
					int testInt = int.Parse(testStringArray[i]);
					if(longInt != testInt)
						return false;
				}
			} catch (System.FormatException) {
					return false;
			}catch (System.OverflowException) {
					return false;
			}catch (System.ArgumentException) {
					return false;
			}
			return true;
		}
		/// <summary>
		/// Already-numeric input is returned unchanged; otherwise only the part before the first
		/// dot is looked up by name and the rest is appended, e.g. "name.1.2" becomes
		/// "&lt;key&gt;.1.2". Unknown names give "".
		/// </summary>
		public string ConvertOidStringToDottedDecimal(string oidString)
		{
			if (IsOidValid(oidString))
				return oidString;
			string oidEx = "";
			string oidBase = "";
			int indexOfDot = oidString.IndexOf(".");
			if (-1 != indexOfDot)
			{
				oidEx = oidString.Substring(indexOfDot);
				oidBase = oidString.Substring(0, indexOfDot);
			} else
				oidBase = oidString;
			foreach(System.Collections.DictionaryEntry e in m_oidDecimal2OidName)
			{
				if (oidBase == (string)e.Value)
				{
					return ((string)e.Key + oidEx);
				}
			}

			return "";
		}
		
		public bool IsOidValid(string oid)
		{
			if (null == oid || 0 == oid.Length)
				return false;
			// Requires at least one dot, so a single number like "1" is not valid.
			System.Text.RegularExpressions.Regex r =  new System.Text.RegularExpressions.Regex( "^(([0-9]+\\.)+([0-9])*)+$", System.Text.RegularExpressions.RegexOptions.None );
			return r.IsMatch(oid); 
		}

		static public string RemoveCRLFs(string inString)
		{
			String outString = String.Empty;
			try
			{
				outString = inString.Replace("\r", "");
				return outString.Replace("\n", "");
			} 
			catch (System.ArgumentException)
			{
				return outString.Replace("\n", "");
			}
		}

		/// <summary>
		/// Case-insensitive; any other name throws.
		/// </summary>
		static public SNMPVALUE SnmpValueType(string valueTypeString)
		{
			switch (valueTypeString.ToUpper())
			{
				case "BOOL":
					return SNMPVALUE.boollean;
				case "BYTESTRING":
					return SNMPVALUE.byteString;
				case "HEXIFIEDSTRING":
					return SNMPVALUE.hexifiedString;
				case "INTEGER":
					return SNMPVALUE.integer;
				case "IPADDRESS":
					return SNMPVALUE.ipAddress;
				case "OID":
					return SNMPVALUE.ObjectIdentifier;
				case "OCTETSTRING":
					return SNMPVALUE.OctateString;
				case "NULL":
					return SNMPVALUE.snmpNull;
				case "ULONG":
					return SNMPVALUE.unsignedLong;
				default:
					throw new Exception("value type not UNKNOWN, OCTET_STRING, UINT, BYTE, TIME_TICK, OID, IPADDRESS, or IPXADDRESS. valueType=" + valueTypeString); 
			}
		}

		/// <summary>
		/// Numeric and boolean types are parsed and may throw FormatException or OverflowException;
		/// string-like types are passed through unchanged.
		/// </summary>
		static public object StringToSnmpValueType(string val, SNMPVALUE snmpType)
		{
			switch (snmpType) {
				case SNMPVALUE.boollean:
					return Convert.ToBoolean(val);
				case SNMPVALUE.byteString:
					return val;
				case SNMPVALUE.hexifiedString:
					return val;
				case SNMPVALUE.integer:
					return Convert.ToInt32(val);
				case SNMPVALUE.ipAddress:
					return val;
				case SNMPVALUE.ObjectIdentifier:
					return val;
				case SNMPVALUE.OctateString:
					return val;
				case SNMPVALUE.snmpNull:
					return null;
				case SNMPVALUE.unsignedLong:
					return Convert.ToUInt32(val);
				default:
					throw new Exception("value type incorrect. snmpType=" + snmpType.ToString()); 
			}
		}
	}
}
