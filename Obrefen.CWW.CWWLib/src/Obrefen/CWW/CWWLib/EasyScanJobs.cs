using System.Collections;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The queue of scan jobs waiting for their completion e-mail, over the EasyScanJobs table
	/// (EasyScanJobsDB); SchedEasyScanJobHandler reads each job as one comma-joined record
	/// "user,printer,job id,scan location,scan options,browser language" and removes it once mailed.
	/// </summary>
	public class EasyScanJobs : Base
	{
		public EasyScanJobs(IGlobalSettings gs) : base(gs)
		{
		}

		public ArrayList GetAllJobs()
		{
			ArrayList jobs = new ArrayList();
			EasyScanJobsDB db = new EasyScanJobsDB(this.Dsn);
			using (IDataReader dr = db.GetAllJobs())
			{
				while (dr.Read())
				{
					jobs.Add(Common.getDBString(dr, "user_fk") + "," + Common.getDBString(dr, "printer_fk") + "," + Common.getDBString(dr, "job_id") + "," +
						Common.getDBString(dr, "scan_location") + "," + Common.getDBString(dr, "scan_options") + "," + Common.getDBString(dr, "printbrowser_lang"));
				}
			}
			return jobs;
		}

		public void RemoveJobData(string userFK, string printerFK, string jobID)
		{
			new EasyScanJobsDB(this.Dsn).RemoveJobData(userFK, printerFK, jobID);
		}
	}
}
