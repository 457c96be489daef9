namespace Obrefen.DeviceManagement.Entities.ExternalServices
{
    /// <summary>
    /// Values start at 1, so a default zero matches no named service.
    /// </summary>
    public enum ExternalServiceType
    {
        MobilePrint=1
  }
}
