using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;



namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for GlobalSettingsDB.
	/// </summary>
	class GlobalSettingsDB:BaseDB,IGlobalSettingsDB
	{
		public  GlobalSettingsDB(string  DSN):base(DSN)
		{
	
		}

		public bool UpdateValue(string name, string value)
		{
			string sqlStmnt = @"UPDATE [globalsettings] SET gs_value = @gs_value WHERE gs_name = @gs_name ";
            List<SqlParameter> paraList = new List<SqlParameter>();
            paraList.Add(new SqlParameter("@gs_value", value));
            paraList.Add(new SqlParameter("@gs_name", name));

            // This is an upsert done without a transaction. When no row is updated a new one is
            // inserted, marked restorable, with an empty type. Two concurrent callers for a new
            // name can both insert.
            if (SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sqlStmnt, paraList) < 1)
            {
				string sqlStmnt1 = @"INSERT INTO [globalsettings] (gs_value, gs_name, gs_type, gs_restorable) VALUES ( @gs_value,@gs_name,@gs_type,@gs_restorable)";
                List<SqlParameter> paraList1 = new List<SqlParameter>();
                paraList1.Add(new SqlParameter("@gs_value", value));
                paraList1.Add(new SqlParameter("@gs_name", name));
                paraList1.Add(new SqlParameter("@gs_type", String.Empty));
                paraList1.Add(new SqlParameter("@gs_restorable", 1));
				if( SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sqlStmnt1, paraList1) < 1)
					return false;
		}

			return true;
	}

		public bool UpdateValue(string name, string value, System.Type type)
		{
			string sqlStmnt = @"UPDATE [globalsettings] SET gs_value = @gs_value WHERE gs_name = @gs_name ";
            List<SqlParameter> paraList = new List<SqlParameter>();
			paraList.Add(new SqlParameter("@gs_value",value ));
			paraList.Add(new SqlParameter("@gs_name",name )); 
           

			if(SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sqlStmnt, paraList) < 1)
			{
				// A null type is stored as an empty string, and otherwise the full type name is
				// stored.
				string t="";
				if( type!=null )
					t=type.ToString();

				string sqlStmnt1 = @"INSERT INTO [globalsettings] (gs_value, gs_name, gs_type, gs_restorable) VALUES ( @gs_value,@gs_name,@gs_type,@gs_restorable)";
			List<SqlParameter> paraList1 = new List<SqlParameter>();			
			paraList1.Add(new SqlParameter("@gs_value",value));			
			paraList1.Add(new SqlParameter("@gs_name",name)); 
			paraList1.Add(new SqlParameter("@gs_type",t));
			paraList1.Add( new SqlParameter("@gs_restorable", 1));

            if (SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sqlStmnt1, paraList1) < 1)
					return false;
		}
			return true;
		}

		/// <summary>
		/// Returns null when no row matches and DBNull when the stored value is NULL, so callers
		/// must handle both.
		/// </summary>
		public object GetValueByName(string name)
		{
			// Assumes DSN is prepopulated
			string sqlStmnt = @"SELECT gs_value FROM [globalsettings] WHERE gs_name = @gs_name";
			using (SqlConnection sqlConn = new SqlConnection(Dsn))
			{
				using (SqlCommand sqlComm = new SqlCommand(sqlStmnt, sqlConn))
				{
					sqlComm.CommandType = CommandType.Text;
					// A null name becomes DBNull, and because "= NULL" never matches in SQL, that
					// lookup returns null.
					sqlComm.Parameters.AddWithValue("@gs_name", (object)name ?? DBNull.Value);
					sqlComm.Connection.Open();
					return sqlComm.ExecuteScalar();
				}
			}

		}

		
	}
}
