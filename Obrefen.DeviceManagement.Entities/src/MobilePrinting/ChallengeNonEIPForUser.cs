namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Mirrors the ChallengeNonEip flag on IUserMobilePrint, using 0 for No and 1 for Yes.
    /// </summary>
    public enum ChallengeNonEIPForUser
    {
        No = 0,
        Yes = 1
    }
}
