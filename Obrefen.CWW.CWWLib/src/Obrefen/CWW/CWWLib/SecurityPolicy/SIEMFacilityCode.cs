namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    public enum SIEMFacilityCode
    {
        /// <summary>
        /// The only member, numbered 1; default 0 is unnamed.
        /// </summary>
        Use_level_messages = 1
    }
}
