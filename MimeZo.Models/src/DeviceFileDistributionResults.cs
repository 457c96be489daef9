using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-file results of a DFD distribution for one printer upgrade status. Every stage is
    /// nullable, so null means the stage has not been reported.
    /// </summary>
    public class DeviceFileDistributionResults
    {
        public int DFDResultID { get; set; }
        public int PrinterUpgradeStatusID { get; set; }
        public int FileID { get; set; }
        public string FileName { get; set; }
        public bool? IsDFDSupported { get; set; }
        public FirmwareEnums.TrustCommunityStatus? SetTrustCommunityStatus { get; set; }
        public FirmwareEnums.FleetSyncSettingStatus? SetFleetSyncSettingStatus { get; set; }
        public DateTime? DownloadStartTime { get; set; }
        public DateTime? DownloadEndTime { get; set; }
        public FirmwareEnums.SWDownloadStatus? SWDownloadStatus { get; set; }
        public string DownloadServiceCodes { get; set; }
        public string EngineeringDescription { get; set; }
        public DateTime? InstallScheduledTime { get; set; }
        public DateTime? InstallEndTime { get; set; }
        public FirmwareEnums.InstallHistoryStatus? InstallStatus { get; set; }
    }
}
