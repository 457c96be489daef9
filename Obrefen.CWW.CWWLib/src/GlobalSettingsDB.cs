using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class handles all Db operations related to the global settings table
	/// </summary>
	public class GlobalSettingsDB : BaseDB , IGlobalSettingsDB
	{
        /// <summary>
        /// Holds the global-settings back end chosen for this Dsn.
        /// </summary>
        private IGlobalSettingsDB devDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
        public GlobalSettingsDB(string Dsn) : base(Dsn)
		{
            devDB = CreateDatabaseObject(
               typeof(Sql.GlobalSettingsDB),
               typeof(SqlCe.GlobalSettingsDB)) as IGlobalSettingsDB;
		}

		public bool UpdateValue(string name, string value)
		{
			return devDB.UpdateValue(name, value);
		}

		/// <summary>
		/// This overload also sends the value's type, which the back end receives alongside the
		/// string value.
		/// </summary>
		public bool UpdateValue(string name, string value, Type type)
		{
			return devDB.UpdateValue(name, value, type);
		}

		/// <summary>
		/// Returns a plain object; the caller must cast it to the expected type.
		/// </summary>
		public object GetValueByName(string name)
		{
			return devDB.GetValueByName(name);
		}

	}
}
