namespace Obrefen.CWW.CWWLib
{
	using System;
	using System.Security;

	/// <summary>
	/// Holds one toner or other supply entry as strings and writes it as an INSTANCE block. Only
	/// fields with a non-empty value are written.
	/// </summary>
	public class ObrefenCIM_ColorantSupply
	{
		private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_ColorantSupply\">";
		private const string m_cstrDescripXML = "<PROPERTY NAME=\"Description\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrInstallDtXML = "<PROPERTY NAME=\"TonerInstallDate\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrTypeXML = "<PROPERTY NAME=\"Type\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrColorXML = "<PROPERTY NAME=\"Color\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrIndexXML = "<PROPERTY NAME=\"Index\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrMarkIndexXML = "<PROPERTY NAME=\"MarkerIndex\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrColorIndexXML = "<PROPERTY NAME=\"ColorantIndex\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrSuppClassXML = "<PROPERTY NAME=\"SupplyClass\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrDeviceIDXML = "<PROPERTY NAME=\"DeviceID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrMaxCapXML = "<PROPERTY NAME=\"MaxCapacity\" TYPE=\"sint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrUnitXML = "<PROPERTY NAME=\"Units\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCurLevelXML = "<PROPERTY NAME=\"CurrentLevel\" TYPE=\"sint32\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCategoryXML = "<PROPERTY NAME=\"Category\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrInstanceXML = "<PROPERTY NAME=\"InstanceID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrCollectedXML = "<PROPERTY NAME=\"ValuesCollectedAt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrNameXML = "<PROPERTY NAME=\"Name\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";

		/// <summary>
		/// These four properties are written after Name, at the end of the block.
		/// </summary>
		private const string m_cstrProductLifeTimeUsageXML = "<PROPERTY NAME=\"ProductLifeTimeUsage\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrLastInstallationDateXML = "<PROPERTY NAME=\"LastInstallationDate\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrProductLifeTimeUsageUnitsXML = "<PROPERTY NAME=\"ProductLifeTimeUsageUnits\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";
		private const string m_cstrProductLifeTimeUsageUnitsClassXML = "<PROPERTY NAME=\"ProductLifeTimeUsageUnitsClass\" TYPE=\"uint16\"><VALUE>{0}</VALUE></PROPERTY>";

		private const string m_cstrCloseXML = "</INSTANCE>";

		// ObrefenCIM_ColorantSupply member variables
		private string m_strDescription;
		private string m_strTonerInstallDate;
		private string m_strType;
		private string m_strColor;
		private string m_strIndex;
		private string m_strMarkerIndex;
		private string m_strColorantIndex;
		private string m_strSupplyClass;
		private string m_strDeviceID;
		private string m_strMaxCapacity;
		private string m_strUnit;
		private string m_strCurrentLevel;
		private string m_strCategory;
		private string m_strInstanceID;
		private string m_strValuesCollectedAt;
		private string m_strName;

		private string m_strProductLifeTimeUsage;
		private string m_strLastInstallationDate;
		private string m_strProductLifeTimeUsageUnits;
		private string m_strProductLifeTimeUsageUnitsClass;
	
		/// <summary>
		/// FormattedString gets the appropriate XMLFormat depending on whether a member in the class is initialized.
		/// </summary>
		public string FormattedString
		{
			// The fields are written in the order of the statements below, not in the order the
			// templates are declared.
			get
			{
				// This counts the properties written. When it is zero, the result is "" instead of
				// an empty INSTANCE pair.
				int iElementCount = 0;

				string	strUTF = m_cstrOpenXML;

				// SecurityElement.Escape turns <, >, &, " and ' into entities, so a value cannot
				// close the VALUE tag early. For example, Color "5<6" is written as 5&lt;6.
				strUTF									+= (0 == m_strDescription.Length)?"":string.Format(m_cstrDescripXML, SecurityElement.Escape(m_strDescription));
				iElementCount							+= (0 == m_strDescription.Length)?0:1;

				strUTF									+= (0 == m_strTonerInstallDate.Length)?"":string.Format(m_cstrInstallDtXML, SecurityElement.Escape(m_strTonerInstallDate));
				iElementCount							+= (0 == m_strTonerInstallDate.Length)?0:1;

				strUTF									+= (0 == m_strType.Length)?"":string.Format(m_cstrTypeXML, SecurityElement.Escape(m_strType));
				iElementCount							+= (0 == m_strType.Length)?0:1;

				strUTF									+= (0 == m_strColor.Length)?"":string.Format(m_cstrColorXML, SecurityElement.Escape(m_strColor));
				iElementCount							+= (0 == m_strColor.Length)?0:1;

				strUTF									+= (0 == m_strIndex.Length)?"":string.Format(m_cstrIndexXML, SecurityElement.Escape(m_strIndex));
				iElementCount							+= (0 == m_strIndex.Length)?0:1;

				strUTF									+= (0 == m_strMarkerIndex.Length)?"":string.Format(m_cstrMarkIndexXML, SecurityElement.Escape(m_strMarkerIndex));
				iElementCount							+= (0 == m_strMarkerIndex.Length)?0:1;

				strUTF									+= (0 == m_strColorantIndex.Length)?"":string.Format(m_cstrColorIndexXML, SecurityElement.Escape(m_strColorantIndex));
				iElementCount							+= (0 == m_strColorantIndex.Length)?0:1;

				strUTF									+= (0 == m_strSupplyClass.Length)?"":string.Format(m_cstrSuppClassXML, SecurityElement.Escape(m_strSupplyClass));
				iElementCount							+= (0 == m_strSupplyClass.Length)?0:1;
	
				strUTF									+= (0 == m_strDeviceID.Length)?"":string.Format(m_cstrDeviceIDXML, SecurityElement.Escape(m_strDeviceID));
				iElementCount							+= (0 == m_strDeviceID.Length)?0:1;

				strUTF									+= (0 == m_strMaxCapacity.Length)?"":string.Format(m_cstrMaxCapXML, SecurityElement.Escape(m_strMaxCapacity));
				iElementCount							+= (0 == m_strMaxCapacity.Length)?0:1;

				strUTF									+= (0 == m_strUnit.Length)?"":string.Format(m_cstrUnitXML, SecurityElement.Escape(m_strUnit));
				iElementCount							+= (0 == m_strUnit.Length)?0:1;

				strUTF									+= (0 == m_strCurrentLevel.Length)?"":string.Format(m_cstrCurLevelXML, SecurityElement.Escape(m_strCurrentLevel));
				iElementCount							+= (0 == m_strCurrentLevel.Length)?0:1;

				strUTF									+= (0 == m_strCategory.Length)?"":string.Format(m_cstrCategoryXML, SecurityElement.Escape(m_strCategory));
				iElementCount							+= (0 == m_strCategory.Length)?0:1;

				strUTF									+= (0 == m_strInstanceID.Length)?"":string.Format(m_cstrInstanceXML, SecurityElement.Escape(m_strInstanceID));
				iElementCount							+= (0 == m_strInstanceID.Length)?0:1;

				strUTF									+= (0 == m_strValuesCollectedAt.Length)?"":string.Format(m_cstrCollectedXML, SecurityElement.Escape(m_strValuesCollectedAt));
				iElementCount							+= (0 == m_strValuesCollectedAt.Length)?0:1;

				strUTF									+= (0 == m_strName.Length)?"":string.Format(m_cstrNameXML, SecurityElement.Escape(m_strName));
				iElementCount							+= (0 == m_strName.Length)?0:1;

				// The check reads the property while the write reads the field. Both see the same
				// string, because the getter returns the field unchanged.
				strUTF									+= (0 == ProductLifeTimeUsage.Length)?"":string.Format(m_cstrProductLifeTimeUsageXML, SecurityElement.Escape(m_strProductLifeTimeUsage));
				iElementCount							+= (0 == ProductLifeTimeUsage.Length)?0:1;

				strUTF									+= (0 == LastInstallationDate.Length)?"":string.Format(m_cstrLastInstallationDateXML, SecurityElement.Escape(m_strLastInstallationDate));
				iElementCount							+= (0 == LastInstallationDate.Length)?0:1;

				strUTF									+= (0 == ProductLifeTimeUsageUnits.Length)?"":string.Format(m_cstrProductLifeTimeUsageUnitsXML, SecurityElement.Escape(m_strProductLifeTimeUsageUnits));
				iElementCount							+= (0 == ProductLifeTimeUsageUnits.Length)?0:1;

				strUTF									+= (0 == ProductLifeTimeUsageUnitsClass.Length)?"":string.Format(m_cstrProductLifeTimeUsageUnitsClassXML, SecurityElement.Escape(m_strProductLifeTimeUsageUnitsClass));
				iElementCount							+= (0 == ProductLifeTimeUsageUnitsClass.Length)?0:1;

				// Close the tags.
				strUTF									+= m_cstrCloseXML;

				// Check for count
				if (iElementCount == 0)
					strUTF = "";

				return strUTF;
			} // Property Get
		} //FormattedString

		/// <summary>
		/// Constructor for ObrefenCIM_ColorantSupply class.
		/// </summary>
		public ObrefenCIM_ColorantSupply()
		{
			// Every field starts as "", so a new object yields "" from FormattedString.
			m_strDescription			= "";
			m_strTonerInstallDate		= "";
			m_strType					= "";
			m_strColor					= "";
			m_strIndex					= "";
			m_strMarkerIndex			= "";
			m_strColorantIndex			= "";
			m_strSupplyClass			= "";
			m_strDeviceID				= "";
			m_strMaxCapacity			= "";
			m_strUnit					= "";
			m_strCurrentLevel			= "";
			m_strCategory				= "";
			m_strInstanceID				= "";
			m_strValuesCollectedAt		= "";
			m_strName					= "";

			m_strProductLifeTimeUsage	= "";
			m_strLastInstallationDate	= "";
			m_strProductLifeTimeUsageUnits = "";
			m_strProductLifeTimeUsageUnitsClass = "";
		}
		#region Properties
		
		/// <summary>
		/// Only the last four properties below turn null into "". The setters before them store
		/// null as given, and a null there makes FormattedString throw on Length. Assign "" to
		/// clear one of them.
		/// </summary>
		public string Description
		{
			get{return m_strDescription;}
			set{m_strDescription = value;}
		}

		public string TonerInstallDate
		{
			get{return m_strTonerInstallDate;}
			set{m_strTonerInstallDate = value;}
		}

		public string Type
		{
			get{return m_strType;}
			set{m_strType = value;}
		}

		public string Color
		{
			get{return m_strColor;}
			set{m_strColor = value;}
		}

		public string Index
		{
			get{return m_strIndex;}
			set{m_strIndex = value;}
		}

		public string MarkerIndex
		{
			get{return m_strMarkerIndex;}
			set{m_strMarkerIndex = value;}
		}

		public string ColorantIndex
		{
			get{return m_strColorantIndex;}
			set{m_strColorantIndex = value;}
		}

		public string SupplyClass
		{
			get{return m_strSupplyClass;}
			set{m_strSupplyClass = value;}
		}

		public string DeviceID
		{
			get{return m_strDeviceID;}
			set{m_strDeviceID = value;}
		}

		public string MaxCapacity
		{
			get{return m_strMaxCapacity;}
			set{m_strMaxCapacity = value;}
		}

		public string Unit
		{
			get{return m_strUnit;}
			set{m_strUnit = value;}
		}

		public string CurrentLevel
		{
			get{return m_strCurrentLevel;}
			set{m_strCurrentLevel = value;}
		}

		public string Category
		{
			get{return m_strCategory;}
			set{m_strCategory = value;}
		}

		public string InstanceID
		{
			get{return m_strInstanceID;}
			set{m_strInstanceID = value;}
		}

		public string ValuesCollectedAt
		{
			get{return m_strValuesCollectedAt;}
			set{m_strValuesCollectedAt = value;}
		}

		public string Name
		{
			get{return m_strName;}
			set{m_strName = value;}
		}

		public string ProductLifeTimeUsage
		{
			get{return m_strProductLifeTimeUsage;}
            set
            {
                // Null and "" are both stored as "", so this field can never be null.
                if (!string.IsNullOrEmpty(value))
                    m_strProductLifeTimeUsage = value;
                else
                    m_strProductLifeTimeUsage = "";
            }
		}

		public string LastInstallationDate
		{
			get{return m_strLastInstallationDate;}
			set
			{
				// This has the same effect as string.IsNullOrEmpty: null becomes "".
				if (value != null && value != "")
				{
					m_strLastInstallationDate = value;
				}
				else
					m_strLastInstallationDate = "";
			}
		}

		public string ProductLifeTimeUsageUnits
		{
			get{return m_strProductLifeTimeUsageUnits;}
            set
            {
                if (!string.IsNullOrEmpty(value))
                    m_strProductLifeTimeUsageUnits = value;
                else
                    m_strProductLifeTimeUsageUnits = "";
            }
		}

		public string ProductLifeTimeUsageUnitsClass
		{
			get{return m_strProductLifeTimeUsageUnitsClass;}
            set
            {
                if (!string.IsNullOrEmpty(value))
                    m_strProductLifeTimeUsageUnitsClass = value;
                else
                    m_strProductLifeTimeUsageUnitsClass = "";
            }
		}
	
		#endregion // Properties
	}
}
