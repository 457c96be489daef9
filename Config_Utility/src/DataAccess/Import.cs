using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

using Obrefen.GARDETRA.WinFormsControls;
using Microsoft.SqlServer.Management.Smo;

using Config_Utility.Dialogs;
using System.Diagnostics;

namespace Config_Utility.DataAccess
{
	/// <summary>
	/// Imports a database from a backup file.
	/// </summary>
    internal sealed class Import : PersistentData
    {
        private const string MS_ACCESS_CONNECTION = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

		/// <summary>
		/// Store the current database version for comparison
		/// </summary>
		private string dataBaseVersion = "";


		/// <summary>
		/// Constructor for import DTS packages.
		/// </summary>
        /// <param name="account">General SQL access account data.</param>
        /// <param name="sourceFile">Imported file.  e.g. CWWExport.dts, DiscExport.dts</param>
        /// <param name="db_type">Type of database to be imported.</param>
        /// <param name="packageNames">Specific packages to return.</param>
        public Import(
            SQLAccount account,
            string sourceFile, 
            AppContext.DatabaseType db_type, 
            params string[] packageNames) 
            : base(account, sourceFile, db_type, packageNames)
        {
            // Only the file name after the last backslash is shown; a path with no backslash is
            // used whole, because LastIndexOf returns -1.
            if (db_type == AppContext.DatabaseType.CWW)
            {
                message = AppContext.GetAndReplace("SDE_IMPORTING_PCT", "%FILE%", 
                    sourceFile.Substring(sourceFile.LastIndexOf("\\") + 1));
            }
            pg = new Progress(message);
        }

        /// <summary>
        /// Constructor for importing database.
        /// </summary>
        /// <param name="account">SQL login information.</param>
        /// <param name="sourceFile">File name of database to be restored.</param>
        /// <param name="db_type">Device Discovery or Configuration Utility.</param>
        public Import(
            SQLAccount account,
            string sourceFile,
            AppContext.DatabaseType db_type)
            : base(account, sourceFile, db_type)
        {
            if (db_type == AppContext.DatabaseType.CWW)
            {
                message = AppContext.GetAndReplace("SDE_IMPORTING_PCT", "%FILE%",
                    sourceFile.Substring(sourceFile.LastIndexOf("\\") + 1));
            }
            pg = new Progress(message);
        }

		/// <summary>
		/// Implementation for importing database.
		/// </summary>
		protected override void inputOutput() 
		{  
            Restore restore = new Restore();
			Server dbServer = m_dbServer; 
			// Replaced right away from the server collection; the lookup gives null when the
			// database does not yet exist.
			Database dbDatabase = new Database();

			try
			{
				restore.Database = m_database;

				dbDatabase = dbServer.Databases[m_database];			

                string BackupDirProperty = @"" + m_sourceFile;

				restore.Devices.AddDevice(BackupDirProperty , DeviceType.File);				
							
				// Overwrites an existing database of the same name.
				restore.ReplaceDatabase = true;
                restore.Action = RestoreActionType.Database;
				// The server reports progress every 10 percent.
				restore.PercentCompleteNotification = 10;

				bool fileExists = true; 

				// The restore runs only when the backup's set name matches the current product
				// version.
				if (checkDBVersion(m_db_type, restore, dbServer,out fileExists))
				{
					//Kill any connections to the current database being overwritten so we don't get an
					//error
					if (dbDatabase != null)
					{
						// Open sessions would make the restore fail, so they are ended first;
						// skipped when the database does not exist yet.
						dbServer.KillAllProcesses(m_database);
					}

					restore.SqlRestore(dbServer);

					dbDatabase = dbServer.Databases[m_database];
					dbDatabase.SetOnline();
					pg.finished();
				}
				else
				{
                    // fileExists is false when reading the backup header threw, which is reported
                    // differently from a version mismatch.
                    if (fileExists)
                    {
                        message = string.Format("{0} {1}", m_database, BaseAppContext.GetString("SDE_IMPORT_FAILED_DATABASE"));
                    }
                    else
                    {
                        message = string.Format("{0} {1} {2} {3} ",m_database,BaseAppContext.GetString("SDE_RESTORE"), 
                            BaseAppContext.GetString("SDE_FAILED"), BaseAppContext.GetString("SDE_SERVERS_EVENT_LOG"));
                    }
                    TalriraEventLog.WriteEntry("Obrefen Configuration Utility", message, EventLogEntryType.Warning);
					AppContext.error(message);
					// Cancel tells the dialog shown by start() that the import failed.
					pg.DialogResult = DialogResult.Cancel;
                }
			}
			catch (ArgumentException argex)
			{
                AppContext.error(argex);
				pg.DialogResult = DialogResult.Cancel;
			}
            catch (System.InvalidOperationException invEx)
            {
                AppContext.error(invEx);
                pg.DialogResult = DialogResult.Cancel;
            }
            catch (System.UnauthorizedAccessException unauthorizedEx)
            {
                AppContext.error(unauthorizedEx);
                pg.DialogResult = DialogResult.Cancel;
            }
            catch (FailedOperationException failedEx)
            {
                AppContext.error(failedEx);
                pg.DialogResult = DialogResult.Cancel;
            }

		}
		/// <summary>
		/// For types other than CWW this always returns false, which blocks the restore.
		/// </summary>
		public bool checkDBVersion(AppContext.DatabaseType database ,Restore dbRestore,Server dbServer, out bool fileExists)
		{
			bool isFound = false;
            string databaseName = string.Empty;

			try
			{
				if (database == AppContext.DatabaseType.CWW)
				{
					// Export stores the product version as the backup set name, so BackupName of
					// the first header row is the version, not a database name.
					databaseName = dbRestore.ReadBackupHeader(dbServer).Rows[0]["BackupName"].ToString();
					if (databaseName == AppContext.ProductVersion)
					{
						isFound = true;
					}
					else
						isFound = false;

				}

                // Only reached when the header read succeeded.
                fileExists = true;
			}
			catch (ArgumentException e)
			{
                fileExists = false;
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.ToString(), EventLogEntryType.Error);
			}
            catch (System.InvalidOperationException e)
            {
                fileExists = false;
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.ToString(), EventLogEntryType.Error);
            }
            catch (System.UnauthorizedAccessException e)
            {
                fileExists = false;
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.ToString(), EventLogEntryType.Error);
            }
            catch (FailedOperationException e)
            {
                fileExists = false;
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.ToString(), EventLogEntryType.Error);
            }

            return isFound;

		}//end checkDBVersion
		
		public bool checkDatabaseVersion(string sourceFile, AppContext.DatabaseType database)
		{
			bool isFound = false;

			// Reads the version from an older Access database file through the Jet OLE DB
			// provider.
			using(OleDbConnection conn = new OleDbConnection(MS_ACCESS_CONNECTION+sourceFile))
			{

				try
				{

				conn.Open();
			
			
				if (database == AppContext.DatabaseType.CWW)
				{

					using (OleDbCommand cmd = new OleDbCommand(Common.GET_CWW_DATABASE_VERSION_MDB, conn))
					{
						using (OleDbDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								string db_version = dr.GetString(0);
								// Keeps the last version read, so the field shows the final row
								// when several are returned.
								dataBaseVersion = db_version;
								if (db_version == AppContext.ProductVersion)
								{
									isFound = true;
								}
							}
						}
					}


				
				}
				}
				catch (OleDbException e)
				{
					AppContext.error(e);
				}
			}
				return isFound;

        }//end checkDatabaseVersion
	}
}
