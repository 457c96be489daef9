namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
	using System;
	using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// Holds the job accounting records.
    /// </summary>
    internal interface IJobDB
    {
        /// <summary>
        /// Returns the key of the new job as a long.
        /// </summary>
        long addJob(Job job);

        /// <summary>
        /// Archives a job given in the remote device management type, not as a Job.
        /// </summary>
        void addJobArchive(Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType job);
		/// <summary>
		/// Removes every job.
		/// </summary>
		bool deleteAllJobs();

        /// <summary>
        /// This object deletes the row from the Job table that matches the given JobID.
        /// </summary>
        bool deleteByPK(string jobUniqueID);
		/// <summary>
		/// Deletes jobs by completion time, measured against completionDateTime.
		/// </summary>
		bool deletejobsByDate(DateTime completionDateTime);
		/// <summary>
		/// When bAllRecords is true the date range does not limit the result.
		/// </summary>
		IDataReader getBasicJobStats(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType);

        /// <summary>
        /// Gets jobs by timespan inclusive and by printerID
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="printerID"></param>
        /// <returns></returns>
        IDataReader getJobsByTimespanPrinterID(DateTime from, DateTime to, int printerID);

        /// <summary>
        /// bAllRecords and jobType act as they do in getBasicJobStats.
        /// </summary>
        IDataReader getColorPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType);
		/// <summary>
		/// bAllRecords and jobType act as they do in getBasicJobStats.
		/// </summary>
		IDataReader getDuplexPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType);

        /// <summary>
        /// Returns the key of the most recent job.
        /// </summary>
        long GetLastJobPK();

        /// <summary>
        /// Gets all jobs that have DH_exportToXSM set to 0 (i.e., new jobs that have not yet been exported to XSM)
        /// </summary>
        /// <returns></returns>
        DataSet GetNewJobs();

		/// <summary>
		/// Returns the earliest completion time among the stored jobs.
		/// </summary>
		DateTime getOldestCompletionTime();
		/// <summary>
		/// Groups page volume by print server.
		/// </summary>
		IDataReader getPageVolumeByPrintServer(DateTime from, DateTime to, bool bAllRecords);
		/// <summary>
		/// Groups page volume by queue.
		/// </summary>
		IDataReader getPageVolumeByQueue(DateTime from, DateTime to, bool bAllRecords);
		/// <summary>
		/// Groups page volume by user, for one job type.
		/// </summary>
		IDataReader getPageVolumeByUser(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType);

        /// <summary>
        /// Gets the most recent job completion time for a given printer
        /// </summary>
        /// <param name="deviceIP">The printer to look up</param>
        /// <returns></returns>
        DateTime getRecentJobCompletionTime(string deviceIP);
        /// <summary>
        /// Returns the number of job rows as a long.
        /// </summary>
        long getRowCount();
		/// <summary>
		/// Returns the page total for one printer as a long, so large totals do not overflow.
		/// </summary>
		long getTotalPageVolumeForPrinter(DateTime from, DateTime to, bool bAllRecords, int printerID);
		/// <summary>
		/// Returns the page total for one queue, named as a string.
		/// </summary>
		long getTotalPageVolumeForQueue(DateTime from, DateTime to, bool bAllRecords, string queueName);
		/// <summary>
		/// reportColumns is a string that shapes the query, so it must not come from user input.
		/// </summary>
		IDataReader getUsersForReport(string reportColumns, DateTime from, DateTime to, bool bAllRecords);
        /// <summary>
        /// Attempts to mark the device created on the job requested
        /// </summary>
        /// <param name="jobUniqueID"></param>
        void MarkDeviceCreated(string jobUniqueID);

        /// <summary>
        /// Tries to mark the device created on the job requested
        /// updates the device context information also.
        /// </summary>
        /// <param name="jobUniqueID"></param>
        /// <param name="uniqueID"></param>
        /// <param name="printerID"></param>
        void MarkDeviceCreated(string jobUniqueID, Guid uniqueID, int printerID);

        /// <summary>
        /// Used by NAService for job retention (earliest completion date getting reset)
        /// </summary>
        void setAllRowsExportedToZero();

		/// <summary>
		/// Does the same work as setAllRowsExportedToZero on a new thread, so it returns before the
		/// rows have changed.
		/// </summary>
		void setAllRowsExportedToZeroOnNewThread();

        /// <summary>
        /// Stores the document type of the job as an int.
        /// </summary>
        void UpdateDocumentType(string jobUniqueID, int documentType);

        /// <summary>
		/// This function updates the UniqueID given.
		/// If the 2 Uniqueids are same, then we do not need to update.
		/// </summary>
		/// <param name="oldUniqueID"></param>
		/// <param name="newUniqueID"></param>
        void UpdateUniqueID(Guid oldUniqueID, Guid newUniqueID);
        /// <summary>
        /// Sets the unique ID of the job named by its key.
        /// </summary>
        void UpdateUniqueID(long jobPK, Guid uniqueID);

		/// <summary>
		/// Black and color page counts are written together.
		/// </summary>
		void UpdatePageCounts(string jobUniqueID, int blackPages, int colorPages);

        /// <summary>
        /// Retrieves the number of entries available for XSM export.
        /// If isManaged = true, exclude ManagedPrintServices job_status
        /// entries, otherwise only include ManagedPrintServices job_status entries.
        /// </summary>
        /// <param name="isManaged"></param>
        /// <returns></returns>
        int GetRecordCountToExportToXsm(bool isManaged);

        /// <summary>
        /// Marks the entries associated with the job_keys as exported
        /// </summary>
        /// <param name="jobKeys">Job_key list of entries to mark as exported</param>
        void MarkExportedRecords(List<Int64> jobKeys);

        /// <summary>
        /// Archives the entries associated with the job_key provided; sets the 
        /// (export_attempts + 1) at the same time to prevent further export attempts.
        /// </summary>
        /// <param name="jobKeys"></param>
        void ArchiveRecords(List<Int64> jobKeys);

        /// <summary>
        /// Deletes the jobs associated with the UniqueIDs provided
        /// </summary>
        /// <param name="jobKeys"></param>
        void DeleteJobsByPKs(List<string> jobKeys);
	}
}
