using System.Data;

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// Facade over the scan job table, backed by the SQL or SqlCe implementation chosen at
	/// construction.
	/// </summary>
	public class EasyScanJobsDB : BaseDB, IEasyScanJobsDB
		{
		private IEasyScanJobsDB m_EasyScanJobsDB;

		public EasyScanJobsDB( string Dsn ) : base( Dsn )
			{
			m_EasyScanJobsDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.EasyScanJobsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.EasyScanJobsDB ) ) as IEasyScanJobsDB;
			}

		public void AddJobData( string userFK, string printerFK, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage )
			{
			m_EasyScanJobsDB.AddJobData( userFK, printerFK, jobID, scanLocation, scanOptions, printBrowserLanguage );
			}

		/// <summary>
		/// A job is identified by user, printer and job ID together, so all three must match the
		/// values given to AddJobData.
		/// </summary>
		public void RemoveJobData( string userFK, string printerFK, string jobID )
			{
			m_EasyScanJobsDB.RemoveJobData( userFK, printerFK, jobID );
			}

		public IDataReader GetAllJobs()
			{
			return m_EasyScanJobsDB.GetAllJobs();
			}

		}
	}
