using System;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;
using System.Security.AccessControl;
using librcw = Microsoft.Web.Administration;



//Logger
using Obrefen.Installer.Platform.InfoLogging;

using System.ServiceProcess;

namespace Obrefen.Installer.Platform.Core
{
	//Any Sql Server Specific methods that have been migrated Here.
	public class SqlCommands:Obrefen.Installer.Platform.InfoLogging.LoggingClass
	{
		/// <summary>
		/// The role name fills {0} twice, once as the column alias and once inside a quoted
		/// literal, and it is not escaped. Callers pass only fixed role names such as
		/// "loginmanager" and "dbmanager". When the current user holds the role, the query returns
		/// one row with the value 1. Otherwise it returns no rows.
		/// </summary>
		public static string QueryForRole = "SELECT 1 AS {0} FROM sys.database_role_members rmem JOIN sys.database_principals p ON rmem.role_principal_id = p.principal_id JOIN sys.database_principals m ON rmem.member_principal_id = m.principal_id WHERE p.name = '{0}' and m.name = CURRENT_USER";

		/// <summary>
		/// Escapes a value placed inside a bracketed identifier
		/// </summary>
		private static string EscapeIdentifier(string value)
		{
			// Doubling a closing bracket keeps the value inside [ ]. For example, a]b becomes
			// [a]]b].
			return value == null ? null : value.Replace("]", "]]");
		}

		/// <summary>
		/// Escapes a value placed inside a quoted string literal
		/// </summary>
		private static string EscapeLiteral(string value)
		{
			// Doubling a single quote keeps the value inside ' '. For example, O'Neil becomes
			// 'O''Neil'.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Executes a non query sqlserver command
		/// </summary>
		/// <param name="Command"></param>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static System.Object ExecuteNonQueryCommand(string Command,SqlConnection Connection)
		{
			logger.Output("[ExecuteNonQueryCommand]");
			logger.Output("Command: " + Command);
			
			using(SqlCommand lCommand = new SqlCommand(Command,Connection)) {
				lCommand.CommandType = CommandType.Text;
				System.Int32 result = lCommand.ExecuteNonQuery();
				
				logger.Output("Result: " + result.ToString() );
				return result;
			}
		}
		
		/// <summary>
		/// Executes a generic scalar command that doesnt require a field name to be passed
		/// </summary>
		/// <param name="sqlCommand"></param>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static System.Object ExecuteSQLScalarCommand(string sqlCommand, SqlConnection Connection)
		{
						
			using(SqlCommand lCommand = new SqlCommand(sqlCommand,Connection)) {
				lCommand.CommandType = CommandType.Text;
				return lCommand.ExecuteScalar();
			}
		}
		
		/// <summary>
		/// Executes a scalar sql command. ie a expected result is returned
		/// </summary>
		/// <param name="sqlCommand"></param>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static object ExecuteSQLScalarCommand(string sqlCommand, string FieldName, SqlConnection Connection)
		{
			logger.Output("[ExecuteSQLScalarCommand]sqlCommand: " + sqlCommand);
			logger.Output("[ExecuteSQLScalarCommand]FieldName: " + FieldName);

			object result = null;
			using(SqlCommand lCommand = new SqlCommand(sqlCommand,Connection)) {
				using(System.Data.IDataReader sqlReader = lCommand.ExecuteReader()) {
					// Every row is read and only the value from the last row is kept. If there are
					// no rows, the result is null.
					while (sqlReader.Read()) {
						result =  sqlReader[FieldName];
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Gest the default login domain of a sql Server
		/// </summary>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static string GetSqlDomain(SqlConnection Connection)
		{
			logger.Output("[GetSqlDomain]");
			// xp_loginconfig returns name and config_value rows. The value comes from the
			// config_value column.
			return Convert.ToString(ExecuteSQLScalarCommand("xp_loginconfig  'default domain'", "config_value", Connection));
		}

		/// <summary>
		/// Returns the sql server edition
		/// Express ==  Private uint SQLENGINE_EXPRESS_EDITION = 4;
		/// </summary>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static int GetSqlEngineEdition(SqlConnection Connection)
		{
			logger.Output("[GetSqlDomain]");
			return Convert.ToUInt16(ExecuteSQLScalarCommand("SELECT SERVERPROPERTY('EngineEdition')", Connection));
		}
		
		/// <summary>
		/// Gets the clr enabled state of the server
		/// </summary>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static int GetClrState(SqlConnection Connection)
		{
			logger.Output("[GetClrState]");
			// run_value is the setting in effect now, not the configured value that is still
			// waiting for RECONFIGURE.
			return Convert.ToInt32(ExecuteSQLScalarCommand("sp_configure 'clr enabled'", "run_value", Connection));
		}
		
		/// <summary>
		/// Returns the machine name of the sql server
		/// </summary>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static string GetSqlMachineName(SqlConnection Connection)
		{
			logger.Output("[GetSqlMachineName]");
			return Convert.ToString(ExecuteSQLScalarCommand("SELECT SERVERPROPERTY('machinename');", Connection));
		}
		
		public static bool IsUserSaAzure(SqlConnection Connection)
		{
			try{
				int isLoginManager = -1;
				int isDBManager = -1;
				using(SqlCommand lCommand = new SqlCommand(String.Format(QueryForRole, "loginmanager"),Connection)) {
					lCommand.CommandType = CommandType.Text;
					// When the user is not a member, no row comes back and ExecuteScalar returns
					// null. Unboxing null to int throws, so a missing role ends in the catch block
					// and the method returns false.
					isLoginManager = (int)lCommand.ExecuteScalar();
					logger.Output("login:" + isLoginManager.ToString());
				}
				using(SqlCommand lCommand = new SqlCommand(String.Format(QueryForRole, "dbmanager"),Connection)) {
					lCommand.CommandType = CommandType.Text;
					isDBManager = (int)lCommand.ExecuteScalar();
					logger.Output("dbman:" + isDBManager.ToString());
				}
				// Both roles are required. Holding only one of them still returns false.
				if( isLoginManager == 1 && isDBManager == 1){
					return true;
				}
			}
			catch ( Exception ex ){
				logger.OutputError("[IsUserSaAzure]exception: " + ex.Message);
			}

			return false;
		}
			
		/// <summary>
		/// Checks if user is sa. Uses generical "xp_logininfo"
		/// </summary>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static bool IsUserSA(SqlConnection Connection)
		{
			logger.Output("[IsUserSA]");
			bool result = false;
			try
			{
				using(SqlCommand lCommand = new SqlCommand("xp_logininfo",Connection)) {
					lCommand.CommandType = CommandType.Text;
					lCommand.ExecuteNonQuery();
					result = true;
					logger.Output("User evaluates to sa");
				}
			}
			catch ( Exception ex ){
				logger.OutputError("[IsUserSA]exception: " + ex.Message);
			}
			return result;
		}
		
		/// <summary>
		/// Get SQL Server Version for a NT Auth Connection
		/// </summary>
		/// <param name="SqlServerName"></param>
		/// <returns></returns>
		public static string GetSqlServerVersionNT(string SqlServerName)
		{
			logger.Output("[GetSqlServerVersionNT]");
			logger.Output("SqlServerName: " +SqlServerName);
			string result = null;
			using (SqlConnection LocalConnection = ObrefenSql.ConnectionStrings.NtAuth(SqlServerName,"master"))
			{
				result = GetSqlServerVersion(SqlServerName,LocalConnection);
				LocalConnection.Close();
			}
			return result;
		}
		
		/// <summary>
		/// Gets SQL Server Version using the selected EndPoint
		/// </summary>
		/// <param name="SqlServerName"></param>
		/// <param name="Connection"></param>
		/// <returns></returns>
		public static string GetSqlServerVersion(string SqlServerName, SqlConnection Connection)
		{
			logger.Output("[GetSqlServerVersion]");
			logger.Output("SqlServerName: " +SqlServerName);
			string result = null;
			using (SqlCommand sqlCommand = new SqlCommand("SELECT SERVERPROPERTY('ProductVersion')", Connection))
			{
				sqlCommand.CommandType = CommandType.Text;
				result = Convert.ToString( sqlCommand.ExecuteScalar() );
			}
			logger.Output("SqlServerVersion: " + result);
			return result;
		}
		
		/// <summary>
		/// Gets all databases found on this server and returns them in an arraylist
		/// </summary>
		/// <param name="connection"></param>
		/// <returns></returns>
		public static System.Collections.ArrayList GetAllDatabases(SqlConnection connection)
		{
			
			ArrayList result = new ArrayList();
			try {
				using(SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases", connection))
				{
					using(SqlDataReader reader = cmd.ExecuteReader())
					{
						while(reader.Read())
						{
							// The cast assumes name is never DBNull, which holds for
							// sys.databases.
							string databaseName = (string)reader["name"];
							Logging.Output("Adding database: " + databaseName);
							result.Add(databaseName);
						}
					}
				}
			}
			catch ( Exception ex ) {
				// Any failure is logged and the partial or empty list is returned. An empty list
				// makes DeleteExistingDatabase drop nothing.
				Logging.OutputError("[GetAllDatabases]exception: " + ex.ToString() );
			}
			return result;
		}
		
		
		public static void CreateBlankDatabase(string ServerName, string NewDatabaseName, string UserName, string Password)
		{
			logger.Output("[CreateDatabase]");
			logger.Output("NewDatabaseName: " + NewDatabaseName);
			
			string tmpdbName = NewDatabaseName;
			using (SqlConnection Connection = (String.IsNullOrEmpty(UserName) || String.IsNullOrEmpty(Password) )?ObrefenSql.ConnectionStrings.NtAuth(ServerName,"master"):ObrefenSql.ConnectionStrings.SqlAuth(ServerName,"master",UserName,Password))
			{
				//We will attempt up to 24 times to create this database
				for (int i=0; i <= 24; i++)
				{
					if ( i == 24 ){
						throw new Exception("DBCount limit exceeded in CreateDatabase");
					}
					
					try
					{
						if (i > 0) {
							tmpdbName = NewDatabaseName + i.ToString();
						}

						// Each attempt creates the database under the temporary name first.
						ExecuteNonQueryCommand(string.Format("CREATE DATABASE  [{0}]", EscapeIdentifier(tmpdbName)), Connection);
						logger.Output("Successfully created database: " + NewDatabaseName);

						if (i > 0)
						{
							// A retry that succeeds under a suffixed name, such as Prod3, is
							// renamed back to the requested name. If the rename fails, the
							// SqlException is handled by the catch block below.
							ExecuteNonQueryCommand(string.Format("sp_renamedb '{0}','{1}'", EscapeLiteral(tmpdbName), EscapeLiteral(NewDatabaseName)), Connection);
						}
						break; //we have completed the task
					}
					catch (SqlException sqlErr) {
						logger.Output("System.Data.SqlClient.SqlException - err.ErrorCode=" + sqlErr.ErrorCode );
						logger.Output("System.Data.SqlClient.SqlException - err.Number=" + sqlErr.Number );
						logger.Output("System.Data.SqlClient.SqlException - err.Message=" + sqlErr.Message );
						// 5170, 1802 and 1801 mean the files or the name are already in use, so
						// the next suffix is tried. Any other SqlException stops the loop.
						// Exceptions that are not SqlException are not caught here.
						if( sqlErr.Number == 5170 ||
						    sqlErr.Number == 1802 ||
						    sqlErr.Number == 1801
						  ) { //Database already exists. share violation. file is locked.
							// Error 1801 on the very first try means the requested name itself
							// already exists. Retrying would only create a suffixed copy that
							// could not be renamed back, so the method throws instead.
							if( sqlErr.Number == 1801 && i == 0) { //This is the original failure loc. All others after that should be alias
								logger.OutputError( "Possible Logical Name exists for orignal named db?");
								throw new Exception("Possible Logical Name exists for orignal named db?");
							}
							continue; //we can just attempt to loop around
						}
						logger.OutputError("[CreateDatabase] Untrapped error");
						throw new Exception("[CreateDatabase] Untrapped error");
					}
				}
			}
			logger.Output("[CreateBlankDB]success");
		}


		public static void DeleteExistingDatabase(string ServerName, string DatabaseName, string UserName, string Password)
		{
			using (SqlConnection Connection = (String.IsNullOrEmpty(UserName) || String.IsNullOrEmpty(Password) )?ObrefenSql.ConnectionStrings.NtAuth(ServerName,"master"):ObrefenSql.ConnectionStrings.SqlAuth(ServerName,"master",UserName,Password))
			{
				ArrayList _Databases = GetAllDatabases(Connection);
				foreach(string s in _Databases)
				{
					// The name comparison ignores case.
					if (String.Compare(s, DatabaseName,true) == 0)
					{
						// Setting the database offline with ROLLBACK IMMEDIATE ends other sessions
						// and rolls back their work. Without this, DROP would fail while any
						// connection is using the database.
						ExecuteNonQueryCommand(String.Format("ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE",EscapeIdentifier(DatabaseName)),Connection);
						ExecuteNonQueryCommand(String.Format("DROP DATABASE [{0}]",EscapeIdentifier(DatabaseName)),Connection);
					}
				}
			}
		}
		
		/// <summary>
		/// Creates a NT user with the permission to connect to sever..
		/// </summary>
		/// <param name="NtLoginAccount"></param>
		/// <param name="SqlServerName"></param>
		/// <param name="DatabaseName"></param>
		public static void CreateNTRunTimeAccount(string NtLoginAccount, string SqlServerName, string DatabaseName, string Alias, string UserName, string Password)
		{
			logger.Output("[CreateNTRunTimeAccount]");
			logger.Output("pvLoginName: " + NtLoginAccount);
			logger.Output("pvDbName: " + DatabaseName);
			logger.Output("pvAlias: " + Alias);
	
			using (SqlConnection Connection = (String.IsNullOrEmpty(UserName) || String.IsNullOrEmpty(Password) )?ObrefenSql.ConnectionStrings.NtAuth(SqlServerName,DatabaseName):ObrefenSql.ConnectionStrings.SqlAuth(SqlServerName,DatabaseName,UserName,Password))
			{
				//Make sure database exists and change to that database.
				ExecuteNonQueryCommand(String.Format("USE [{0}]",EscapeIdentifier(DatabaseName)),Connection);

				logger.Output("Check if log in exsists");
				// The count decides between creating a new Windows login and re-granting CONNECT
				// SQL to an existing one.
				object tObjResult = ExecuteSQLScalarCommand(String.Format("SELECT COUNT(*) FROM [MASTER].[DBO].[SYSLOGINS] WHERE LOGINNAME = '{0}'",EscapeLiteral(NtLoginAccount)),Connection);
				logger.Output("tObjResult:" + tObjResult.ToString());
				if( int.Parse(tObjResult.ToString()) == 0 ) {
					ExecuteNonQueryCommand(String.Format("CREATE LOGIN [{0}] FROM WINDOWS WITH DEFAULT_DATABASE=[{1}]",EscapeIdentifier(NtLoginAccount),EscapeIdentifier(DatabaseName)),Connection);
				}
				else{
					//Login exists. Try creating user mapping.
					ExecuteNonQueryCommand("USE[Master]",Connection);
					ExecuteNonQueryCommand(String.Format("GRANT CONNECT SQL TO [{0}]",EscapeIdentifier(NtLoginAccount)),Connection);
					ExecuteNonQueryCommand(String.Format("USE [{0}]",EscapeIdentifier(DatabaseName)),Connection);
				}

				//See if user already exists for this login..
				tObjResult = ExecuteSQLScalarCommand(String.Format("SELECT sys.database_principals.name FROM sys.database_principals LEFT OUTER JOIN sys.syslogins ON sys.database_principals.sid = sys.syslogins.sid where sys.syslogins.name = '{0}'",EscapeLiteral(NtLoginAccount)),Connection);
				if( tObjResult != null ){

					logger.Output("tObjResult:" + tObjResult.ToString());
					// A login that maps to dbo already owns the database, so nothing is changed.
					if ( tObjResult.ToString() == "dbo") {
						//we dont care. they are already dbo
						return;
					}

					
					logger.Output("Existing User mapped for login found called:" + tObjResult);
					// An existing mapped user is given db_owner instead of creating a second user.
					ExecuteNonQueryCommand(String.Format("sp_addrolemember 'db_owner','{0}'",EscapeLiteral((String)tObjResult)),Connection);
					logger.Output("[Success] db_owner role succesfully applied to user:" + tObjResult);
					return;
				}

				string _Alias = Alias;
				tObjResult = ExecuteSQLScalarCommand(String.Format("SELECT count(*) FROM sys.database_principals where name='{0}'",EscapeLiteral(Alias)),Connection);

				logger.Output("tObjResult:" + tObjResult.ToString());
				// The requested alias is taken by a principal that is not mapped to this login. A
				// different user name has to be generated.
				if( int.Parse(tObjResult.ToString()) >= 1)
				{
					//Display an error message regarding mismatching alias names!
					logger.Output("A alias already exists matching this login but assigned to a different login");
					// There are at most 20 random names. The first one not found in
					// sys.database_principals is used.
					for (int i = 0; i < 20; i++)
					{
						logger.Output("Try to create user with a diffferent name as the login account");
						// The format "" is the default "D" format, and removing the hyphens leaves
						// 32 hex characters. Substring(1, 4) takes characters 2 to 5. For example,
						// 3f2504e0... gives ObrefenDBRunAsf250.
						_Alias = "ObrefenDBRunAs" + Guid.NewGuid().ToString("").Replace("-", "").Replace("{", "").Substring(1, 4);
						logger.Output("User alias:" + _Alias);
						
						tObjResult = ExecuteSQLScalarCommand(String.Format("SELECT count(*) FROM sys.database_principals where name='{0}'",EscapeLiteral(_Alias)),Connection);
						if( int.Parse(tObjResult.ToString()) == 0 ) {
							
							// sp_adduser takes the login and then the user name, so the generated
							// user is mapped to the Windows login.
							ExecuteNonQueryCommand(String.Format("sp_adduser '{0}','{1}'",EscapeLiteral(NtLoginAccount),EscapeLiteral(_Alias)),Connection);
							logger.Output("new alias user '" + _Alias + "' created for login:" + NtLoginAccount);

							ExecuteNonQueryCommand(String.Format("sp_addrolemember 'db_owner','{0}'",EscapeLiteral(_Alias)),Connection);
							logger.Output("[Success]  db_owner role succesfully applied to user:" + _Alias);
							return;
						}
						
					}
					throw new Exception("[EstablishRunTimeUserAccount] Exceeded maximun # of alias attempts!");
					
				}
				
				//lets just try to give login the benefit of the doubt and create a user by the login's name
				try{
					logger.Output("Try to create user with the same name as the login account");
					// The user is created under Alias, which is free at this point. Any failure is
					// reported as a generic exception that carries only the login name, and the
					// original message appears only in the log.
					ExecuteNonQueryCommand(String.Format("sp_adduser '{0}','{1}'",EscapeLiteral(NtLoginAccount),EscapeLiteral(Alias)),Connection);
					logger.Output("new alias user '" + Alias + "' created for login:" + NtLoginAccount);
					ExecuteNonQueryCommand(String.Format("sp_addrolemember 'db_owner','{0}'",EscapeLiteral(Alias)),Connection);
					logger.Output("[Success]  db_owner role succesfully applied to user:" + Alias);
					return;
				}
				catch ( Exception ex ){
					logger.Output("[CreateNewUserLogin]exception: " + ex.Message);
					throw new Exception("[CreateNewUserLogin]Unable to create login for user: " + NtLoginAccount);
				}
			}
			return;
		}
	}
}
