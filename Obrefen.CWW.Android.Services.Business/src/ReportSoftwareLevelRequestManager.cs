using System;

using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Records the level a device reports, either on its own or as part of an update status report.
    /// </summary>
    public class ReportSoftwareLevelRequestManager
    {
        private MultiFunctionDeviceManager deviceManager = null;

        private ReportedSoftwareLevelType reportedSoftwareLevelType = null;

        public ReportSoftwareLevelRequestManager(ReportSoftwareLevelRequest request)
        {
            this.deviceManager = new MultiFunctionDeviceManager(request.ReportSoftwareLevelRequest1.MultiFunctionDeviceSignature);

            this.reportedSoftwareLevelType = request.ReportSoftwareLevelRequest1.ReportedSoftwareLevel;
        }

        /// <summary>
        /// Takes the reported level from an update status report, where it may be null.
        /// </summary>
        public ReportSoftwareLevelRequestManager(ReportSoftwareUpdateStatusRequest request)
        {
            this.deviceManager = new MultiFunctionDeviceManager(request.ReportSoftwareUpdateStatusRequest1.MultiFunctionDeviceSignature);

            this.reportedSoftwareLevelType = request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel;
        }

        public bool UpdateAndroidSoftwareLevel()
        {
            int upgradeType = -1;
            bool result = false;

            // Throws if the reported level is null, and rejects any kind other than ANDROID or
            // PRINTER with EX_00001.
            if (!UpgradeDeviceTypeManager.IsValidDeviceType(reportedSoftwareLevelType.SoftwareLevelDeviceType, out upgradeType))
            {
                //Invalid type of device for upgrade
                throw new Exception(ExceptionTypes.EX_00001.ToString());
            }

            string softwareLevel = reportedSoftwareLevelType.SoftwareLevel;

            // ANDROID records a software level and PRINTER records a firmware level; any other
            // value would leave the result false.
            if (upgradeType == (int)UpgradeDeviceType.ANDROID)
            {
                result = deviceManager.UpdateAndroidSoftwareLevel(softwareLevel);
            }
            else if (upgradeType == (int)UpgradeDeviceType.PRINTER)
            {
                result = deviceManager.UpdatePrinterSoftwareLevel(softwareLevel);
            }

            return result;
        }
    }
}
