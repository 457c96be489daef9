using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Firmware assessment data models
    /// </summary>
    public class FirmwareAssessment
    {
     
        /// <summary>
        /// Gets or sets firmware assessment enabled
        /// </summary>
        public bool FirmwareAssessmentEnabled { get; set; }

        /// <summary>
        /// Gets or sets last assessment schedule
        /// </summary>
        public DateTime? LastAssessmentSchedule { get; set; }

        /// <summary>
        /// Gets or sets next assessment schedule
        /// </summary>
        public DateTime? NextAssessmentSchedule { get; set; }

        /// <summary>
        /// Gets next assessment
        /// </summary>
        public string NextAssessment
        {
            get
            {
                // Shows "-" when no next run is scheduled or assessment is disabled, so a stale
                // schedule is hidden once the feature is off.
                return NextAssessmentSchedule.HasValue && FirmwareAssessmentEnabled ? NextAssessmentSchedule.Value.ToString("MM-dd-yyyy HH:mm") : "-";
            }
        }


        /// <summary>
        /// Gets last assessment
        /// </summary>
        public string LastAssessment
        {
            get
            {
                // Unlike NextAssessment, the last run is shown even when assessment is disabled.
                return LastAssessmentSchedule.HasValue ? LastAssessmentSchedule.Value.ToString("MM-dd-yyyy HH:mm") : "-";

            }
        }

        /// <summary>
        /// Gets or sets IsLegacyData Available
        /// </summary>
        public bool IsLegacyDataAvailable { get; set; }

        /// <summary>
        /// Gets or sets Not Supported Device Count
        /// </summary>
        public string NotSupportedDeviceCount { get; set; }


        /// <summary>
        /// Gets or sets firmware assessment run yet
        /// </summary>
        public bool FirmwareAssessmentRunYet { get; set; }

        /// <summary>
        /// Gets NextAssessmentForCard
        /// </summary>
        public string NextAssessmentForCard
        {
            get
            {
                // Same rule as NextAssessment, but in 12-hour format with AM/PM. Both use the
                // current culture, so the separators and AM/PM designator can vary by locale.
                return NextAssessmentSchedule.HasValue && FirmwareAssessmentEnabled ? NextAssessmentSchedule.Value.ToString("MM/dd/yyyy hh:mm tt") : "-";
            }
        }

        /// <summary>
        /// Gets or sets total unsecured devices
        /// </summary>
        public int UnsecuredDevicesCount { get; set; }

        /// <summary>
        /// Gets or sets total devices assessed
        /// </summary>
        public int TotalDevicesAssessed { get; set; }
    }
}
