using System;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Records the outcome of a scheduled update that a device reports for a package.
    /// </summary>
    public class ReportSoftwareUpdateStatusManager
    {
        UpgradeAndroidTask mUpgradeAndroidTask = null;

        public ReportSoftwareUpdateStatusManager()
        {
            mUpgradeAndroidTask = new UpgradeAndroidTask(GlobalSettings.getInstance());
        }

        public void ReportSoftwareUpdate(ReportSoftwareUpdateStatusRequest request)
        {
            int upgradeType = 0;

            // The order of checks sets which error a client sees: device kind, then package name,
            // then device, then package.
            if (!UpgradeDeviceTypeManager.IsValidDeviceType(request.ReportSoftwareUpdateStatusRequest1.UpgradeStatus.UpgradeDeviceType, out upgradeType))
            {
                //Invalid device type for the request.
                throw new Exception(ExceptionTypes.EX_00001.ToString());
            }

            if (string.IsNullOrWhiteSpace(request.ReportSoftwareUpdateStatusRequest1.PackageFileName))
            {
                //Package file name cannot be null or empty
                throw new Exception(ExceptionTypes.EX_00004.ToString());
            }

            MultiFunctionDeviceManager deviceManager = new MultiFunctionDeviceManager(request.ReportSoftwareUpdateStatusRequest1.MultiFunctionDeviceSignature);
            int printerId = deviceManager.GetPrinterID();

            // Zero and negative ids are both treated as not found.
            if (printerId <= 0)
            {

                //printer Id not found
                throw new Exception(ExceptionTypes.EX_00003.ToString());
            }

            UpgradeAndroidFile upgradeAndroidFile = new UpgradeAndroidFile(GlobalSettings.getInstance());

            // The package must belong to this printer; a missing record or a blank file name both
            // give EX_00004.
            UpgradeAndroidFileData upgradeAndroidFileData = upgradeAndroidFile.GetUpgradeAndroidPackage(printerId, request.ReportSoftwareUpdateStatusRequest1.PackageFileName, true);

            if (upgradeAndroidFileData == null || string.IsNullOrWhiteSpace(upgradeAndroidFileData.AupFileName))
            {
                // Software update aup file not found in the database
                throw new Exception(ExceptionTypes.EX_00004.ToString());
            }

            UpgradeStatusType upgradeStatusType = request.ReportSoftwareUpdateStatusRequest1.UpgradeStatus;

            // Matching ignores case, for example "success" and "SUCCESS" parse alike; an unknown
            // or null status throws from Enum.Parse before anything is recorded.
            int deviceUpgradeStatus = (int)((DeviceUpgradeStatus)Enum.Parse(typeof(DeviceUpgradeStatus), upgradeStatusType.DeviceUpgradeStatus, true));

            string reportedSoftwareLevel = string.Empty;

            // The reported level is optional; when it is absent an empty string is recorded.
            if (request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel != null)
            {
                reportedSoftwareLevel = request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel.SoftwareLevel;
            }

            mUpgradeAndroidTask.UpdateScheduledAndroidUpgradeStatus(request.ReportSoftwareUpdateStatusRequest1.PackageFileName, printerId, upgradeStatusType.StatusDateTimeInGMT,
                deviceUpgradeStatus, upgradeStatusType.DeviceUpgradeFailureReason, reportedSoftwareLevel, upgradeType);
        }
    }
}
