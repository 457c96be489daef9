namespace Obrefen.ZendeNex.Utility.Constants
{
    public class Constants
    {
        /// <summary>
        /// This must stay in step with the path literal in Helper.GetBundlePath.
        /// </summary>
        public const string BundlePath = @"data\SedonaBundleXmlFiles";
        public const string BundleName = "Exported Bundle";
        public const string BundleDescripion = "Settings Exported";
    }

    /// <summary>
    /// The values are device keys and must match the device exactly. Network settings use a dotted
    /// prefix, and the last few are plain phrases with spaces.
    /// </summary>
    public class DeviceSettingNames
    {
        public const string DeviceDisplayText1 = "mfp.general.leftSide";
        public const string DeviceDisplayText2 = "mfp.general.rightSide";
        public const string DeviceCustomText1 = "mfp.general.customText1";
        public const string DeviceCustomText2 = "mfp.general.customText2";
        public const string DeviceHttpEnable = "network.IPHTTPENABLE";
        public const string DeviceImageOverwriteEnable = "dramOverwriteFreed";
        public const string DeviceMopriaEnable = "network.MOPRIA_USER_ENABLED";
        public const string DeviceAirprintEnable = "network.AIRPRINT_ENABLED";
        public const string DeviceIpv6Enable = "network.IPV6ACTIVE";
        public const string DeviceIpv6WirelessEnable = "network.IPV6WIRELESS_ACTIVE";
        public const string IPPPrint = "network.IPP_PRINT_ENABLED";
        public const string IPPFax = "network.IPP_FAX_ENABLED";
        public const string IPPOverUSB = "network.IPP_OVER_USB_ENABLED";
        public const string Sec_8021x_Enabled = "network.SEC_8021X_ENABLED";
        public const string Sec_8021x_LoginName = "network.SEC_DEVNAME";
        public const string Sec_8021x_Password = "network.SEC_DEVPASS";
        /// <summary>
        /// Port9100 is the only name the bundle writer gives an index attribute.
        /// </summary>
        public const string Port9100 = "network.GUIPORTENABLE";
        public const string ScanToUSB = "flash drive scan";
        public const string PrintToUSBFlashDrivePrinting = "flash drive printing";
        public const string PrintToUSBFlashDriveColorPrinting = "flash drive color printing";
        public const string FirmwareUpgrade = "firmware updates";
        public const string ScanToHome = "network folder scan";
    }
}
