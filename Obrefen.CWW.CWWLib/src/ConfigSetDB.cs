using System.Data;

using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class manages all operations related to Config Set table
	/// </summary>
	public class ConfigSetDB : BaseDB , IConfigSetDB
	{
        /// <summary>
        /// Set only in the constructor; every member forwards to it.
        /// </summary>
        private IConfigSetDB configSetDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
        public ConfigSetDB(string Dsn) : base(Dsn)
		{
            // The "as" cast gives null if the selected type does not implement IConfigSetDB, and
            // later calls would then fail with NullReferenceException.
            configSetDB = CreateDatabaseObject(
                typeof(Sql.ConfigSetDB),
                typeof(SqlCe.ConfigSetDB)) as IConfigSetDB;
		}

		/// <summary>
		/// Deletes the configSetID even if it is currently in use.
		/// </summary>
		/// <param name="cs_ConfigSetID">ID</param>
		public void Delete(int cs_ConfigSetID)
		{
			// Removes the set even when it is in use; use DeleteIfNotActive to keep sets that are
			// still referenced.
			configSetDB.Delete(cs_ConfigSetID);
		}

		/// <summary>
		/// If configset is not in use, delete it.
		/// </summary>
		/// <param name="cs_ConfigSetID"></param>
		public void DeleteIfNotActive(int cs_ConfigSetID)
		{
			configSetDB.DeleteIfNotActive(cs_ConfigSetID);
		}

		/// <summary>
		/// Delete incomplete sets so that they don't get used by mistake.
		/// </summary>
		public void DeleteIncompleteSets()
		{
			configSetDB.DeleteIncompleteSets();
		}

		/// <summary>
		/// checks if Configset name already exists
		/// </summary>
		/// <param name="cs_type">type of discovery</param>
		/// <param name="cs_name">config set name</param>
		/// <returns>true if it exists else false</returns>
		public bool Exists(int cs_type,string cs_name)
		{
			return configSetDB.Exists(cs_type,cs_name);
		}

		/// <summary>
		/// checks if Configset name already exists but is not the same as configSetID passed
		/// </summary>
		/// <param name="cs_type">type of discovery</param>
		/// <param name="cs_name">name</param>
		/// <param name="cs_configSetID">The same ID we don't want to count</param>
		/// <returns>true if it exists else false</returns>
		public bool ExistsButNotConfigSetID(int cs_type,string cs_name, int cs_configSetID)
		{
			// Passing the set's own ID lets a rename keep its current name without being reported
			// as a duplicate.
			return configSetDB.ExistsButNotConfigSetID(cs_type,cs_name,cs_configSetID);
		}

		/// <summary>
		/// Gets a config set based on ConfigSetID
		/// </summary>
		/// <param name="cs_ConfigSetID">ConfigSetID</param>
		/// <returns>a data reader over the config set</returns>
		public IDataReader Get(int cs_ConfigSetID)
		{
			return configSetDB.Get(cs_ConfigSetID);
		}

		/// <summary>
		/// The settings type is nested in this class, so both back ends depend on
		/// ConfigSetDB.ScanServiceSettings.
		/// </summary>
		public ConfigSetDB.ScanServiceSettings GetScanServiceSettings(int ConfigSetID)
		{
			return configSetDB.GetScanServiceSettings(ConfigSetID);
		}

		/// <summary>
		/// Inserts a new discovery config set
		/// </summary>
		/// <param name="cs_type">integer representing discovery type</param>
		/// <param name="cs_name">Config set name</param>
		/// <param name="cs_ownerName">ownerName</param>
		/// <param name="cs_ownerURL">Owner Web address</param>
		/// <param name="cs_ownerEmail">at least 7-character Owners email</param>
		/// <param name="cs_ownerLocation">owner location</param>
		/// <param name="cs_ownerPhone">phone number at least 1-character</param>
		/// <param name="cs_comment">comment</param>
		/// <returns>the result of the insert</returns>
		public int Insert(int cs_type,
			string cs_name, string cs_ownerName, 
			string cs_ownerURL, string cs_ownerEmail, string cs_ownerLocation,
			string cs_ownerPhone, string cs_comment)
		{
			return configSetDB.Insert(cs_type, cs_name, cs_ownerName,
				cs_ownerURL, cs_ownerEmail, cs_ownerLocation,
				cs_ownerPhone, cs_comment);
		
		}

		/// <summary>
		/// Saves the scan service settings
		/// </summary>
		/// <param name="Settings"></param>
		public void SaveScanServiceSettings(ConfigSetDB.ScanServiceSettings Settings)
		{
			configSetDB.SaveScanServiceSettings(Settings);
		}

		/// <summary>
		/// Updates a discovery config set
		/// NOTE: Updating one physical printer config set may affect other NPAs if they
		/// use the same config set.
		/// </summary>
		/// <param name="cs_ConfigSetID">The ID of the config set</param>
		/// <param name="cs_name">Config set name</param>
		/// <param name="cs_ownerName">ownerName</param>
		/// <param name="cs_ownerURL">Owner Web address</param>
		/// <param name="cs_ownerEmail">at least 7-character Owners email</param>
		/// <param name="cs_ownerLocation">owner location</param>
		/// <param name="cs_ownerPhone">phone number at least 1-character</param>
		/// <param name="cs_comment">comment</param>
		public void Update(int cs_ConfigSetID,
			string cs_name, string cs_ownerName, string cs_ownerURL,
			string cs_ownerEmail, string cs_ownerLocation, string cs_ownerPhone, string cs_comment)
		{
			configSetDB.Update(cs_ConfigSetID, cs_name, cs_ownerName,
				cs_ownerURL, cs_ownerEmail, cs_ownerLocation,
				cs_ownerPhone, cs_comment);
		}

		/// <summary>
		/// returns the datatable having the device account configuration
		/// </summary>
		/// <param name="summaryConfigset"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public DataTable GetConfigSetSummary(string summaryConfigset, string LangID)
		{
			return configSetDB.GetConfigSetSummary(summaryConfigset, LangID);
		}

		#region ScanServiceSettings

		/// <summary>
		/// Definition of scan service settings
		/// </summary>
		public class ScanServiceSettings
		{
			/// <summary>
			/// Holds the ConfigSetID
			/// </summary>
			public int	ConfigSetID;

			/// <summary>
			/// ...can scan to file?
			/// </summary>
			public bool ScanToFile;

			/// <summary>
			/// ...can scan to fax?
			/// </summary>
			public bool ScanToFax;
			
			/// <summary>
			/// ...can scan to email?
			/// </summary>
			public bool ScanToEmail;
			
			/// <summary>
			/// ...can scan to internet?
			/// </summary>
			public bool ScanToInternet;
			
			/// <summary>
			/// ...can scan to internet and receive?
			/// </summary>
			public bool ScanToInternetReceive;

			/// <summary>
			/// Constructor
			/// </summary>
			public ScanServiceSettings()
			{
			}

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="ID">Config set ID</param>
			public ScanServiceSettings(int ID)
			{
				// Only the ID is set; every scan flag starts false until it is assigned or loaded.
				this.ConfigSetID = ID;
			}
		}
		#endregion ScanServiceSettings
	}
}
