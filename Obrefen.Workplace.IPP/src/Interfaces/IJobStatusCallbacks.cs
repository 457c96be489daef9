using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP.Interfaces
{
    /// <summary>
    /// Callbacks for obtaining the status of an IPP job
    /// </summary>
    public interface IJobStatusCallbacks
    {
        /// <summary>
        /// Callback for the distributed server to obtain the status for the specified job.
        /// If the distributed server cannot resolve the specified attributes, it may use
        /// the default charset and language attributes that are passed to RegisterDistributedServer
        /// </summary>
        /// <param name="jobId">Uuid as string</param>
        /// <param name="charset">Requested charset</param>
        /// <param name="lang">Requested language</param>
        /// <returns>job object</returns>
        JobStatus GetJobStatus(string jobId, string charset, string lang);
    }
}
