using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for SparAssessmentDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.SparAssessmentDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface ISparAssessmentDB
    {
        IDataReader GetDeviceSecurityAssessment();
        IDataReader GetDeviceSecurityAssessmentDetailsByModel();
        IDataReader GetDeviceAssementDetailsForModel(string ModelName);
        IDataReader GetDeviceSecurityAssessmentStatusCountForModel(string ModelName);
        IDataReader IsSPARAssessmentEnabled();
        string GetLatestBulletinByModel(string ModelName);
    }
}
