// GENERATED-SKELETON
// ComputedJobInfo: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class ComputedJobInfo
    {
        public object NumberOfBWPages { get; set; }

        public int NumberOfColorPages { get; set; }

        public int NumberOfDuplexPages { get; set; }

        public int NumberOfJobs { get; set; }

        public object NumberOfJobsPerDay { get; set; }

        public int NumberOfJobsPerUser { get; set; }

        public object NumberOfJobsPerUserPerDay { get; set; }

        public int NumberOfPages { get; set; }

        public object NumberOfPagesPerDay { get; set; }

        public int NumberOfPagesPerUser { get; set; }

        public object NumberOfPagesPerUserPerDay { get; set; }

        public int NumberOfPrintServers { get; set; }

        public int NumberOfPrinters { get; set; }

        public object NumberOfSimplexPages { get; set; }

        public int NumberOfUsers { get; set; }

        public object NumeberOfPagesPerJob { get; set; }

        public object PercentOfBWPages { get; set; }

        public decimal PercentOfColorPages { get; set; }

        public decimal PercentOfDuplexPages { get; set; }

        public object PercentOfSimplexPages { get; set; }
    }
}
