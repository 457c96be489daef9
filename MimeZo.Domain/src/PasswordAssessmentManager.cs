using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.Domain.Interfaces;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Domain
{
    /// <summary>
    /// Thin domain wrapper that forwards to PasswordAssessmentDB.
    /// </summary>
    public class PasswordAssessmentManager : IPasswordAssessment
    {
        PasswordAssessmentDB passwordAssessmentDB;
        public PasswordAssessmentManager()
        {
            passwordAssessmentDB = new PasswordAssessmentDB();
        }
        /// <summary>
        /// GetOverallPrinterStatusList_Count
        /// </summary>
        /// <returns></returns>
        public IList<PasswordAssessment> GetOverallPrinterStatusList_Count()
        {
            // Passes through with no filtering or transformation.
            return passwordAssessmentDB.GetOverallPrinterStatusList_Count();
        }
    }
}
