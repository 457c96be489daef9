using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-printer firmware assessment row; the text properties show "-" until an assessment date
    /// exists.
    /// </summary>
    public class FirmwareAssessmentDeviceStatus
    {
        /// <summary>
        /// Gets or sets printer id
        /// </summary>
        public int PrinterID { get; set; }

        /// <summary>
        /// Gets or sets status
        /// </summary>
        public DeviceFirmwareAssessmentStatus Status { get; set; }

        /// <summary>
        /// Gets or sets integer device status
        /// </summary>
        public int DeviceStatus
        {
            get
            {
                // Exposes the enum's underlying number; renumbering DeviceFirmwareAssessmentStatus
                // changes what consumers receive.
                return (System.Convert.ToInt32(Status));
            }
        }

        /// <summary>
        /// Gets or sets System Name
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets ip address
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Gets or sets printer model
        /// </summary>
        public string PrinterModel { get; set; }

        /// <summary>
        /// Gets or sets current firmware level
        /// </summary>
        public string CurrentFirmwareLevel { get; set; }

        /// <summary>
        /// Gets or sets desired firmware level
        /// </summary>
        public string DesiredFirmwareLevel { get; set; }

        /// <summary>
        /// Gets or sets desired firmware level string
        /// </summary>
        public string DesiredFirmwareLevelString
        {
            get
            {
                // The desired level is hidden until the device has been assessed, even when
                // DesiredFirmwareLevel is set.
                return AssessmentDate.HasValue ? DesiredFirmwareLevel : "-";
            }
        }

        /// <summary>
        /// Gets or sets assessed string
        /// </summary>
        public DateTime? AssessmentDate { get; set; }

        /// <summary>
        /// Gets or sets assessed on string
        /// </summary>
        public string AssessdedOn
        {
            get
            {
                // Same "MM-dd-yyyy HH:mm" format as FirmwareAssessment.LastAssessment, so both
                // screens show dates alike.
                return AssessmentDate.HasValue ? AssessmentDate.Value.ToString("MM-dd-yyyy HH:mm") : "-";
            }
        }


    }
}
