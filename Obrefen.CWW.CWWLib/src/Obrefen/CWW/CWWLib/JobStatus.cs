namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The state of a scan job on the device, as JobStatusLookup.GetJobStatus returns it;
	/// SchedEasyScanJobHandler mails the result once a job has completed.
	/// </summary>
	public enum JobStatus
	{
		COMPLETED,
		COMPLETED_WITH_WARNINGS,
		COMPLETED_WITH_ERRORS,
		PENDING,
		PROCESSING,
		CANCELED,
		ABORTED,
		/// <summary>The device did not answer or did not report the job.</summary>
		UNKNOWN
	}
}
