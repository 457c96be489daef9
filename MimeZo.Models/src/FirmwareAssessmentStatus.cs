using System.ComponentModel.DataAnnotations.Schema;

namespace MimeZo.Models
{
    /// <summary>
    /// status
    /// </summary>
    public class FirmwareAssessmentStatus
    {
        /// <summary>
        /// Gets or sets assessment status
        /// </summary>
        [Column("AssessmentStatus")]
        public string AssessmentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets device count
        /// </summary>
        [Column("DeviceCount")]
        public double DeviceCount
        {
            // A double rather than an integer count, matching the double fields of
            // FirmwareAssessmentModelStatus.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets color
        /// </summary>
        [Column("Color")]
        public string Color
        {
            get;
            set;
        }
    }
}
