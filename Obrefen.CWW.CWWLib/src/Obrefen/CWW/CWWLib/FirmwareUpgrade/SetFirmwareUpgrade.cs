using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;


namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Binds one device IP at construction and creates a fresh discovery helper on every call. It
    /// adds no handling of its own.
    /// </summary>
    public class SetFirmwareUpgrade
    {
        // Private members
        private string _deviceIP = string.Empty;

        // Public methods
        #region Public methods

        // Constructor
        public SetFirmwareUpgrade(string deviceIPAddress)
        {
            _deviceIP = deviceIPAddress;
        }

        // Enable firmware upgrade on the device
        public void SetEnableFirmwareUpgrade()
        {
            EnableFirmwareUpgrade efu = new EnableFirmwareUpgrade(_deviceIP);
            efu.SetEnableFirmwareUpgrade();
        }

        // Refresh firmware level
        public bool RefreshFirmwareLevel()
        {
            Obrefen.CWW.Discovery.Firmware.FirmwareUpdate fw = new
                Obrefen.CWW.Discovery.Firmware.FirmwareUpdate(_deviceIP);
            // Returns whatever the discovery helper reports, unchanged.
            return fw.RefreshFirmwareLevel();
        }

        #endregion
    }
}
