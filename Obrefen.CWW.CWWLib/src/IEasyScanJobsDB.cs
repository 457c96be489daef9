using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scan job data is keyed by user, printer and job ID together; removal needs all three.
    /// </summary>
    internal interface IEasyScanJobsDB
    {
        /// <summary>
        /// The scan location, options and browser language are stored as plain strings.
        /// </summary>
        void AddJobData(string userFK, string printerFK, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage);
        /// <summary>
        /// Takes the same three keys as AddJobData, so a row can only be removed with all three
        /// values.
        /// </summary>
        void RemoveJobData(string userFK, string printerFK, string jobID);
        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader GetAllJobs();
    }
}
