using Obrefen.Workplace.IPP.CoreIPP;
using System.IO;

namespace Obrefen.Workplace.IPP.Interfaces
{
    /// <summary>
    /// Interface providing callbacks for handling print jobs
    /// </summary>
    public interface IPrintJobCallbacks
    {
        /// <summary>
        /// Print Job Callback - Cancels the job with the specified uuid.
        /// </summary>
        /// <param name="jobUUID"> job UUID </param>
        bool CancelPrintJob(string jobUUID);

        /// <summary>
        /// Print Job Callback - Stores the specified input stream for the job.
        /// </summary>
        /// <param name="jobToPrint"> Input Stream </param>
        /// <param name="jobUUID"> job UUID </param>
        /// <returns>total size of the bytes written.</returns>
        long StorePrintJob(Stream jobToPrint, string jobUUID);

        /// <summary>
        /// Print Job callback - Stores the attributes of a created job.
        /// </summary>
        /// <param name="ippAttributes">The IPP Job Attributes</param>
        /// <param name="jobUUID">uUID for the job being created</param>
        void StoreCreateJobAttributes(byte[] ippAttributes, string jobUUID);

        /// <summary>
        /// Print Job callback - Stores JobMetaData for a job.
        /// </summary>
        /// <param name="jobMetaData">JobMetaData structure</param>
        /// <param name="jobUUID">job uuid</param>
        void StoreJobMetaData(JobMetaData jobMetaData, string jobUUID);
    }
}
