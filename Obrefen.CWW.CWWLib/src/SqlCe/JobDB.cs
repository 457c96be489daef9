namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

    internal class JobDB : BaseDB, IJobDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public JobDB(String Dsn)
            : base(Dsn)
        {
        }

        public Int64 getRowCount()
        {
            object scalar = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "select count (1) from (select * from job union all select * from jobarchive) as alljobs");
            return Int64.Parse(scalar.ToString());
        }

        public Int64 addJob(Job job)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void addJobArchive(Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType job)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deleteAllJobs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deleteByPK(string jobUniqueID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool deletejobsByDate(System.DateTime completionDateTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getBasicJobStats(System.DateTime from, System.DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getJobsByTimespanPrinterID(System.DateTime from, System.DateTime to, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getColorPageCount(System.DateTime from, System.DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getDuplexPageCount(System.DateTime from, System.DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long GetLastJobPK()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataSet GetNewJobs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.DateTime getOldestCompletionTime()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getPageVolumeByPrintServer(System.DateTime from, System.DateTime to, bool bAllRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getPageVolumeByQueue(System.DateTime from, System.DateTime to, bool bAllRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getPageVolumeByUser(System.DateTime from, System.DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.DateTime getRecentJobCompletionTime(string deviceIP)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long getTotalPageVolumeForPrinter(System.DateTime from, System.DateTime to, bool bAllRecords, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public long getTotalPageVolumeForQueue(System.DateTime from, System.DateTime to, bool bAllRecords, string queueName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getUsersForReport(string reportColumns, System.DateTime from, System.DateTime to, bool bAllRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkDeviceCreated(string jobUniqueID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkDeviceCreated(string jobUniqueID, Guid uniqueID, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void setAllRowsExportedToZero()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void setAllRowsExportedToZeroOnNewThread()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateDocumentType(string jobUniqueID, int documentType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateUniqueID(Guid oldUniqueID, Guid newUniqueID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateUniqueID(long jobPK, Guid uniqueID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePageCounts(string jobUniqueID, int blackPages, int colorPages)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public int GetRecordCountToExportToXsm(bool isManaged)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkExportedRecords(List<Int64> jobKeys)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ArchiveRecords(List<Int64> jobKeys)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteJobsByPKs(System.Collections.Generic.List<string> jobKeys)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
