// PrintJob: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers (CWWLib's Sql/JobAccounting*XlsDB imports, its PrintControlService and PrinterJobs), beside CopyJob,
// ScanJob and FaxJob.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class PrintJob : Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job
    {
        /// <summary>
        /// Sets the job's page count (the print control rules cap an out-of-range count with it). The colour pages are kept
        /// up to the new count and the rest are black-and-white, so the two still add up to the total.
        /// </summary>
        public void ResetPageCount(int pageCount)
        {
            intColorPageCount = Math.Min(Math.Max(intColorPageCount, 0), pageCount);
            intBWPageCount = pageCount - intColorPageCount;
            intPageCount = pageCount;
        }
    }
}
