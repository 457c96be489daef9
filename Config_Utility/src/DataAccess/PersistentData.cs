using System;
using System.Data.SqlClient;
using System.Threading;
using System.ServiceProcess;
using System.Windows.Forms;

using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Dialogs;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.Agent;

namespace Config_Utility.DataAccess
{
	/// <summary>
	/// Base class for importing and exporting databases.
	/// </summary>
	
    internal abstract class PersistentData
	{
		/// <summary>
		/// These file paths are static and shared by all instances through the properties below.
		/// </summary>
		private static string IMPORT_CWW_DTS;
		private static string IMPORT_DISC_DTS;
		private static string EXPORT_CWW_DTS;
		private static string EXPORT_DISC_DTS;
		private static string BLANK_MDB_FILE;
		protected const string INSTALLDIR = "InstallDir";
		protected const string DTS = ".dts";

        protected SQLAccount sqlAccount;
		protected string m_userName;
		protected string m_password;
        protected string m_database;
        protected string m_server;
        protected string m_sourceFile;
        protected string m_port;
        protected AppContext.DatabaseType m_db_type;
		protected string[] m_packageNames; 
		protected Thread ts;
		protected Progress pg;
        protected string message;        
        protected string m_fullServer;
		private RestartServices service;

        protected Server m_dbServer;
		private ServerConnection m_serverConnection;

		/// <summary>
		/// Runs on the worker thread ts; implementations must call pg.finished() or set
		/// pg.DialogResult so the modal dialog closes.
		/// </summary>
		protected abstract void inputOutput();
		public PersistentData (
            SQLAccount account,
            string sourceFile, 
            AppContext.DatabaseType db_type,
			params string[] packageNames)
		{
            sqlAccount = account;
            m_fullServer = account.FullServer;          
			m_userName = account.UserName;
			m_password = account.Password;
			m_server = account.Server;            
            m_port = account.Port;
			m_sourceFile = sourceFile;
			m_packageNames = packageNames;
            m_db_type = db_type;
			// The thread is created now but started only in start(); pg must be set by the derived
			// constructor before then.
			ts = new Thread(new ThreadStart(inputOutput));
			m_serverConnection = new ServerConnection();

            if (db_type == AppContext.DatabaseType.CWW)
            {
                // Only CWW sets a database name; for other types m_database stays null.
                m_database = account.DeviceDB;
                m_serverConnection.ConnectionString = AppContext.DeviceDBDSN;
            }
			// The server is connected as in the other constructor, since inputOutput uses m_dbServer.
			service = new RestartServices();
			m_dbServer = new Server(m_serverConnection);
			
		}
        public PersistentData(
            SQLAccount account,
            string sourceFile,
            AppContext.DatabaseType db_type)
        {
            sqlAccount = account;
            m_fullServer = account.FullServer;
            m_userName = account.UserName;
            m_password = account.Password;
            m_server = account.Server;
            m_port = account.Port;
            m_sourceFile = sourceFile;
            m_db_type = db_type;
            m_serverConnection = new ServerConnection();
            ts = new Thread(new ThreadStart(inputOutput));

            if (db_type == AppContext.DatabaseType.CWW)
            {
                m_database = account.DeviceDB;                
                // For other database types the connection keeps its default settings.
                m_serverConnection.ConnectionString = AppContext.DeviceDBDSN;
            }
            
            service = new RestartServices();
            m_dbServer = new Server(m_serverConnection);
        }
		public bool start() 
		{
			bool startResult = false;

			try
			{
                
				// The worker is started once the modal dialog is shown, so ShowDialog cannot reset
				// the result it sets; ShowDialog blocks until the worker closes it.
				if(pg.ShowDialogAndStart(ts.Start) == DialogResult.OK)
				{
					startResult = true;
				}

			}
			catch(System.Runtime.InteropServices.COMException e)
			{
				// Rethrowing with throw e resets the stack trace to this method.
				throw e;
			}
			catch(Exception e)
			{
				throw e;
			}
			return startResult;
		}

		public static string CWWImportDTSFile { get { return IMPORT_CWW_DTS; } set { IMPORT_CWW_DTS = value; } }
		public static string CWWExportDTSFile { get { return EXPORT_CWW_DTS; } set { EXPORT_CWW_DTS = value; } }
		public static string DiscImportDTSFile { get { return IMPORT_DISC_DTS; } set { IMPORT_DISC_DTS = value; } }
		public static string DiscExportDTSFile { get { return EXPORT_DISC_DTS; } set { EXPORT_DISC_DTS = value; } }
		public static string BlankMDBFile { get { return BLANK_MDB_FILE; } set { BLANK_MDB_FILE = value; } }
        public string BackupPath
        {
            get
            {

                try
                {
                    // Asks SMO first and falls back to a database function when the settings are
                    // missing or reading them throws one of the types below.
                    if (m_dbServer != null && m_dbServer.Settings != null)
                        return m_dbServer.Settings.BackupDirectory;
                    else
                    {
                        // Reached when m_dbServer is non-null but Settings is null; a null
                        // m_dbServer throws here.
                        using (var oSqlConnection = new SqlConnection(m_dbServer.ConnectionContext.ConnectionString))
                        {
                            oSqlConnection.Open();
                            var oSqlCommand = new SqlCommand("SELECT dbo.GetSQLServerBakupDirectory()", oSqlConnection);
                            var sql_BackupDir = Convert.ToString(oSqlCommand.ExecuteScalar());
                            oSqlConnection.Close();
                            return sql_BackupDir;
                        }
                    }
                }
                catch (NotImplementedException)
                {
                    using (var oSqlConnection = new SqlConnection(m_dbServer.ConnectionContext.ConnectionString))
                    {
                        oSqlConnection.Open();
                        var oSqlCommand = new SqlCommand("SELECT dbo.GetSQLServerBakupDirectory()", oSqlConnection);
                        var sql_BackupDir = Convert.ToString(oSqlCommand.ExecuteScalar());
                        oSqlConnection.Close();
                        return sql_BackupDir;
                    }
                }
                catch (NotSupportedException)
                {
                    using (var oSqlConnection = new SqlConnection(m_dbServer.ConnectionContext.ConnectionString))
                    {
                        oSqlConnection.Open();
                        var oSqlCommand = new SqlCommand("SELECT dbo.GetSQLServerBakupDirectory()", oSqlConnection);
                        var sql_BackupDir = Convert.ToString(oSqlCommand.ExecuteScalar());
                        oSqlConnection.Close();
                        return sql_BackupDir;
                    }
                }
                catch (SqlException)
                {
                    using (var oSqlConnection = new SqlConnection(m_dbServer.ConnectionContext.ConnectionString))
                    {
                        oSqlConnection.Open();
                        var oSqlCommand = new SqlCommand("SELECT dbo.GetSQLServerBakupDirectory()", oSqlConnection);
                        var sql_BackupDir = Convert.ToString(oSqlCommand.ExecuteScalar());
                        oSqlConnection.Close();
                        return sql_BackupDir;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    using (var oSqlConnection = new SqlConnection(m_dbServer.ConnectionContext.ConnectionString))
                    {
                        oSqlConnection.Open();
                        var oSqlCommand = new SqlCommand("SELECT dbo.GetSQLServerBakupDirectory()", oSqlConnection);
                        var sql_BackupDir = Convert.ToString(oSqlCommand.ExecuteScalar());
                        oSqlConnection.Close();
                        return sql_BackupDir;
                    }
                }
            }
        }
	}
	
}
