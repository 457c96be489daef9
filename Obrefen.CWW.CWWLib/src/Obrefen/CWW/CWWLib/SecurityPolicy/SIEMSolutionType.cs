namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Enum SIEMSolutionType
    /// </summary>
    public enum SIEMSolutionType
    {
        /// <summary>
        /// Explicit values 1 to 3; 0 is not a member.
        /// </summary>
        McAfee = 1,
        LogRhythm = 2,
        Splunk = 3
    }
}
