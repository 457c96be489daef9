namespace Obrefen.CWW.CWWLib
{
	using System;
	using System.Security;

	/// <summary>
	/// Describes one installed software entry on a host as an INSTANCE block. Only non-empty values
	/// are written.
	/// </summary>
	public class ObrefenCIM_SoftwareElement
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_SoftwareElement\">";
		private const string m_cstrHostIDXML = "<PROPERTY NAME=\"HostID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrVersionXML = "<PROPERTY NAME=\"Version\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrSoftwareElementStateXML = "<PROPERTY NAME=\"SoftwareElementState\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		/// <summary>
		/// This template is public, unlike the others, so code outside the class can read it.
		/// </summary>
		public const string m_cstrSoftwareElementIDXML = "<PROPERTY NAME=\"SoftwareElementID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTargetOperatingSystemXML = "<PROPERTY NAME=\"TargetOperatingSystem\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrOtherTargetOSXML = "<PROPERTY NAME=\"OtherTargetOS\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";

		/// <summary>
		/// Here are the member variables.
		/// which will be pushed out into the XMLFormat gathered.
		/// </summary>
		public string	m_strHostID;
		public string	m_strName;
		public string	m_strVersion;
		/// <summary>
		/// This field is private and set only in the constructor, so it always holds its
		/// constructor value.
		/// </summary>
		private string	m_strSoftwareElementState;
		public string	m_strSoftwareElementID;
		public string	m_strTargetOperatingSystem;
		public string	m_strOtherTargetOS;

		/// <summary>
		/// Constructor for the ObrefenCIM_SoftwareElement class.
		/// </summary>
		public ObrefenCIM_SoftwareElement()
		{
			m_strHostID					= "";
			m_strName					= "";
			m_strVersion				= "";
			// The default is non-empty, so SoftwareElementState is always written. The
			// empty-result branch below is never reached for this class.
			m_strSoftwareElementState	= "3";
			m_strSoftwareElementID		= "";
			m_strTargetOperatingSystem	= "";
			m_strOtherTargetOS			= "";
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
			// A null public field throws here on Length. Assign "" to leave a property out.
			if (strElement.Length != 0)
			{
				strResponse += (string.Format(strXML, SecurityElement.Escape(strElement)) );
				iElementCount++;
			}
		}
		

		/// <summary>
		/// FormattedString gets the appropriate XMLFormat depending on whether a member in the class is initialized.
		/// </summary>
		public string FormattedString
		{
			// The output order follows the helper calls below.
			get
			{
				int iElementCount = 0;

				string	strUTF = m_cstrOpenXML;

				// Check each member to determine if they have set.

				// If the member is set, then add the format to the responseString.
				// Plus keep the count of how many are being added.
				FormattingStringHelper(m_cstrHostIDXML, m_strHostID, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrNameXML, m_strName, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrVersionXML, m_strVersion, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrSoftwareElementStateXML, m_strSoftwareElementState, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrSoftwareElementIDXML, m_strSoftwareElementID, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrTargetOperatingSystemXML, m_strTargetOperatingSystem, ref strUTF, ref iElementCount);
				FormattingStringHelper(m_cstrOtherTargetOSXML, m_strOtherTargetOS, ref strUTF, ref iElementCount);

				// Close out the format.
				strUTF += m_cstrCloseXML;

				// Scan if there are no default values.
				if (iElementCount == 0)
					strUTF = "";	

				return strUTF;
			} // Property Get
		}//FormattedString
	}
}
