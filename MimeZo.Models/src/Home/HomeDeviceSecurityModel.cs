using System;

namespace MimeZo.Models.Home
{
    /// <summary>
    /// View model for the home-page device security summary. Its flags and counts are carried to
    /// the view as set; nothing here checks that they agree.
    /// </summary>
    public class HomeDeviceSecurityModel
    {
        public bool IsAdmin { get; set; }
        public bool RedirectIconRequired { get; set; }
        public string RedirectControlText { get; set; }
        public string RedirectUrl { get; set; }
        public bool AssessmentEnabled { get; set; }
        public string BottomMessage { get; set; }
        public bool EnableAutoFirmwareUpgradePolicy { get; set; }
        public bool PolicyEnabled { get; set; }
        public bool IsLicensed { get; set; }
        public int UnsecuredDevicesCount { get; set; }
        public int TotalDevicesAssessed { get; set; }
        /// <summary>
        /// Nullable so the summary can carry "no date" as distinct from a real date.
        /// </summary>
        public DateTime? NextAssessmentDate { get; set; }
        public string StatusMessage { get; set; }
        public bool IsException { get; set; }
    }
}
