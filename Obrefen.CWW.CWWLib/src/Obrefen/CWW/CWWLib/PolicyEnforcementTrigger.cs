namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Values start at 1, so zero is no trigger.
    /// </summary>
    public enum PolicyEnforcementTrigger
    {
        ComplyWithCompliantThreshold = 1,
        ComplyWithPartiallyCompliantThreshold = 2,
        ComplyWithNonCompliantThreshold = 3,
        ManulEnforcement = 4
    }
}
