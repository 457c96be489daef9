namespace Obrefen.CWW.CWWLib.SuppliesActivation
{
    public enum ActivationStatus
    {
        /// <summary>
        /// Unknown is 0, so an unset value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Activated,
        Deactivated,
        NotCapable,
        NoService
    }
}
