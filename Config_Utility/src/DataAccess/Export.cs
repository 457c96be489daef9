using System;

using System.IO;

using Microsoft.SqlServer.Management.Smo;
using Obrefen.CWW.CWWLib;
using Config_Utility.Dialogs;



namespace Config_Utility.DataAccess
{
	/// <summary>
	/// Exports a database to a backup file.
	/// </summary>
    internal sealed class Export : PersistentData
	{
		/// <summary>
		/// Constructor for exporting DTS packages.
		/// </summary>
        /// <param name="account">General SQL access account data.</param>
		/// <param name="sourceFile">Exported file.  e.g. CWWExport.dts, DiscExport.dts</param>
        /// <param name="db_type">Type of database to be exported.</param>
        /// <param name="packageNames">Specific packages to return.</param>
        public Export(
            SQLAccount account,
            string sourceFile, 
            AppContext.DatabaseType db_type, 
            params string[] packageNames) 
            : base(account, sourceFile, db_type, packageNames)
        {
            
            // Only the CWW database type gets a file-specific progress message; for other types
            // message keeps its inherited value.
            if (db_type == AppContext.DatabaseType.CWW)
            {
                message = AppContext.GetAndReplace("SDE_EXPORTING_PCT", "%FILE%", sourceFile);
            }
            // The progress dialog must exist before start() shows it.
            pg = new Progress(message);
                
        }

        /// <summary>
        /// Constructor for exporting database.
        /// </summary>
        /// <param name="account">SQL account for connecting to database.</param>
        /// <param name="sourceFile">Path and file name of database to be backed up.</param>
        /// <param name="db_type">Device Discovery or Configuration Utility.</param>
        public Export(
            SQLAccount account, 
            string sourceFile, 
            AppContext.DatabaseType db_type) 
            : base(account, sourceFile, db_type)
        {            
            if (db_type == AppContext.DatabaseType.CWW)
            {
                message = AppContext.GetAndReplace("SDE_EXPORTING_PCT", "%FILE%", sourceFile);
            }
            pg = new Progress(message);                
        }

        /// <summary>
        /// Implementation for exporting database as a backup.
        /// </summary>
        protected override void inputOutput()
        {

            #region backup database
            Backup backupDB = new Backup();
            Server DBserver = m_dbServer;


            backupDB.Action = BackupActionType.Database;
            backupDB.Database = m_database;

            // Stays null for other database types, leaving the backup set unnamed.
            object objectVersion = null;

            if (m_db_type == AppContext.DatabaseType.CWW)
            {
                // The stored version becomes the backup set name, which Import.checkDBVersion
                // later compares with the product version.
                objectVersion = Common.getGSValue(AppContext.DeviceDBDSN, "gs_version");

            }
            if (objectVersion != null)
            {
                backupDB.BackupSetName = objectVersion.ToString();
            }


			backupDB.Devices.Add(new BackupDeviceItem(m_sourceFile , Microsoft.SqlServer.Management.Smo.DeviceType.File));
			// Initialize overwrites any existing backup sets in the file, so it holds only this
			// backup.
			backupDB.Initialize = true;
            backupDB.Checksum = true;
            // Checksum verifies pages while backing up; ContinueAfterError keeps going past
            // checksum errors instead of stopping.
            backupDB.ContinueAfterError = true;
            backupDB.Incremental = false;
            // A full, non-incremental backup that leaves the transaction log untouched.
            backupDB.LogTruncation = BackupTruncateLogType.NoTruncate;

            try
            {
                backupDB.SqlBackup(DBserver);
            }
            catch (Microsoft.SqlServer.Management.Common.SqlServerManagementException e)
            {
                // SMO failures are reported but pg.finished() still runs, so the dialog closes in
                // either case.
                AppContext.error(e);
            }

            #endregion

			pg.finished();

        }
	}
}
