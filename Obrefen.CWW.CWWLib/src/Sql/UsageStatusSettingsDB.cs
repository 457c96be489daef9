using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Access to the usage status settings table.
	/// </summary>
    internal class UsageStatusSettingsDB : BaseDB, IUsageStatusSettingsDB
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="DSN"></param>
        public UsageStatusSettingsDB(string DSN) : base(DSN)
        {
        }

		/// <summary>
		/// insert/update value for specific name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <returns>bool</returns>
		public bool UpdateValue(string name, string value)
		{
			// The update runs first, and an insert is tried only when it touches no row, so an
			// existing name is overwritten rather than duplicated.
			string SQLString = "UPDATE [UsageStatusSettings] SET us_value = @us_value WHERE us_name = @us_name ";
			List<SqlParameter> param = new List<SqlParameter>();
			param.Add(new SqlParameter("@us_value", value));
			param.Add(new SqlParameter("@us_name", name));
			// Fewer than one affected row means the name is not stored yet; this check and the
			// insert are two separate commands with no lock between them.
			if (1 > SqlUtils.ExecuteSQLNonQuery(Dsn, 
				CommandType.Text, 
				SQLString,
				param))
			{
				//insert new.
				string SQLString2 = "INSERT INTO [UsageStatusSettings] (us_value, us_name) VALUES ( @us_value,@us_name)";
				List<SqlParameter> param2 = new List<SqlParameter>();
				param2.Add(new SqlParameter("@us_value", value));
				param2.Add(new SqlParameter("@us_name", name));
				// False is returned only when both the update and the insert affect no row.
				if (1 > SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, SQLString2,param2))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// get value by name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public object GetValueByName(string name)
		{
			using (SqlConnection connection = new SqlConnection(Dsn))
			{
				// ExecuteScalar gives null when no row matches and DBNull when the stored value is
				// NULL, so callers must handle both.
				using (SqlCommand command = new SqlCommand("SELECT us_value FROM [UsageStatusSettings] WHERE us_name = @us_name", connection))
				{
					// A null name is sent as DBNull, and "us_name = NULL" matches no row in SQL,
					// so the result is null.
					command.Parameters.AddWithValue("@us_name", (object)name ?? DBNull.Value);
					command.CommandType = CommandType.Text;
					command.Connection.Open();
					return command.ExecuteScalar();
				}
			}
		}


	}
}
