namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// job-state values (RFC 8011 5.3.7).
    /// </summary>
    public enum IPPJobState
    {
        Pending = 3,
        Held = 4,
        Processing = 5,
        Stopped = 6,
        Cancelled = 7,
        Aborted = 8,
        Completed = 9
    }
}
