using System;
using System.Diagnostics;
using System.Data;
using System.Collections.Generic;


namespace Obrefen.CWW.CWWLib
{
    using System.Diagnostics;
	using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
    using Obrefen.GALDELOR.RemoteDeviceManagement;
    using Obrefen.CWW.Discovery.ConfigSet;
	/// <summary>
	/// Summary description for JobAccountingMgr.
	/// </summary>
	public class JobAccountingMgr: Base
	{
		// Bits of gs_jobAccountingOptionalProperties: a set bit keeps that job field (see jobManipulating).
		public const int DOCUMENT_NAME = 1;
		public const int USER_NAME = 2;
		public const int CLIENT_MACHINE = 4;
		public const int SERVER_NAME = 8;

		/// <summary>
		/// The parameterless constructor leaves the settings to the base class; prefer the one that
		/// takes IGlobalSettings so GS is set.
		/// </summary>
		[Obsolete("Don't use Job(); use Job( GlobalSettings GS ) instead")]
		public JobAccountingMgr () : base() {} 
		public JobAccountingMgr (IGlobalSettings GS) : base (GS) {} 

		/// <summary>
		/// Add job
		/// </summary>
		/// <returns>A long</returns>
		private long addJob(Job job)
		{
            if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: addJob(Job job) Started:");
            //Normalize the job before inserting 
            if ( job.JobType == Job.JobTypes.PRINT) {
	            // Only print jobs get a document type and go through masking and pricing; copy,
	            // fax and scan jobs are stored as they arrive.
	            job.documentTypeID = DocumentTypeCacheManager.getInstance().GetDocIDFromFullDocName(job.strDocumentName);
				job = jobManipulating (job);
            }
            // The unique ID is made after masking, so it is built from the job's values as they
            // will be stored.
            job.jobUniqueID = job.GenerateJobGUID();
			JobDB jobDb = new JobDB(GS.Dsn);
			return jobDb.addJob(job);
		}//addJob (Job job)
                
		/// <summary>
		/// This function should return the file extension part from
		/// the full DOC name chain. 
		/// e.g, if for "c:\Documents.doc", it should return ".doc".
		/// </summary>
		public static string MyGetExtension(string filePathOrFileName)
		{
            // Null and empty input both give an empty string, so the caller can always add the
            // result to a mask.
            if(filePathOrFileName == null || filePathOrFileName == "") return String.Empty;

            // The last dot is used, so "report.v2.pdf" gives ".pdf". A dot inside a folder name
            // with no extension in the file name gives the tail after that dot.
            int index = filePathOrFileName.LastIndexOf('.');
            if( index == -1 )
                return filePathOrFileName = String.Empty;
            else
                return filePathOrFileName.Substring( index );
		}//MyGetExtension

		/// <summary>
		/// This function is adding according rules of: 
		/// the global config settings, whether the agent supports
		/// the logic, etc.
		/// Basically, it should consider what we should do with 
		/// the job-before it being inserted into DB for archiving job.
		/// It would return the value,representing the "optimized" job property.
		/// Currently,It allow empty user, Computer,Print server, 
		/// and scramble the Document name.
		/// </summary>
		private Job jobManipulating (Job job)
		{
            // Each bit of gs_jobAccountingOptionalProperties keeps one field when it is set: 1
            // document name, 2 user, 4 client machine, 8 print server. A cleared bit replaces that
            // field with "*****".
            if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: jobManipulating");
            //normalize the job object if necessary
            if ((GS.gs_jobAccountingOptionalProperties & 1) == 0)
			{
				// mask out doc name (and keep just extension to job.docName)
				job.strDocumentName = "*****" + MyGetExtension(job.strDocumentName);
			}
			if ((GS.gs_jobAccountingOptionalProperties & 2) == 0)
				job.strUser = "*****";
			if ((GS.gs_jobAccountingOptionalProperties & 4) == 0)
				job.strClientMachineName = "*****";
			if ((GS.gs_jobAccountingOptionalProperties & 8) == 0)
				job.strPrintSvrName = "*****";

            //CalculateChargebackPrice is called here, because it needs to know the PC documentType to calculate the
            //chargeback price.
            CalculateChargebackPrice(job, GS);                    
			// The same job instance is changed in place and also returned.
			return job;
		}//jobManipulating (Job job)

		/// <summary>
		/// Calculates the chargeback prices of the job from the
		/// black and color prices of its printer.
		/// </summary>
		internal static void CalculateChargebackPrice(Job job, IGlobalSettings gs)
		{
            if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: CalculateChargebackPrice");
            // The prices are reset first, so a job with no priced pages keeps ChargebackPrice
            // null, which means "no price", unlike 0.
            job.ChargebackPrice = null;
            job.ChargebackPriceBlack = 0d;
            job.ChargebackPriceColor = 0d;
            Device device = new Device(gs);

            if (job.intBWPageCount > 0)
            {
                double? blackPrice = device.GetPrinterChargebackPrice(job.strDeviceIP, ChargebackPriceType.Black);
                if (blackPrice.HasValue)
                {
                    // The total grows by adding to itself, so a job that has only color pages
                    // still starts from 0. For example, 10 black pages at 0.05 and 2 color pages
                    // at 0.50 give a total of 1.50.
                    job.ChargebackPrice = (job.ChargebackPrice ?? 0d) + blackPrice.Value * job.intBWPageCount;
                    job.ChargebackPriceBlack = blackPrice.Value * job.intBWPageCount;
                }
            }
            if (job.intColorPageCount > 0)
            {
                double? colorPrice = device.GetPrinterChargebackPrice(job.strDeviceIP, ChargebackPriceType.Color);
                if (colorPrice.HasValue)
                {
                    job.ChargebackPrice = (job.ChargebackPrice ?? 0d) + colorPrice.Value * job.intColorPageCount;
                    job.ChargebackPriceColor = colorPrice.Value * job.intColorPageCount;
                }
            }
            // A job with zero pages on a printer that has any price set is stored as 0, not null,
            // so it counts as a free job rather than an unpriced one.
            if (job.intBWPageCount == 0 && job.intColorPageCount == 0)
            {
                // a job without pages is free on a printer that has a price
                if (device.GetPrinterChargebackPrice(job.strDeviceIP, ChargebackPriceType.Black).HasValue
                    || device.GetPrinterChargebackPrice(job.strDeviceIP, ChargebackPriceType.Color).HasValue)
                {
                    job.ChargebackPrice = 0d;
                    job.ChargebackPriceBlack = 0d;
                    job.ChargebackPriceColor = 0d;
                }
            }
		}//CalculateChargebackPrice

		/// <summary>
		/// Add jobs
		/// </summary>
		/// <param name="job">job</param>
		/// <param name="ignoreIfExists">Whether ignore job if it exists</param>
		public bool addJob( Job job, bool ignoreIfExists)
		{
            if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: addJob(Job job, bool ignoreIfExists) Started:");
			bool isJobAdded = false;

            // Only SQL error 1205 (deadlock victim) is retried. There are up to 3 tries, with a 5
            // second wait before each retry. If the last try fails, the error is logged and the
            // method returns false without throwing.
            int retryLimit = 3;
            while (retryLimit > 0)
            {
                try
                {
                   addJob(job);
                   if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: addJob(Job job, bool ignoreIfExists) : Job Added.");
                   isJobAdded = true;
                   retryLimit=0;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    if(m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: addJob - SQL Exception:" + e.ToString());
					// The retry loop continues after this branch because retryLimit is still above
					// zero.
					if (e.Number == 1205) //Resource sharing problem
					{
						retryLimit--;
						if (retryLimit > 0)
						{
							System.Threading.Thread.Sleep (5000);//wait for 5 seconds and retry
							ErrorLog.getInstance().logWarning("Resource sharing problem when inserting job " + job.intJobID.ToString() + ". Wait for five seconds and try again.");
						}
						else
						{
							ErrorLog.getInstance().logError((System.Exception) e);
						}
					}
					else
					{
						// Errors 2627 (unique key violation) and 50000 (the number RAISERROR uses
						// for custom messages) count as duplicates only when ignoreIfExists is
						// true. Any other SQL error is thrown to the caller.
						if ( ignoreIfExists && (e.Number == 2627 || e.Number==50000))
						{
							//Just log this duplicate as warning and continue!
							ReportDuplicateWarning( job.jobUniqueID );
							return isJobAdded;
						}
						else throw e;
					}
                }
                catch (Exception e)
                {
                    //Catches Exceptions and logs
                    if (m_traceLevel.TraceVerbose) FileLog.AppendLog("AddJobs: addJob -  Exception:" + e.ToString());
                    // Errors other than SqlException are only written to the trace and end the
                    // loop, so the method returns false.
                    retryLimit = 0;
                }
            }
			return isJobAdded;
		}//addJobs (Job job, bool ignoreIfExists)

		/// <summary>
		/// Marks the job as accounted for
		/// </summary>
		/// <param name="jobUniqueID">To identify the job</param>
		public void MarkDeviceCreated(string jobUniqueID, Guid uniqueID, int printerID)
		{
			JobDB jobDB=new JobDB(GS.Dsn);
			// This uses the same deadlock retry as addJob. Any SQL error other than 1205 is
			// rethrown with its original stack.
			int retryLimit = 3;
			while (retryLimit > 0)
			{
				try
				{
					jobDB.MarkDeviceCreated(jobUniqueID, uniqueID, printerID);
					retryLimit=0;
				}
				catch (System.Data.SqlClient.SqlException e)
				{
					if (e.Number == 1205) //Resource sharing problem
					{
						retryLimit--;
						if (retryLimit > 0)
						{
							System.Threading.Thread.Sleep (5000);//wait for 5 seconds and retry
							ErrorLog.getInstance().logWarning("Resource sharing problem when MarkDeviceCreated() " + jobUniqueID + ". Wait for five seconds and try again.");
						}
						else
						{
							ErrorLog.getInstance().logError((System.Exception) e);
						}
					}
					else
					{
						throw;
					}
				}
			}		
		}//MarkDeviceCreated

		/// <summary>
		/// Deletes jobs
		/// </summary>
        /// <param name="jobKeys">jobUniqueIDs of jobs to be deleted.</param>
        public void DeleteJobsByPKs(List<string> jobKeys)
        {
            JobDB jobDB = new JobDB(GS.Dsn);
            int retryLimit = 3;
            while (retryLimit > 0)
            {
                try
                {
                    jobDB.DeleteJobsByPKs(jobKeys);                    
                    retryLimit = 0;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    // Here, unlike MarkDeviceCreated, other SQL errors are logged and swallowed,
                    // so the caller cannot tell that the delete failed.
                    if (e.Number == 1205) //Resource sharing problem
                    {
                        retryLimit--;
                        if (retryLimit > 0)
                        {
                            System.Threading.Thread.Sleep(5000);//wait for 5 seconds and retry
                            ErrorLog.getInstance().logWarning("Resource sharing problem when DeleteJobsByPKs(). Wait for five seconds and try again.");
                        }
                        else
                        {
                            ErrorLog.getInstance().logError((System.Exception)e as Exception);
                        }
                    }
                    else
                    {
                        ErrorLog.getInstance().logError((System.Exception)e as Exception);
                        return;
                    }
                }
            }
        }//DeleteJobsByPKs

		/// <summary>
		/// Add transaction with detail information into db
		/// </summary>
		/// <param name="job">job print entity contains all information that we need to know</param>
		public void addJobArchive (Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType job)
		{
			JobDB jobDB = new JobDB(GS.Dsn);
			// Same retry as above. After 3 deadlocks, or any other SQL error, the failure is only
			// logged.
			int retryLimit = 3;
			while (retryLimit > 0)
			{
				try
				{
					jobDB.addJobArchive (job);
					retryLimit=0;
				}
				catch (System.Data.SqlClient.SqlException e)
				{
					if (e.Number == 1205) //Resource sharing problem
					{
						retryLimit--;
						if (retryLimit > 0)
						{
							System.Threading.Thread.Sleep (5000);//wait for 5 seconds and retry
							ErrorLog.getInstance().logWarning("Resource sharing problem when addJobArchive() " + job.JobPK.ToString() + ". Wait for five seconds and try again.");
						}
						else
						{
							ErrorLog.getInstance().logError((System.Exception) e);
						}
					}
					else
					{
						ErrorLog.getInstance().logError((System.Exception) e);
						return;
					}
				}
			}
		}//addJobArchive
        /// <summary>
        /// Same deadlock retry pattern. The failure is only logged and never reaches the caller.
        /// </summary>
        public void UpdateDocumentType(string jobUniqueID, int documentType)
        {
            JobDB jobDB = new JobDB(GS.Dsn);
            int retryLimit = 3;
            while (retryLimit > 0)
            {
                try
                {
                    jobDB.UpdateDocumentType(jobUniqueID, documentType);
                    retryLimit = 0;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    if (e.Number == 1205) //Resource sharing problem
                    {
                        retryLimit--;
                        if (retryLimit > 0)
                        {
                            System.Threading.Thread.Sleep(5000);//wait for 5 seconds and retry
                            ErrorLog.getInstance().logWarning("Resource sharing problem when UpdateDocumentType() " + jobUniqueID + ". Wait for five seconds and try again.");
                        }
                        else
                        {
                            ErrorLog.getInstance().logError((System.Exception)e);
                        }
                    }
                    else
                    {
                        ErrorLog.getInstance().logError((System.Exception)e);
                        return;
                    }
                }
            }
        }//UpdateDocumentType
        
        /// <summary>
        /// Same deadlock retry pattern. The failure is only logged and never reaches the caller.
        /// </summary>
        public void UpdatePageCounts(string jobUniqueID, int blackPages , int colorPages)
        {
            JobDB jobDB = new JobDB(GS.Dsn);
            int retryLimit = 3;
            while (retryLimit > 0)
            {
                try
                {
                    jobDB.UpdatePageCounts(jobUniqueID, blackPages, colorPages);
                    retryLimit = 0;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    if (e.Number == 1205) //Resource sharing problem
                    {
                        retryLimit--;
                        if (retryLimit > 0)
                        {
                            System.Threading.Thread.Sleep(5000);//wait for 5 seconds and retry
                            ErrorLog.getInstance().logWarning("Resource sharing problem when UpdatePageCounts() " + jobUniqueID + ". Wait for five seconds and try again.");
                        }
                        else
                        {
                            ErrorLog.getInstance().logError((System.Exception)e);
                        }
                    }
                    else
                    {
                        ErrorLog.getInstance().logError((System.Exception)e);
                        return;
                    }
                }
            }
        }//UpdatePageCounts

        //
        // these two are just for reporting the duplicates encountered during insertion of jobs ...
        //
        private static int DuplicateJobInsertCounter = 0;
        /// <summary>
        /// These static counters are shared by every instance in the process and have no locking.
        /// </summary>
        private static DateTime LastReportedDuplicateDateTime = DateTime.Now;
        //
        // throttle the error messages going into the log
        //
        private void ReportDuplicateWarning(System.Guid jobGuid)
        {
            DuplicateJobInsertCounter++;

            // At most one warning is logged per 10 minutes. Duplicates in between are only
            // counted, and the first duplicate is reported only after 10 minutes have passed since
            // the type was loaded.
            if (LastReportedDuplicateDateTime.AddMinutes(10) < DateTime.Now)
            {
                ErrorLog.getInstance().logWarning(Process.GetCurrentProcess().ProcessName + "::JobAccountingMgr: Duplicate jobs reported were skipped. Since last reported XDM got " + DuplicateJobInsertCounter.ToString() + " duplicates. Last Reported Duplicate Job GUID is " + jobGuid.ToString());
                DuplicateJobInsertCounter = 0;
                LastReportedDuplicateDateTime = DateTime.Now;
            }
        }

        ///<summary>
        /// Return the print job type based on its type
        /// from the dictionary.
        ///<summary>
        public static string getJobTypeString(LanguageDictionary LangObject, string LangID, Job.JobTypes jobType)
        {
            // Any job type without its own case falls back to "SDE_OTHER". The keys must match the
            // language dictionary exactly as spelled, including "SDE_FAX_RECIEVED".
            string jsName = LangObject.getString( LangID ,"SDE_OTHER");
            switch (jobType) {
            case Job.JobTypes.PRINT:
                jsName = LangObject.getString(LangID, "SDE_PRINT");
                break;
            case Job.JobTypes.COPY:
                jsName = LangObject.getString(LangID, "SDE_COPY");
                break;
            case Job.JobTypes.FAX_RECEIVED:
                jsName = LangObject.getString(LangID, "SDE_FAX_RECIEVED");
                break;
            case Job.JobTypes.FAX_SENT:
                jsName = LangObject.getString(LangID, "SDE_FAX_SENT1");
                break;
            case Job.JobTypes.SCAN:
                jsName = LangObject.getString(LangID, "SDE_SCAN");
                break;
            default:
                jsName = LangObject.getString(LangID, "SDE_OTHER");
                break;
            }
            return jsName;
        }
        /// <summary>
        /// This routine computes the basics paper and job stats for the selected time period.  
        /// </summary>
        /// <param name="from">a start time from which you want to compute the statistics</param>
        /// <param name="to">a end time to which you want to compute the statistics</param>
        /// <param name="bAllRecords">a bool value indicating whether to compute statistics on all records</param>
        /// <param name="jobType">a enum value indicating the type of job you want to get statistics on</param>
        /// <returns>return all computed job stats that negotiate with the give parameters</returns>
        public ComputedJobInfo getComputedJobInfo(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            TimeSpan ts;
            int numberOfDays=0;
            ComputedJobInfo computedJobInfo = new ComputedJobInfo();
            JobDB jobDB = new JobDB(GS.Dsn);

            // get basic stats
            using(IDataReader reader = jobDB.getBasicJobStats(from, to, bAllRecords, jobType))
            {
                // If no row comes back, every count stays at its default, and the divisions below
                // are skipped by their zero checks.
                if(reader.Read()) 
                {
                    if (reader["numPages"] != DBNull.Value)
                    {
                        computedJobInfo.NumberOfPages = (int) reader["numPages"];
                    }
                    computedJobInfo.NumberOfJobs = (int) reader["numJobs"];
                    computedJobInfo.NumberOfUsers = (int) reader["numUsersWithJobs"];
                    computedJobInfo.NumberOfPrintServers = (int) reader["numPrintServers"];
                    computedJobInfo.NumberOfPrinters = (int) reader["numPrinters"];
                }
            }  

            // get the duplex page count  
            using(IDataReader reader = jobDB.getDuplexPageCount(from, to, bAllRecords, jobType))
            {
                if(reader.Read())
                {
                    if (reader["numDuplexPages"] != DBNull.Value)
                    {
                        computedJobInfo.NumberOfDuplexPages = (int) reader["numDuplexPages"];
                    }
                    if (reader["PercentTotal"] != DBNull.Value)
                    {
                        computedJobInfo.PercentOfDuplexPages = (decimal) reader["PercentTotal"];
                    }
                }
            }
            // Simplex pages are all pages minus duplex pages. The percentage is set only when
            // there were jobs, so an empty period keeps its default percentages.
            computedJobInfo.NumberOfSimplexPages = computedJobInfo.NumberOfPages - computedJobInfo.NumberOfDuplexPages;
            if (computedJobInfo.NumberOfJobs != 0) computedJobInfo.PercentOfSimplexPages = 100-computedJobInfo.PercentOfDuplexPages;
            // get the color page count
            using(IDataReader reader = jobDB.getColorPageCount(from, to, bAllRecords, jobType))
            {
                if(reader.Read())
                {
                    if (reader["numColorPages"] != DBNull.Value)
                    {
                        computedJobInfo.NumberOfColorPages = (int) reader["numColorPages"];
                    }
                    if (reader["PercentTotal"] != DBNull.Value)
                    {
                        computedJobInfo.PercentOfColorPages = (decimal) reader["PercentTotal"];
                    }
                }
            }
            computedJobInfo.NumberOfBWPages = computedJobInfo.NumberOfPages - computedJobInfo.NumberOfColorPages;
            if (computedJobInfo.NumberOfJobs != 0) computedJobInfo.PercentOfBWPages = 100-computedJobInfo.PercentOfColorPages;
            

            // calculate the number of days
            if (bAllRecords) from = jobDB.getOldestCompletionTime();
            if (from <= to)
            {
                ts = to-from;
                // Partial days are counted as whole days. For example, a span of 0 days 5 hours
                // gives 1 day, and 3 days 2 hours gives 4 days. The per-day values use integer
                // division, so 10 jobs over 4 days gives 2.
                numberOfDays = ts.Days + 1;
                computedJobInfo.NumberOfJobsPerDay = computedJobInfo.NumberOfJobs/numberOfDays;
                computedJobInfo.NumberOfPagesPerDay = computedJobInfo.NumberOfPages/numberOfDays;
            }

            if (computedJobInfo.NumberOfUsers > 0) 
            {
                computedJobInfo.NumberOfJobsPerUser = computedJobInfo.NumberOfJobs / computedJobInfo.NumberOfUsers;
                computedJobInfo.NumberOfPagesPerUser = computedJobInfo.NumberOfPages / computedJobInfo.NumberOfUsers;
            }

            if (computedJobInfo.NumberOfJobs > 0)
            {
                computedJobInfo.NumeberOfPagesPerJob = computedJobInfo.NumberOfPages / computedJobInfo.NumberOfJobs;
            }
            
            // numberOfDays stays 0 when from is after to, and this check then skips the per-user
            // per-day figures.
            if (computedJobInfo.NumberOfUsers > 0 && numberOfDays > 0)
            {
                computedJobInfo.NumberOfJobsPerUserPerDay = computedJobInfo.NumberOfJobs / computedJobInfo.NumberOfUsers / numberOfDays;
                computedJobInfo.NumberOfPagesPerUserPerDay = computedJobInfo.NumberOfPages / computedJobInfo.NumberOfUsers / numberOfDays;
            }

            return computedJobInfo;

        }
        /// <summary>
        /// Both the exact driver model name and the "ezPrint" port are required. The comparisons
        /// are case-sensitive, and the port monitor name is not checked.
        /// </summary>
        public static bool IsJobPrintedFromMobilePrinterQueue(string modelNameUsed,string portNameUsed,string portMonitorNameUsed)
        {
            //if the job was printed from the The Mobile Printer, we'll be able to get info that job was 
            //printed from the Mobile Printer by checking Model name and PortName
            if (modelNameUsed != null && modelNameUsed.Equals("Obrefen Color Mobile Printer Driver PS"))
            {
                if (portNameUsed != null && portNameUsed.Equals("ezPrint"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
