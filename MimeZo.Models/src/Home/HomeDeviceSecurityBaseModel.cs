namespace MimeZo.Models.Home
{
    /// <summary>
    /// Bundles the home page security cards; IsException flags that loading them failed, so views
    /// can show an error state.
    /// </summary>
    public class HomeDeviceSecurityBaseModel
    {
        public SecurityBulletinHome SecurityBulletinCardDetail { get; set; }
        public HomeDeviceSecurityModel FirmwareCardDetail { get; set; }
        public HomeDeviceSecurityModel CertificateCardDetail { get; set; }
        public HomeDeviceSecurityModel SecurityEventsCardDetail { get; set; }
        public HomeDeviceSecurityModel TrellixEventsCardDetail { get; set; }
        public bool IsException { get; set; }
    }
}
