namespace MimeZo.Models
{
    /// <summary>
    /// model status
    /// </summary>
    public class FirmwareAssessmentModelStatus
    {
        /// <summary>
        /// Gets or sets device model
        /// </summary>
        public string DeviceModel { get; set; }

        /// <summary>
        /// Gets or sets firmware current status
        /// </summary>
        public double FirmwareCurrent { get; set; }

        /// <summary>
        /// Gets or sets firmware pending status
        /// </summary>
        public double FirmwareOutdated { get; set; }

        /// <summary>
        /// Gets or sets firmware not assessed
        /// </summary>
        public double NotAssessed { get; set; }
    }
}
