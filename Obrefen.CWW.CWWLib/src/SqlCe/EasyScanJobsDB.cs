using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Scan job store; adding, removing and listing jobs all throw on this backend.
	/// </summary>
	internal class EasyScanJobsDB : BaseDB, IEasyScanJobsDB
	{
		public EasyScanJobsDB(string Dsn)
			: base(Dsn)
		{
		}

		public void AddJobData(string userFK, string printerFK, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		public void RemoveJobData(string userFK, string printerFK, string jobID)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}		

		public IDataReader GetAllJobs()
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
	}
}
