namespace Obrefen.CWW.CWWLib
{
	using System;
	using System.Security;

	/// <summary>
	/// Describes one printer alert as an INSTANCE block. All fields are public, start as "", and
	/// are written only when non-empty.
	/// </summary>
	public class ObrefenCIM_PrinterAlert
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_PrinterAlert\">";
		private const string m_cstrIndexXML = "<PROPERTY NAME=\"Index\" TYPE=\"uint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrSeverityLevelXML = "<PROPERTY NAME=\"SeverityLevel\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTrainingLevelXML = "<PROPERTY NAME=\"TrainingLevel\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrAlertGroupXML = "<PROPERTY NAME=\"AlertGroup\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrGroupIndexXML = "<PROPERTY NAME=\"GroupIndex\" TYPE=\"sint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrLocationXML = "<PROPERTY NAME=\"Location\" TYPE=\"sint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrAlertCodeXML = "<PROPERTY NAME=\"AlertCode\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrDescriptionXML = "<PROPERTY NAME=\"Description\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrAlertTimestampXML = "<PROPERTY NAME=\"AlertTimestamp\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";

		public string m_strIndex;
		public string m_strSeverityLevel;
		public string m_strTrainingLevel;
		public string m_strAlertGroup;
		public string m_strGroupIndex;
		public string m_strLocation;
		public string m_strAlertCode;
		public string m_strDescription;
		public string m_strAlertTimestamp;

		/// <summary>
		/// Constructor for the ObrefenCIM_PrinterAlert class.
		/// </summary>
		public ObrefenCIM_PrinterAlert()
		{
			m_strIndex			= "";
			m_strSeverityLevel	= "";
			m_strTrainingLevel	= "";
			m_strAlertGroup		= "";
			m_strGroupIndex		= "";
			m_strLocation		= "";
			m_strAlertCode		= "";
			m_strDescription	= "";
			m_strAlertTimestamp = "";
		}
		
		/// <summary>
		/// This method will add the correct XMLFormat for the specific fetched element in the FormattingString property.
		/// </summary>
		/// <param name="strXML">The XMLFormat variable that will hold the XML.</param>
		/// <param name="strElement">This is the data that is not empty.</param>
		/// <param name="strResponse">This is the XMLFormat code that is returned with any and all of the populated data variables.</param>
		/// <param name="iElementCount">Number of member so that it can be verified is there is data that is populated.</param>
		private void FormattingStringHelper(string strXML, string strElement, ref string strResponse, ref int iElementCount)
		{
			// Empty strings are skipped and not counted. A null field throws on Length, so clear a
			// field with "".
			if (strElement.Length != 0)
			{
				// The value is escaped first. For example, Description "Tray 2 & 3" becomes Tray 2
				// &amp; 3 inside VALUE.
				strResponse += (string.Format(strXML, SecurityElement.Escape(strElement)) );
				iElementCount++;
			}
		}

		/// <summary>
		/// FormattedString gets the appropriate XMLFormat depending on whether a member in the class is initialized.
		/// </summary>
		public string FormattedString
		{
			// If no field is set, the result is "" and not an empty INSTANCE pair. Otherwise the
			// properties appear in the order of the helper calls below.
			get
			{
				int iElementCount = 0;

                string strUTF = m_cstrOpenXML;

				// Check each member to determine if they have set.

				// If the member is set, then add the format to the responseString.
				// Plus keep the count of how many are being added.
				FormattingStringHelper(m_cstrIndexXML, m_strIndex, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrSeverityLevelXML, m_strSeverityLevel, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrTrainingLevelXML, m_strTrainingLevel, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrAlertGroupXML, m_strAlertGroup, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrGroupIndexXML, m_strGroupIndex, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrLocationXML, m_strLocation, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrAlertCodeXML, m_strAlertCode, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrDescriptionXML, m_strDescription, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrAlertTimestampXML, m_strAlertTimestamp, ref strUTF, ref iElementCount);

				// Close out the format.
				strUTF += m_cstrCloseXML;

				// Scan if there are no default values.
				if (iElementCount == 0)
					strUTF = "";	

				return strUTF;
			}// Property Get
		}// FormattedString
	}
}
