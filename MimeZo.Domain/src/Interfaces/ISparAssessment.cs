using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for Security Assessment
    /// This interface will provids all neccessary method for Security Assessment
    /// </summary>
    public interface ISparAssessment
    {
        /// <summary>
        /// Contract for security assessments, returning a fleet summary, details by model and
        /// counts by model.
        /// </summary>
        DeviceSecurityAssessment GetDeviceSecurityAssessment();
        System.Collections.Generic.IList<DeviceSecurityAssessmentDetailsByModel> GetDeviceSecurityAssessmentDetailsByModel();
        /// <summary>
        /// Both per-model queries return the same detail type and take the model name as their key.
        /// </summary>
        System.Collections.Generic.IList<SecurityAssessmentModelDeviceDetails> GetDeviceAssementDetailsForModel(string ModelName);
        System.Collections.Generic.IList<SecurityAssessmentModelDeviceDetails> GetDeviceSecurityAssessmentStatusCountForModel(string ModelName);
        /// <summary>
        /// Returns the latest bulletin for a model as a string.
        /// </summary>
        string GetLatestBulletinByModel(string ModelName);
    }
}
