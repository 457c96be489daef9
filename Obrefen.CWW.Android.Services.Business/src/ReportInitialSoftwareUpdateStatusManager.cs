using System;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Checks a report about an initial package; nothing is recorded, and the method either returns
    /// or throws.
    /// </summary>
    public class ReportInitialSoftwareUpdateStatusManager
    {
        public void ProcessInitialUpdateStatusRequest(ReportInitialSoftwareUpdateStatusRequest request)
        {
            // Only the ANDROID kind is accepted here; PRINTER is rejected although other reports
            // accept it.
            if (!UpgradeDeviceTypeManager.IsAndroidDevice(request.ReportInitialSoftwareUpdateStatusRequest1.UpgradeStatus.UpgradeDeviceType))
            {
                //Invalid device type for the request.
                throw new Exception(ExceptionTypes.EX_00001.ToString());
            }

            // A blank or whitespace-only name gets the same EX_00004 as a name that is not found.
            if (string.IsNullOrWhiteSpace(request.ReportInitialSoftwareUpdateStatusRequest1.PackageFileName))
            {
                //Package file name cannot be null or empty
                throw new Exception(ExceptionTypes.EX_00004.ToString());
            }

            UpgradeInitialAndroidFile upgradeInitialAndroidFile = new UpgradeInitialAndroidFile(GlobalSettings.getInstance());

            Obrefen.CWW.CWWLib.Entities.UpgradeInitialAndroidFileData upgradeInitialAndroidFileData = upgradeInitialAndroidFile.GetInitialUpgradeAndroidFileData(request.ReportInitialSoftwareUpdateStatusRequest1.PackageFileName);
            // A record found with a blank file name counts as not found.
            if (upgradeInitialAndroidFileData == null || string.IsNullOrWhiteSpace(upgradeInitialAndroidFileData.AuifFileName))
            {
                // Software verision aup file not found in the database
                throw new Exception(ExceptionTypes.EX_00004.ToString());
            }
        }
    }
}
