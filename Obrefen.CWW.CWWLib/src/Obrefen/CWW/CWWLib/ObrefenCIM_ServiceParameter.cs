/*
 * Builds one XML INSTANCE record for a service parameter. FormattedString rebuilds the text on
 * each read, passing ServiceHostID, ServiceName, Name, DataType and Value in that order through
 * the helper. The helper appends each non-empty value as an escaped PROPERTY and counts it, then
 * the close tag follows and the count is checked for zero.
 */
namespace Obrefen.CWW.CWWLib
{ 	public class ObrefenCIM_ServiceParameter
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_ServiceParameter\">";
		private const string m_cstrServiceHostIDXML = "<PROPERTY NAME=\"ServiceHostID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrServiceNameXML = "<PROPERTY NAME=\"ServiceName\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrDataTypeXML = "<PROPERTY NAME=\"DataType\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrValueXML = "<PROPERTY NAME=\"Value\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";


		public string m_strServiceHostID;
		public string m_strServiceName;
		public string m_strName;
		/// <summary>
		/// Private and set only in the constructor, so outside code cannot change the DataType
		/// label.
		/// </summary>
		private string m_strDataType;
		public string m_strValue;


		public ObrefenCIM_ServiceParameter()
		{
			m_strServiceHostID = "";
			m_strServiceName = "";
			m_strName = "";
			// Because DataType is always "sint32", non-empty, the element count is never zero.
			// FormattedString therefore never returns "" for this class, even when every public
			// field is empty.
			m_strDataType = "sint32";
			m_strValue = "";
		}

		/// <summary>
		/// Values are XML-escaped before insertion, and a null field throws here.
		/// </summary>
		private void FormattingStringHelper( string strXML, string strElement, ref string strResponse,
			ref int iElementCount )
		{
			// Empty strings add nothing, so with every public field empty the output holds only
			// the DataType property inside the INSTANCE tags.
			if ( strElement.Length > 0 )
			{
				strResponse += string.Format( strXML, System.Security.SecurityElement.Escape( strElement ) );
				iElementCount ++;
			}
		}

		public string FormattedString
		{
			get
			{
				int iElementCount = 0;
				string strResponse = m_cstrOpenXML;
				FormattingStringHelper( m_cstrServiceHostIDXML, m_strServiceHostID, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrServiceNameXML, m_strServiceName, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrNameXML, m_strName, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrDataTypeXML, m_strDataType, ref strResponse, ref iElementCount );
				// Value is written with TYPE="string" whatever the DataType label says; for
				// example, "42" becomes a string VALUE of 42.
				FormattingStringHelper( m_cstrValueXML, m_strValue, ref strResponse, ref iElementCount );
				strResponse += m_cstrCloseXML;
				if ( iElementCount == 0 )
				{
					strResponse = "";
				}

				return strResponse;
			}
		}
	}
}
