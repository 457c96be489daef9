using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
	public class ObrefenSql : LoggingClass
	{
		public class ConnectionStrings : LoggingClass
		{
			public static SqlConnection NtAuth(string ServerName, string Database)
			{
				logger.Output("Creating NT Auth connection string", null);
				logger.Output("ServerName: " + ServerName, null);
				logger.Output("Database: " + Database, null);

				var Builder = new SqlConnectionStringBuilder();
				Builder.DataSource = ServerName;
				// The session language is forced to English so server messages and date handling
				// do not depend on the login's default language.
				Builder.CurrentLanguage = "English";
				Builder.InitialCatalog = Database;
				// Pooling is off so each returned connection is a fresh physical session and
				// closing it ends the session on the server.
				Builder.Pooling = false;
				Builder.IntegratedSecurity = true;

				var Connection = new SqlConnection(Builder.ConnectionString);
				// The connection is opened before return; the caller owns it and must dispose it,
				// and open failures propagate to the caller.
				Connection.Open();
				logger.Output("NT Connection opened", null);
				return Connection;
			}

			public static SqlConnection SqlAuth(string ServerName, string Database, string UserName, string Password)
			{
				logger.Output("Creating Sql Auth connection string", null);

				logger.Output("ServerName: " + ServerName, null);
				logger.Output("Database: " + Database, null);
				// The password is deliberately left out of the log.
				logger.Output("UserName: " + UserName, null);

				var Builder = new SqlConnectionStringBuilder();
				Builder.DataSource = ServerName;
				Builder.CurrentLanguage = "English";
				Builder.InitialCatalog = Database;
				Builder.Pooling = false;
				Builder.UserID = UserName;
				Builder.Password = Password;

				var Connection = new SqlConnection(Builder.ConnectionString);
				Connection.Open();
				logger.Output("SQL Authentication Connection opened", null);
				return Connection;
			}
		}



		public static string GetVersion(string SqlBuildNumberOrVersion)
		{
			logger.Output("[GetVersion]", null);
			logger.Output("Microsoft Sql Server version number: " + SqlBuildNumberOrVersion, null);

			string CalculatedSQLServerVersion = string.Empty;

			// Later checks can overwrite earlier ones: "10.50.x" starts with "10." and is first
			// named 2008, then corrected by the "10.5" block, so that block must stay after the
			// "10." one.
			try
			{
				// Unknown or unmatched builds return an empty string; spaces are removed only for
				// the prefix test, not for the VersionToLong comparisons.
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("8."))
				{
					CalculatedSQLServerVersion = "2000";
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("9."))
				{
					CalculatedSQLServerVersion = "2005";
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("10."))
				{
					// Thresholds go from highest to lowest so the first match names the newest
					// service pack reached, e.g. "10.0.5500.0" gives "2008 SP3".
					if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.0.6000.29"))
					{
						CalculatedSQLServerVersion = "2008 SP4";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.0.5500"))
					{
						CalculatedSQLServerVersion = "2008 SP3";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.0.4000"))
					{
						CalculatedSQLServerVersion = "2008 SP2";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.0.2531"))
					{
						CalculatedSQLServerVersion = "2008 SP1";
					}
					else
					{
						CalculatedSQLServerVersion = "2008";
					}
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("10.5"))
				{
					if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.50.6000.34"))
					{
						CalculatedSQLServerVersion = "2008R2 SP3";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.50.4000"))
					{
						CalculatedSQLServerVersion = "2008R2 SP2";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("10.50.2500"))
					{
						CalculatedSQLServerVersion = "2008R2 SP1";
					}
					else
					{
						CalculatedSQLServerVersion = "2008R2";
					}
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("11.0"))
				{
					if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("11.0.7001"))
					{
						CalculatedSQLServerVersion = "2012 SP4";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("11.0.6020"))
					{
						CalculatedSQLServerVersion = "2012 SP3";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("11.0.5058"))
					{
						CalculatedSQLServerVersion = "2012 SP2";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("11.0.3000"))
					{
						CalculatedSQLServerVersion = "2012 SP1";
					}
					else
					{
						CalculatedSQLServerVersion = "2012";
					}
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("12.0"))
				{
					if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("12.0.6024"))
					{
						CalculatedSQLServerVersion = "2014 SP3";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("12.0.5000"))
					{
						CalculatedSQLServerVersion = "2014 SP2";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("12.0.4100.1"))
					{
						CalculatedSQLServerVersion = "2014 SP1";
					}
					else
					{
						CalculatedSQLServerVersion = "2014";
					}
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("13.0"))
				{
					if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("13.0.5026.0"))
					{
						CalculatedSQLServerVersion = "2016 SP2";
					}
					else if (Helpers.VersionToLong(SqlBuildNumberOrVersion) >= Helpers.VersionToLong("13.0.4001"))
					{
						CalculatedSQLServerVersion = "2016 SP1";
					}
					else
					{
						CalculatedSQLServerVersion = "2016";
					}
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("14.0"))
				{
					CalculatedSQLServerVersion = "2017";
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("15.0"))
				{
					CalculatedSQLServerVersion = "2019";
				}
				if (SqlBuildNumberOrVersion.Replace(" ", "").StartsWith("16.0"))
				{
					CalculatedSQLServerVersion = "2022";
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[GetVersion]exception: " + ex.Message, null);
			}

			logger.Output("Calculated Obrefen Sql Server version:  " + CalculatedSQLServerVersion, null);
			return CalculatedSQLServerVersion;
		}

		public static UpgradeableDBs GetUpgradableDatabases(string sqlStatement, Version dbDeltaVersion, ArrayList AllDatabases, SqlConnection sqlConn)
		{
			Logging.Output("[GetUpgradableDatabases]");
			Logging.Output("sqlStatement: " + sqlStatement);
			Logging.Output("dbDeltaVersion: " + dbDeltaVersion.ToString());

			var DbMap = new Dictionary<string, string>();

			var upgradeableDbs = new UpgradeableDBs();
			upgradeableDbs.DbDeltaVersionNumber = dbDeltaVersion;

			Logging.Output("Number of databases to check: " + AllDatabases.Count.ToString());

			try
			{
				foreach (string database in AllDatabases)
				{
					// Closing brackets are doubled so a database name containing "]" still forms a
					// valid quoted identifier; a database that cannot be entered is skipped.
					using (var sqlCommand = new SqlCommand("USE [" + database.Replace("]", "]]") + "]", sqlConn))
					{
						Logging.Output("using database: " + database);
						try
						{
							sqlCommand.ExecuteNonQuery();
						}
						catch (Exception ex)
						{
							Logging.Output("Error:" + ex.Message);
							continue;
						}
					}

					Logging.Output("Check version of Database");
					using (var sqlCommand = new SqlCommand(sqlStatement, sqlConn))
					{
						try
						{
							// The statement must return a string or null; another type makes the
							// cast throw and the database is skipped with a logged error.
							string dbResult = (string)sqlCommand.ExecuteScalar();

							if (dbResult != null && dbResult.Length != 0)
							{
								Logging.Output("Current database version: " + dbResult);
								// A delta of "0.0" or lower turns off the upper bound, so every
								// database reporting a version is listed.
								if (dbDeltaVersion > new Version("0.0"))
								{
									try
									{
										// Databases newer than the version being installed are
										// left out; a result that does not parse as a Version is
										// still listed.
										if (new Version(dbResult) > dbDeltaVersion)
										{
											Logging.Output("Skip Adding to List Version detected is greater than version being installed");
											continue;
										}
									}
									catch
									{ }
								}

								Logging.Output("Database added to list:[" + dbResult + "][" + database + "]");
								// A duplicate name in AllDatabases makes Add throw, which the
								// inner catch logs as a version error and skips.
								DbMap.Add(database, dbResult);
							}
						}
						catch (Exception ex)
						{
							Logging.OutputError("Unable to get database version number: " + ex.Message);
						}
					}
				}

				// Names and versions come from the same dictionary, so they stay in matching
				// order; if the outer catch fires, these stay at their defaults.
				upgradeableDbs.Count = DbMap.Count;
				upgradeableDbs.ValidDatabaseNames = DbMap.Keys.ToArray();
				upgradeableDbs.ValidDatabaseVersions = DbMap.Values.ToArray();
			}
			catch (Exception ex)
			{
				Logging.OutputError("[GetUpgradableDatabases]exception: " + ex.Message);
			}

			Logging.Output("Compatible databases added: " + DbMap.Count.ToString());
			return upgradeableDbs;
		}
	}
}
