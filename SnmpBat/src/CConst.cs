namespace SnmpBat
{
	public class CConst
	{
		/// <summary>
		/// Switch names below end in "=" because CCheckArgs.Find strips exactly this prefix from an
		/// argument to get its value.
		/// </summary>
		public enum UNICODE_TYPE {ASCII, GENERAL, CONSOLE};
		/// <summary>
		/// Defaults are strings so they can be passed straight to CCheckArgs.Find as defaultString.
		/// </summary>
		public const string DefaultOutputFileName = "out.csv";
		public const string DefaultCommaConversionString = ".";
		public const string DefaultTimeOut = "3";
		public const string DefaultRetries = "3";
		public const string DefaultBroadcast = "false";
		public const string DefaultUnicodeStringConversion = "false";
		public const string DefaultRawOids = "false";
		public const string OneOidPerLine = "false";

		public const string ADDRESS = "ADDRESS=";
		public const string GET_COMMUNITY_NAME_STRING = "GETCOMMUNITYNAMESTRING=";
		public const string SET_COMMUNITY_NAME_STRING  = "SETCOMMUNITYNAMESTRING=";
		public const string REQUEST = "REQUEST=";
		public const string CODEPAGE = "CODEPAGE=";
		public const string OID = "OID=";
		public const string OID_VALUE = "VALUE=";
		public const string OID_HEX_VALUE = "HEXVALUE=";
		public const string TYPE = "TYPE=";

		public const string OID_PRTGENERALCURRENTLOCALIZATION = "1.3.6.1.2.1.43.5.1.1.2.1";
		public const string OID_GETNEXT_PRTGENERALCURRENTLOCALIZATION = "1.3.6.1.2.1.43.5.1.1.2";
		/// <summary>
		/// The trailing dot marks these as prefixes to which an index is appended.
		/// </summary>
		public const string OID_PRTCONSOLEDISPLAYBUFFER = "1.3.6.1.2.1.43.16.";
		public const string OID_PRTCONSOLELOCALIZATION = "1.3.6.1.2.1.43.5.1.1.10.1";
		public const string OID_GETNEXT_PRTCONSOLELOCALIZATION = "1.3.6.1.2.1.43.5.1.1.10";
		public const string OID_PRTLOCALIZATIONLANGUAGE = "1.3.6.1.2.1.43.7.1.1.2";
		public const string OID_HRDEVICEDESCR = "1.3.6.1.2.1.25.3.2.1.3.";
	}
}
