using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Repository;

namespace MimeZo.Domain
{
    /// <summary>
    /// Device security assessment figures for the home page and its drill-down by model.
    /// </summary>
    public class SparAssessmentManager : ISparAssessment
    {
        private readonly SparAssessmentDB _sparAssessmentDB = new SparAssessmentDB();

        public DeviceSecurityAssessment GetDeviceSecurityAssessment()
        {
            return _sparAssessmentDB.GetDeviceSecurityAssessment();
        }

        public IList<DeviceSecurityAssessmentDetailsByModel> GetDeviceSecurityAssessmentDetailsByModel()
        {
            return _sparAssessmentDB.GetDeviceSecurityAssessmentDetailsByModel();
        }

        public IList<SecurityAssessmentModelDeviceDetails> GetDeviceAssementDetailsForModel(string ModelName)
        {
            return _sparAssessmentDB.GetDeviceAssementDetailsForModel(ModelName);
        }

        public IList<SecurityAssessmentModelDeviceDetails> GetDeviceSecurityAssessmentStatusCountForModel(string ModelName)
        {
            return _sparAssessmentDB.GetDeviceSecurityAssessmentStatusCountForModel(ModelName);
        }

        public string GetLatestBulletinByModel(string ModelName)
        {
            return _sparAssessmentDB.GetLatestBulletinByModel(ModelName);
        }
    }
}
