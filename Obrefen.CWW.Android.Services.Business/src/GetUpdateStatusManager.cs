using System;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Looks up the package waiting for one device, identified by the signature in the request.
    /// </summary>
    public class GetUpdateStatusManager
    {
        GetUpdateStatusRequest request = null;
        MultiFunctionDeviceManager multiFunctionDeviceManager = null;
        UpgradeAndroidFile upgradeAndroidFile = null;

        public GetUpdateStatusManager(GetUpdateStatusRequest request)
        {
            this.request = request;
            upgradeAndroidFile = new UpgradeAndroidFile(GlobalSettings.getInstance());
            multiFunctionDeviceManager = new MultiFunctionDeviceManager(request.GetUpdateStatusRequest1.MultiFunctionDeviceSignature);
        }

        public string GetSoftwarePackageName()
        {
            int upgradeType = -1;
            // The device kind is checked before any lookup, so an unknown kind fails with EX_00001
            // even when the device itself is unknown.
            if (!UpgradeDeviceTypeManager.IsValidDeviceType(request.GetUpdateStatusRequest1.UpgradeDeviceType, out upgradeType))
            {
                //Invalid type of device for upgrade
                throw new Exception(ExceptionTypes.EX_00001.ToString());
            }

            int printerId = multiFunctionDeviceManager.GetPrinterID();

            // Zero and negative ids are both treated as not found here.
            if (printerId <= 0)
            {
                //printer Id not found
                throw new Exception(ExceptionTypes.EX_00003.ToString());
            }

            UpgradeAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.CheckUpgradeAndroidPackageAvailable(printerId, upgradeType);

            if (upgradeAndroidFileData != null)
            {
               
                return upgradeAndroidFileData.AupFileName;
            }

            // An empty string, not null, means no package is waiting for this device.
            return string.Empty;
        }

    }
}
