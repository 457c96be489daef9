using MimeZo.Models;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for FirmwareAssessmentDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.FirmwareAssessmentDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IFirmwareAssessmentDB
    {
        IDataReader GetFirmwareAssessmentStatus_Count();
        IDataReader GetFirmwareAssessmentChartByModel_Count();
        IDataReader GetFirmwareAssessmentDevicesByModel(string modelName);
        IDataReader GetFirmwareAssessmentStatus();
        System.Data.IDataReader GetFirmwareAssessmentDetailsForCard();
    }
}
