using System;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.Entities;


namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Resolves the file name of the initial upgrade package for a device whose upgrade type is
    /// Android.
    /// </summary>
    public class GetInitialUpdateStatusManager
    {
        private GetInitialUpdateStatusRequest request;
        private MultiFunctionDeviceManager multiFunctionDeviceManager;
        UpgradeInitialAndroidFile upgradeInitialAndroidFile = null;

        public GetInitialUpdateStatusManager(GetInitialUpdateStatusRequest request)
        {
            this.request = request;
            upgradeInitialAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());
            // The device manager is built from the request signature but is not read by
            // GetInitialSoftwarePackageName.
            multiFunctionDeviceManager = new MultiFunctionDeviceManager(request.GetInitialUpdateStatusRequest1.MultiFunctionDeviceSignature);
        }

        /// <summary>
        /// Returns an empty string, not null, when no initial package data is found; a non-Android
        /// device type throws instead.
        /// </summary>
        public string GetInitialSoftwarePackageName()
        {
            string packageName = string.Empty;

            // The device type is checked before any package lookup, so a wrong type fails even
            // when a package exists.
            if (!UpgradeDeviceTypeManager.IsAndroidDevice(request.GetInitialUpdateStatusRequest1.UpgradeDeviceType))
            {
                throw new Exception(ExceptionTypes.InvalidUpgradeDeviceType.ToString());
            }

            UpgradeInitialAndroidFileData upgradeAndroidFileData = upgradeInitialAndroidFile.GetInitialUpgradeAndroidFileData();

            if (upgradeAndroidFileData != null)
            {
                packageName = upgradeAndroidFileData.AuifFileName;
            }
          
            return packageName;

        }
    }
}
