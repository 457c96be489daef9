/*
 * Defines the status and setting enumerations shared by the process code.
 * NewDeviceDiscoveryStatus, MoveRegistrationStatus and SearchSettings give no explicit values, so
 * their members number from 0 in declared order. For example, NotFound is 2 and Unknown is 3, and
 * reordering members changes what any stored or cast integer means.
 */
namespace CaldaNex.Process
{
    /// <summary>
    /// Giving the value for the Discovery Status
    /// </summary>
    public enum NewDeviceDiscoveryStatus : int
    {
        /// <summary>
        /// Found a New Device
        /// </summary>
        FoundNew,
        /// <summary>
        /// Found an Existing Device (No Need to be moved)
        /// </summary>
        FoundExists,
        /// <summary>
        /// Device not found
        /// </summary>
        NotFound,
    }

    /// <summary>
    /// Giving the value for the Move Status
    /// </summary>
    public enum MoveRegistrationStatus : int
    {
        /// <summary>
        /// Started
        /// </summary>
        started,
        /// <summary>
        /// Finished With Success
        /// </summary>
        FinishedWithSuccess,
        /// <summary>
        /// Finished With Failure
        /// </summary>
        FinishedWithFailure
    }

    /// <summary>
    /// Giving the value for the Discovery Method's Configuration
    /// </summary>
    public enum SearchSettings
    {
        /// <summary>
        /// Between the two specified ranges
        /// </summary>
        Default,
        /// <summary>
        /// Only the single IP address
        /// </summary>
        Specified,
        /// <summary>
        /// No ranges and IP address
        /// </summary>
        None,
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,
    }

    /// <summary>
    /// Values are fixed explicitly as 0, 1 and 2, so a default or zero-initialised exportDataStatus
    /// reads as ExportAlreadyInProgress rather than as success or failure.
    /// </summary>
    public enum exportDataStatus
    {
        //if export is in progess
        ExportAlreadyInProgress = 0,
        //no problem
        ExportFinishedSuccessfully = 1,
        //error
        ExportFailed = 2
    }
}
