using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Accepts only the ANDROID and PRINTER device kinds; other kinds that parse are rejected.
    /// </summary>
    public class UpgradeDeviceTypeManager
    {
        public static bool IsAndroidDevice(string upgradeDeviceType)
        {
            UpgradeDeviceType upgradeType = new UpgradeDeviceType();

            // TryParse also accepts numeric strings, so a number equal to ANDROID's value passes.
            if (UpgradeDeviceType.TryParse(upgradeDeviceType, true, out upgradeType) && upgradeType == UpgradeDeviceType.ANDROID)
            {
                return true;
            }

            return false;
        }

        public static bool IsValidDeviceType(string upgradeDeviceType, out int upgradeType)
        {
            UpgradeDeviceType deviceType = new UpgradeDeviceType();
           

            if (UpgradeDeviceType.TryParse(upgradeDeviceType, true, out deviceType))
            {
                if (deviceType == UpgradeDeviceType.ANDROID || deviceType == UpgradeDeviceType.PRINTER)
                {
                    upgradeType = (int)deviceType;
                    return true;
                }
            }

            // On failure the out value is always -1, which matches neither device kind.
            upgradeType = -1;
            return false;
        }
    }
}
