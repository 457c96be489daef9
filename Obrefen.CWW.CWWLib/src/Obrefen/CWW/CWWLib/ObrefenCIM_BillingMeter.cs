namespace Obrefen.CWW.CWWLib
{
	using System;
	using System.Security;

	/// <summary>
	/// Holds one billing meter reading as strings and writes it as an INSTANCE block. Every field
	/// starts as "" and is left out of the output while it stays empty.
	/// </summary>
	public class ObrefenCIM_BillingMeter
	{
		/// <summary>
		/// The opening and closing tags are always added. They are dropped only when no property
		/// was written.
		/// </summary>
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_BillingMeter\">";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrMeterNameXML = "<PROPERTY NAME=\"MeterName\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrValueXML = "<PROPERTY NAME=\"Value\" TYPE=\"uint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrRolloverXML = "<PROPERTY NAME=\"RolloverValue\" TYPE=\"uint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrUnitsXML = "<PROPERTY NAME=\"Units\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCollectXML = "<PROPERTY NAME=\"ValuesCollectedAt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTypeXML = "<PROPERTY NAME=\"Type\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrInstanceXML = "<PROPERTY NAME=\"InstanceID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCloseXML = "</INSTANCE>";

		private string m_strName;
		private string m_strMeterName;
		private string m_strValue;
		private string m_strRolloverValue;
		private string m_strUnits;
		private string m_strValuesCollectedAt;
		private string m_strType;
		private string m_strInstanceID;

		/// <summary>
		/// FormattedString gets the appropriate XMLFormat depending on whether a member in the class is initialized.
		/// </summary>
		public string FormattedString
		{
			// Each field is XML-escaped and then placed into its template. For example, Name =
			// "A&B" with every other field empty gives the open tag, then <PROPERTY NAME="Name"
			// TYPE="string"><VALUE>A&amp;B</VALUE></PROPERTY>, then </INSTANCE>.
			get
			{

				// This counts the properties actually written. A count of zero turns the whole
				// result into "".
				int iElementCount = 0;

				string	strUTF = m_cstrOpenXML;

				// Property order in the output follows the order of these statements. The value
				// goes in as a format argument, so braces in it are not read as format items.
				strUTF									+= (0 == m_strName.Length)?"":string.Format(m_cstrNameXML, SecurityElement.Escape(m_strName));
				iElementCount							+= (0 == m_strName.Length)?0:1;

				strUTF									+= (0 == m_strMeterName.Length)?"":string.Format(m_cstrMeterNameXML, SecurityElement.Escape(m_strMeterName));
				iElementCount							+= (0 == m_strMeterName.Length)?0:1;

				strUTF									+= (0 == m_strValue.Length)?"":string.Format(m_cstrValueXML, SecurityElement.Escape(m_strValue));
				iElementCount							+= (0 == m_strValue.Length)?0:1;
	
				strUTF									+= (0 == m_strRolloverValue.Length)?"":string.Format(m_cstrRolloverXML, SecurityElement.Escape(m_strRolloverValue));
				iElementCount							+= (0 == m_strRolloverValue.Length)?0:1;
	
				strUTF									+= (0 == m_strUnits.Length)?"":string.Format(m_cstrUnitsXML, SecurityElement.Escape(m_strUnits));
				iElementCount							+= (0 == m_strUnits.Length)?0:1;
	
				strUTF									+= (0 == m_strValuesCollectedAt.Length)?"":string.Format(m_cstrCollectXML, SecurityElement.Escape(m_strValuesCollectedAt));
				iElementCount							+= (0 == m_strValuesCollectedAt.Length)?0:1;
	
				strUTF									+= (0 == m_strType.Length)?"":string.Format(m_cstrTypeXML, SecurityElement.Escape(m_strType));
				iElementCount							+= (0 == m_strType.Length)?0:1;
	
				strUTF									+= (0 == m_strInstanceID.Length)?"":string.Format(m_cstrInstanceXML, SecurityElement.Escape(m_strInstanceID));
				iElementCount							+= (0 == m_strInstanceID.Length)?0:1;

				// Close the tags.
				strUTF									+= m_cstrCloseXML;

				// Check for count
				if (iElementCount == 0)
					strUTF = "";

				return strUTF;
			} // Property Get
		} // FormattedString	

		/// <summary>
		/// Constructor for the ObrefenCIM_BillingMeter class.
		/// </summary>
		public ObrefenCIM_BillingMeter()
		{
			m_strName					= "";
			m_strMeterName				= "";
			m_strValue					= "";
			m_strRolloverValue			= "";
			m_strUnits					= "";
			m_strValuesCollectedAt		= "";
			m_strType					= "";
			m_strInstanceID				= "";
		}

		/// <summary>
		/// These setters store the value as given, null included. A null field makes
		/// FormattedString throw when it reads Length, so clear a value with "" instead.
		/// </summary>
		public string	Name				{ get{return m_strName;}			set{m_strName = value;} }
		public string	MeterName			{ get{return m_strMeterName;}		set{m_strMeterName = value;} }
		public string	Value				{ get{return m_strValue;}			set{m_strValue = value;} }
		public string	RolloverValue		{ get{return m_strRolloverValue;}	set{m_strRolloverValue = value;} }
		public string	Units				{ get{return m_strUnits;}			set{m_strUnits = value;} }
		public string	ValuesCollectedAt	{ get{return m_strValuesCollectedAt;}			set{m_strValuesCollectedAt = value;} }
		public string	Type				{ get{return m_strType;}			set{m_strType = value;} }
		public string	InstanceID			{ get{return m_strInstanceID;}		set{m_strInstanceID = value;} }
	}
}
