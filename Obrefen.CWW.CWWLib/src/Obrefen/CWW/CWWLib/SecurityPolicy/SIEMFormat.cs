namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Enum SIEMFormat
    /// </summary>
    public enum SIEMFormat
    {
        /// <summary>
        /// SEF is 1 and CEF is 2; 0 is not a member, so an unset value matches neither.
        /// </summary>
        SEF = 1,
        CEF = 2
    }
}
