using Obrefen.CWW.CWWLib.Objects.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class holds all operations in the config set device accounting configuration database
	/// </summary>
	public class ConfigSetDeviceAccountingConfDB : BaseDB , IConfigSetDeviceAccountingConfDB
	{
        /// <summary>
        /// Set once in the constructor and used by every forwarding member.
        /// </summary>
        private IConfigSetDeviceAccountingConfDB configSetDeviceAccountingConfDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
        public ConfigSetDeviceAccountingConfDB(string Dsn) : base(Dsn)
		{
            // Picks the SQL Server or compact implementation for this Dsn; the cast yields null if
            // the result does not match the interface.
            configSetDeviceAccountingConfDB = CreateDatabaseObject(
                typeof(Sql.ConfigSetDeviceAccountingConfDB),
                typeof(SqlCe.ConfigSetDeviceAccountingConfDB)) as IConfigSetDeviceAccountingConfDB;
		}

		/// <summary>
		/// Add a config set device accounting config record
		/// </summary>
		/// <param name="configSet">An agent config set</param>
		public void Add(ConfigSetDeviceAccountingConf configSet)
		{
			configSetDeviceAccountingConfDB.Add(configSet);
		}

		/// <summary>
		/// Get a configset and populate the members in the object
		/// </summary>
		/// <param name="configSetId">Config set ID</param>
		/// <returns>the config set</returns>
		public ConfigSetDeviceAccountingConf Get(int configSetId)
		{
			return configSetDeviceAccountingConfDB.Get(configSetId);
		}
		/// <summary>
		/// The result is the back end's own check, passed through unchanged.
		/// </summary>
		public bool TestMe()
		{
			return configSetDeviceAccountingConfDB.TestMe();
		}
		/// <summary>
		/// Update an existing config set instance
		/// </summary>
		/// <param name="configSet">The existing agent config set instance</param>
		public void Update(ConfigSetDeviceAccountingConf configSet)
		{
			configSetDeviceAccountingConfDB.Update(configSet);
		}
	}
}
