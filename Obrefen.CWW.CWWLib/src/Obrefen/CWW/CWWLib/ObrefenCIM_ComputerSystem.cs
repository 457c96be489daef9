namespace Obrefen.CWW.CWWLib
{
	using System.Security;

	/// <summary>
	/// Describes the host computer as an INSTANCE block. Apart from IPAddressType, the fields are
	/// public and are set directly.
	/// </summary>
	public class ObrefenCIM_ComputerSystem
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_ComputerSystem\">";
		private const string m_cstrHostIDXML = "<PROPERTY NAME=\"HostID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrHostNameXML = "<PROPERTY NAME=\"HostName\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrMACAddressXML = "<PROPERTY NAME=\"MACAddress\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrIPAddressXML = "<PROPERTY NAME=\"IPAddress\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrIPAddressTypeXML = "<PROPERTY NAME=\"IPAddressType\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTotalMemorySizeXML = "<PROPERTY NAME=\"TotalMemorySize\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrFreeMemorySizeXML = "<PROPERTY NAME=\"FreeMemorySize\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTotalDiskSpaceXML = "<PROPERTY NAME=\"TotalDiskSpace\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrFreeDiskSpaceXML = "<PROPERTY NAME=\"FreeDiskSpace\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";

		public string	m_strHostID;
		public string	m_strHostName;
		public string	m_strName;
		public string	m_strMACAddress;
		public string	m_strIPAddress;
		/// <summary>
		/// This field is private and has no setter in this class, so it keeps its constructor
		/// value.
		/// </summary>
		private string	m_strIPAddressType;
		public string	m_strTotalMemorySize;
		public string	m_strFreeMemorySize;
		public string	m_strTotalDiskSpace;
		public string	m_strFreeDiskSpace;

		/// <summary>
		/// Constructor for the ObrefenCIM_ComputerSystem class.
		/// </summary>
		public ObrefenCIM_ComputerSystem()
		{
			m_strHostID = "";
			m_strHostName = "";
			m_strName = "";
			m_strMACAddress = "";
			m_strIPAddress = "";
			// The default is non-empty, so the IPAddressType property is always written. The
			// element count is therefore at least 1, and FormattedString never returns "" here.
			m_strIPAddressType = "1";
			m_strTotalMemorySize = "";
			m_strFreeMemorySize = "";
			m_strTotalDiskSpace = "";
			m_strFreeDiskSpace = "";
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
			// Empty values are skipped and not counted. A null value throws on Length, so public
			// fields must hold "" and not null.
			if (strElement.Length != 0)
			{
				// The value is escaped before formatting, so XML markup characters in data stay
				// text inside VALUE.
				strResponse += (string.Format(strXML, SecurityElement.Escape(strElement)) );
                iElementCount++;
			}
		}
     
		/// <summary>
		/// FormattedString gets the appropriate XMLFormat depending on whether a member in the class is initialized.
		/// </summary>
	    public string FormattedString
	    {
	    	// The properties come out in the order of the helper calls below. Reordering the calls
	    	// changes the output order.
	    	get
	    	{
	    		int iElementCount = 0;

				string	responseString = m_cstrOpenXML;

				// Check each member to determine if they have set.

				// If the member is set, then add the format to the responseString.
				// Plus keep the count of how many are being added.
				FormattingStringHelper(m_cstrHostIDXML, m_strHostID, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrHostNameXML, m_strHostName, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrNameXML, m_strName, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrMACAddressXML, m_strMACAddress, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrIPAddressXML, m_strIPAddress, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrIPAddressTypeXML, m_strIPAddressType, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrTotalMemorySizeXML, m_strTotalMemorySize, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrFreeMemorySizeXML, m_strFreeMemorySize, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrTotalDiskSpaceXML, m_strTotalDiskSpace, ref responseString, ref iElementCount);
				FormattingStringHelper(m_cstrFreeDiskSpaceXML, m_strFreeDiskSpace, ref responseString, ref iElementCount);

	            // Close out the format.
				responseString += m_cstrCloseXML;

				// Scan if there are no default values.
				if (iElementCount == 0)
                    responseString = "";

                return responseString;
            } // Property Get
        } // FormattedString
	}
}
