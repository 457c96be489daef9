using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for firmware assessment counts by status, by model and by device, and for the
    /// overall assessment status.
    /// </summary>
    public interface IFirmwareAssessment
    {
        /// <summary>
        /// Gets all Firmware Assessment charts counts.
        /// </summary>
        /// <returns></returns>
        IList<FirmwareAssessmentStatus> GetFirmwareAssessmentChartData_Count();
        /// <summary>
        /// To get Firmware Assessment models list
        /// </summary>
        /// <returns></returns>
        IList<FirmwareAssessmentModelStatus> GetFirmwareAssessmentChartByModel_Count();
        /// <summary>
        /// To get devices by firmware assessment
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        IList<FirmwareAssessmentDeviceStatus> GetFirmwareAssessmentDevicesByModel(string modelName);
        /// <summary>
        /// Get assessment status
        /// </summary>
        /// <returns></returns>
        FirmwareAssessment GetFirmwareAssessmentStatus();
        /// <summary>
        /// To get Firmware Assessment
        /// </summary>
        /// <param name="isFirmwareAssessentEnabled"></param>
        /// <param name="printerSecurityAuditServiceUrl"></param>
        /// <returns></returns>
        MimeZo.Models.Home.HomeDeviceSecurityModel GetFirmwareAssessmentDetails(bool isFirmwareAssessentEnabled, string printerSecurityAuditServiceUrl);

    }
}
