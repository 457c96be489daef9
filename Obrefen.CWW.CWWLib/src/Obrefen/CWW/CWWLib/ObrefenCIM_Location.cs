/*
 * Builds one XML INSTANCE record for a location from three public string fields. Callers set the
 * fields and then read FormattedString, which rebuilds the text on every read. It starts from the
 * open tag and passes DeviceID, Name and PhysicalPosition, in that order, through the helper,
 * which appends and counts each non-empty value. It then adds the close tag, and the shared count
 * decides whether the record or "" is returned.
 */
namespace Obrefen.CWW.CWWLib
{ 	public class ObrefenCIM_Location
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_Location\">";
		private const string m_cstrDeviceIDXML = "<PROPERTY NAME=\"DeviceID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrPhysicalPositionXML = "<PROPERTY NAME=\"PhysicalPosition\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";


		public string m_strDeviceID;
		public string m_strName;
		public string m_strPhysicalPosition;


		/// <summary>
		/// Starting every field at "" lets an untouched instance format without meeting null in the
		/// helper.
		/// </summary>
		public ObrefenCIM_Location()
		{
			m_strDeviceID = "";
			m_strName = "";
			m_strPhysicalPosition = "";
		}

		/// <summary>
		/// Values are XML-escaped before insertion, and a null field throws here.
		/// </summary>
		private void FormattingStringHelper( string strXML, string strElement, ref string strResponse,
			ref int iElementCount )
		{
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
				FormattingStringHelper( m_cstrDeviceIDXML, m_strDeviceID, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrNameXML, m_strName, ref strResponse, ref iElementCount );
				FormattingStringHelper( m_cstrPhysicalPositionXML, m_strPhysicalPosition, ref strResponse,
					ref iElementCount );
				strResponse += m_cstrCloseXML;
				// With no fields set, the open and close tags are discarded and "" is returned.
				if ( iElementCount == 0 )
				{
					strResponse = "";
				}

				return strResponse;
			}
		}
	}
}
