using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using MimeZo.Models.Devices;


namespace MimeZo.Models
{
    /// <summary>
    /// Fleet totals for the security assessment home card, split by patch state, with unassessed
    /// and unsupported devices counted separately.
    /// </summary>
    public class DeviceSecurityAssessment
    {
        public int DeviceswithPatch { get; set; }
        public int DeviceswithoutPatch { get; set; }
        public int DevicceNotonLatestVersion { get; set; }
        public int NotAssessed { get; set; }
        public DateTime? LastAssessmentDone { get; set; }
       public bool IsSparrAssessmentEnabled { get; set; }
        public int NotSupportedDeviceCount { get; set; }

        
    }
    public class DeviceSecurityAssessmentDetailsByModel
    {
        public string DeviceModel { get; set; }
        public int DeviceswithPatch { get; set; }
        public int DeviceswithoutPatch { get; set; }
        public int  DevicceNotonLatestVersion { get; set; }
        public int NotAssessed { get; set; }
    }

    /// <summary>
    /// One device row in the assessment drill-down; the count fields repeat the summary's
    /// categories.
    /// </summary>
    public class SecurityAssessmentModelDeviceDetails
    {
        public int  PrinterId { get; set; }
        public int  DeviceAssessmentStatus { get; set; }
        public string  ModelName { get; set; }
        public string  SystemName { get; set; }
        public string  IPAddress { get; set; }
        public string  CurrentFirmware { get;set; }
        public string  DesiredFirmware { get; set; }
        public DateTime? AssessmentDate { get; set; }
        public  int DevicesNotonLatestVersion { get; set; }
        public  int  DeviceswithoutPatch { get; set; }
        public int DeviceswithPatch { get;set; }
        public int NotAssessed { get; set; }
    }

    public class SparAssessmentEnums
    {
        /// <summary>
        /// Starts at 1, so a zero status fits no category and matches nothing here.
        /// </summary>
        public enum AssessmentStatus
        {
            DeviceswithPatch=1,
            DeviceswithoutPatch=2,
            DevicceNotonLatestVersion=3,
        }
    }

}
