/*
 * Builds one XML INSTANCE record for a publishing service from four public string fields. Reading
 * FormattedString rebuilds the text each time. The helper appends and counts each non-empty field
 * as a PROPERTY in the order ServiceHostID, Name, LastPublishedAttempt, LastPublishedAt, which
 * differs from the field declaration order. The count decides whether the record or "" comes back.
 */
namespace Obrefen.CWW.CWWLib
{ 	public class ObrefenCIM_PublishingService
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_PublishingService\">";
		private const string m_cstrServiceHostIDXML = "<PROPERTY NAME=\"ServiceHostID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		/// <summary>
		/// Datetime values are inserted as stored and must already be in the receiver's text form.
		/// </summary>
		private const string m_cstrLastPublishedAttemptXML = "<PROPERTY NAME=\"LastPublishedAttempt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrLastPublishedAtXML = "<PROPERTY NAME=\"LastPublishedAt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";


		public string m_strServiceHostID;
		public string m_strLastPublishedAttempt;
		public string m_strLastPublishedAt;
		public string m_strName;


		public ObrefenCIM_PublishingService()
		{
			m_strServiceHostID = "";
			m_strLastPublishedAttempt = "";
			m_strLastPublishedAt = "";
			m_strName = "";
		}

		/// <summary>
		/// Values are XML-escaped before insertion, and a null field throws here.
		/// </summary>
		private void FormattingStringHelper( string strXML, string strElement, ref string strResponse,
			ref int iElementCount )
		{
			// An empty value is skipped and no PROPERTY is written; for example, only Name set to
			// "Print & Scan" gives one PROPERTY holding "Print &amp; Scan" and a count of 1.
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
				FormattingStringHelper( m_cstrNameXML, m_strName, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrLastPublishedAttemptXML, m_strLastPublishedAttempt, ref strResponse,
					ref iElementCount );
				FormattingStringHelper( m_cstrLastPublishedAtXML, m_strLastPublishedAt, ref strResponse,
					ref iElementCount );
				strResponse += m_cstrCloseXML;
				// Zero means every field was empty, so the bare open and close tags are dropped.
				if ( iElementCount == 0 )
				{
					strResponse = "";
				}

				return strResponse;
			}
		}
	}
}
