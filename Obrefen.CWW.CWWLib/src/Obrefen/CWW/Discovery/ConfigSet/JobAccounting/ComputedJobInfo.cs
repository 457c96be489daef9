// ComputedJobInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class ComputedJobInfo
    {
        public int NumberOfBWPages { get; set; }

        public int NumberOfColorPages { get; set; }

        public int NumberOfDuplexPages { get; set; }

        public int NumberOfJobs { get; set; }

        public int NumberOfJobsPerDay { get; set; }

        public int NumberOfJobsPerUser { get; set; }

        public int NumberOfJobsPerUserPerDay { get; set; }

        public int NumberOfPages { get; set; }

        public int NumberOfPagesPerDay { get; set; }

        public int NumberOfPagesPerUser { get; set; }

        public int NumberOfPagesPerUserPerDay { get; set; }

        public int NumberOfPrintServers { get; set; }

        public int NumberOfPrinters { get; set; }

        public int NumberOfSimplexPages { get; set; }

        public int NumberOfUsers { get; set; }

        public int NumeberOfPagesPerJob { get; set; }

        public decimal PercentOfBWPages { get; set; }

        public decimal PercentOfColorPages { get; set; }

        public decimal PercentOfDuplexPages { get; set; }

        public decimal PercentOfSimplexPages { get; set; }
    }
}
