using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using IDataReader = System.Data.IDataReader;
using DataSet = System.Data.DataSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for JobDB.
    /// </summary>
    public class JobDB : BaseDB, IJobDB
    {
        /// <summary>
        /// Backend chosen once in the constructor; every member below forwards to it unchanged, so
        /// behaviour differs only by which backend was picked.
        /// </summary>
        private IJobDB jobDB;

        /// <summary>
        /// The DSN goes to the base class, which decides between the SQL Server and the compact
        /// backend before the delegate is created.
        /// </summary>
        public JobDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null rather than throwing if the created object does not
            // implement IJobDB; any later call would then fail with a null reference.
            jobDB = CreateDatabaseObject(typeof(Sql.JobDB), typeof(SqlCe.JobDB), null) as IJobDB;
        }

        public long addJob(Job job)
        {
            return jobDB.addJob(job);
        }

        public void addJobArchive(JobDataType job)
        {
            jobDB.addJobArchive(job);
        }

        public bool deleteAllJobs()
        {
            return jobDB.deleteAllJobs();
        }

        public bool deleteByPK(string jobUniqueID)
        {
            return jobDB.deleteByPK(jobUniqueID);
        }

        public bool deletejobsByDate(DateTime completionDateTime)
        {
            return jobDB.deletejobsByDate(completionDateTime);
        }

        /// <summary>
        /// Returned readers hold an open connection until the caller closes them; this wrapper
        /// never closes them.
        /// </summary>
        public IDataReader getBasicJobStats(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            return jobDB.getBasicJobStats(from, to, bAllRecords, jobType);
        }

        public IDataReader getJobsByTimespanPrinterID(DateTime from, DateTime to, int printerID)
        {
            return jobDB.getJobsByTimespanPrinterID(from, to, printerID);
        }

        public IDataReader getColorPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            return jobDB.getColorPageCount(from, to, bAllRecords, jobType);
        }

        public IDataReader getDuplexPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            return jobDB.getDuplexPageCount(from, to, bAllRecords, jobType);
        }

        public long GetLastJobPK()
        {
            return jobDB.GetLastJobPK();
        }

        public DataSet GetNewJobs()
        {
            return jobDB.GetNewJobs();
        }

        public DateTime getOldestCompletionTime()
        {
            return jobDB.getOldestCompletionTime();
        }

        public IDataReader getPageVolumeByPrintServer(DateTime from, DateTime to, bool bAllRecords)
        {
            return jobDB.getPageVolumeByPrintServer(from, to, bAllRecords);
        }

        public IDataReader getPageVolumeByQueue(DateTime from, DateTime to, bool bAllRecords)
        {
            return jobDB.getPageVolumeByQueue(from, to, bAllRecords);
        }

        public IDataReader getPageVolumeByUser(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            return jobDB.getPageVolumeByUser(from, to, bAllRecords, jobType);
        }

        public DateTime getRecentJobCompletionTime(string deviceIP)
        {
            return jobDB.getRecentJobCompletionTime(deviceIP);
        }

        public long getRowCount()
        {
            return jobDB.getRowCount();
        }

        public long getTotalPageVolumeForPrinter(DateTime from, DateTime to, bool bAllRecords, int printerID)
        {
            return jobDB.getTotalPageVolumeForPrinter(from, to, bAllRecords, printerID);
        }

        public long getTotalPageVolumeForQueue(DateTime from, DateTime to, bool bAllRecords, string queueName)
        {
            return jobDB.getTotalPageVolumeForQueue(from, to, bAllRecords, queueName);
        }

        public IDataReader getUsersForReport(string reportColumns, DateTime from, DateTime to, bool bAllRecords)
        {
            return jobDB.getUsersForReport(reportColumns, from, to, bAllRecords);
        }

        public void MarkDeviceCreated(string jobUniqueID)
        {
            jobDB.MarkDeviceCreated(jobUniqueID);
        }

        public void MarkDeviceCreated(string jobUniqueID, Guid uniqueID, int printerID)
        {
            jobDB.MarkDeviceCreated(jobUniqueID, uniqueID, printerID);
        }

        public void setAllRowsExportedToZero()
        {
            jobDB.setAllRowsExportedToZero();
        }

        /// <summary>
        /// Same effect as setAllRowsExportedToZero, but run on another thread, so the caller may
        /// return before the rows are reset.
        /// </summary>
        public void setAllRowsExportedToZeroOnNewThread()
        {
            jobDB.setAllRowsExportedToZeroOnNewThread();
        }

        public void UpdateDocumentType(string jobUniqueID, int documentType)
        {
            jobDB.UpdateDocumentType(jobUniqueID, documentType);
        }

        public void UpdateUniqueID(Guid oldUniqueID, Guid newUniqueID)
        {
            jobDB.UpdateUniqueID(oldUniqueID, newUniqueID);
        }

        public void UpdateUniqueID(long jobPK, Guid uniqueID)
        {
            jobDB.UpdateUniqueID(jobPK, uniqueID);
        }

        public void UpdatePageCounts(string jobUniqueID, int blackPages, int colorPages)
        {
            jobDB.UpdatePageCounts(jobUniqueID, blackPages, colorPages);
        }

        public int GetRecordCountToExportToXsm(bool isManaged)
        {
            return jobDB.GetRecordCountToExportToXsm(isManaged);
        }

        /// <summary>
        /// The key list is passed through as given; an empty or duplicate list is left for the
        /// backend to handle.
        /// </summary>
        public void MarkExportedRecords(List<long> jobKeys)
        {
            jobDB.MarkExportedRecords(jobKeys);
        }

        public void ArchiveRecords(List<long> jobKeys)
        {
            jobDB.ArchiveRecords(jobKeys);
        }

        /// <summary>
        /// Takes string keys, unlike MarkExportedRecords and ArchiveRecords, which take long keys.
        /// </summary>
        public void DeleteJobsByPKs(List<string> jobKeys)
        {
            jobDB.DeleteJobsByPKs(jobKeys);
        }

    }
}
