namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// No and Yes map to 0 and 1, so a cast from a bool-like integer needs no translation.
    /// </summary>
    public enum SetMobilePrintEnabledForUser
    {
        No = 0,
        Yes = 1
    }
}
