// Written from its callers (the customer, group filter, chargeback code, device password and job
// accounting imports and the import pages that show the result): the class was not among the files.
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The outcome of importing one file: its status, how far it got, the record counts, and the
    /// rows that failed with the header row they are to be shown under.
    /// </summary>
    public class FileImportStats
    {
        public FileImportStats()
        {
            Status = FileImportStatus.Unknown;
            ErrorRows = new List<string>();
        }

        /// <summary>The counts in the order the properties are declared.</summary>
        public FileImportStats(FileImportStatus status, int percentCompleted, int recordsTotal, int recordsAdded, int recordsUpdated, int recordsDeleted, int recordsErrorCount)
            : this()
        {
            Status = status;
            PercentCompleted = percentCompleted;
            RecordsTotal = recordsTotal;
            RecordsAdded = recordsAdded;
            RecordsUpdated = recordsUpdated;
            RecordsDeleted = recordsDeleted;
            RecordsErrorCount = recordsErrorCount;
        }

        public FileImportStatus Status { get; set; }

        public int PercentCompleted { get; set; }

        public int RecordsTotal { get; set; }

        public int RecordsAdded { get; set; }

        public int RecordsUpdated { get; set; }

        public int RecordsDeleted { get; set; }

        public int RecordsErrorCount { get; set; }

        public List<string> ErrorRows { get; set; }

        public string HeaderRow { get; set; }
    }
}
