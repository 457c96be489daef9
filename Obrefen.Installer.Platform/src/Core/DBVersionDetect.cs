using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Obrefen.Installer.Platform.Core
{
    public class DBVersionDetect : LoggingClass
    {
        /// <summary>
        /// The string overload throws on a version string that cannot be parsed, before any
        /// database is queried.
        /// </summary>
        public static UpgradeableDBs GetValidDatabases(string sqlStatement, string dbDeltaVersion, SqlConnection sqlConn)
        {
            return GetValidDatabases(sqlStatement, new Version(dbDeltaVersion), sqlConn);
        }

        public static UpgradeableDBs GetValidDatabases(string sqlStatement, Version dbDeltaVersion, SqlConnection sqlConn)
        {
            Logging.Output("[GetValidDatabases]");
            Logging.Output("sqlStatement: " + sqlStatement);
            Logging.Output("dbDeltaVersion: " + dbDeltaVersion);

            Dictionary<string, string> dbList = new Dictionary<string, string>();
            ArrayList databaseFinalList = new ArrayList();
            UpgradeableDBs returnVal = new UpgradeableDBs();

            returnVal.DbDeltaVersionNumber = dbDeltaVersion;
            // This always logs 0, because dbList is still empty at this point.
            Logging.Output("length: " + dbList.Count);

            try
            {
                // All names are read first, because the connection cannot run the USE commands
                // while this reader is open.
                using (SqlCommand listCommand = new SqlCommand("SELECT name FROM sys.databases", sqlConn))
                {
                    using (SqlDataReader reader = listCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string tempName = (string)reader["name"];
                            Logging.Output("Found database: " + tempName);
                            databaseFinalList.Add(tempName);
                        }
                    }
                }

                foreach (string databaseInstance in databaseFinalList)
                {
                    // Any ] in the name is doubled so the name stays inside the bracketed
                    // identifier. After this command the connection stays switched to the
                    // database.
                    using (SqlCommand sCommand = new SqlCommand("USE [" + databaseInstance.Replace("]", "]]") + "]", sqlConn))
                    {
                        Logging.Output("using database: " + databaseInstance);
                        try
                        {
                            sCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            Logging.Output("Error:" + ex.Message);
                            continue; //This Database Not Accessible to Account.
                        }
                    }

                    Logging.Output("Check version of Database");
                    using (SqlCommand verCommand = new SqlCommand(sqlStatement, sqlConn))
                    {
                        try
                        {
                            // A non-string result, such as a numeric version column, makes the
                            // cast throw, and the catch below logs it. A NULL result becomes null
                            // and the database is skipped.
                            string dbVer = (string)verCommand.ExecuteScalar();
                            if ((dbVer != null) && (dbVer.Length > 0))
                            {
                                Logging.Output("Current database version: " + dbVer);

                                //attempt to convert to a version number
                                if (dbDeltaVersion > new Version("0.0"))
                                {
                                    try
                                    {
                                        if (new Version(dbVer) > dbDeltaVersion)
                                        {
                                            Logging.Output("Skip Adding to List Version detected is greater than version being installed");
                                            continue;
                                        }
                                    }
                                    catch { }
                                }

                                Logging.Output("Database added to list:[" + dbVer + "][" + databaseInstance + "]");
                                dbList.Add(databaseInstance, dbVer);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logging.OutputError("Unable to get database version number: " + ex.Message);
                        }
                    }

                }

                returnVal.Count = dbList.Count;
                returnVal.ValidDatabaseNames = dbList.Keys.ToArray();
                returnVal.ValidDatabaseVersions = dbList.Values.ToArray();
            }
            catch (Exception ex)
            {
                Logging.OutputError("[GetValidDatabases]exception: " + ex.Message);
            }

            Logging.Output("Compatible databases added: " + dbList.Count);
            return returnVal;
        }


        /// <summary>
        /// Returns null if the connection cannot be made, not an empty result.
        /// </summary>
        public static UpgradeableDBs GetValidDatabases(string sqlServerName, string sqlStatement, string dbDeltaVersion)
        {
            UpgradeableDBs returnVal = null;
            try
            {
                using (SqlConnection sqlConn = ObrefenSql.ConnectionStrings.NtAuth(sqlServerName, "master"))
                {
                    returnVal = GetValidDatabases(sqlStatement, dbDeltaVersion, sqlConn);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetValidDatabases-NT Auth]exception: " + ex.Message);
            }
            return returnVal;
        }
        
        /// <summary>
        /// used to allow the installer to upgrade/downgrade/install a selected database
        /// returns compatible databases + their version numbers
        /// </summary>
        public static UpgradeableDBs GetValidDatabases(string sqlServerName, string sqlStatement, string dbDeltaVersion, string sqlUser, string sqlPassword)
        {
            UpgradeableDBs returnVal = null;
            try
            {
                using (SqlConnection sqlConn = ObrefenSql.ConnectionStrings.SqlAuth(sqlServerName, "master", sqlUser, sqlPassword))
                {
                    returnVal = GetValidDatabases(sqlStatement, dbDeltaVersion, sqlConn);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetValidDatabases-SQl Auth]exception: " + ex.Message);
            }
            return returnVal;
        }
    }
}
