using System.Collections.Generic;
using MimeZo.Models.Devices.Policy.ViewModel;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for Compliance Status
    /// This interface will provids all neccessary method for Compliance status
    /// </summary>
    public interface IPrinterResultListView
    {
        /// <summary>
        /// Get Compliance  Result
        /// </summary>
        /// <param name="PageNo"></param>
        /// <param name="Pagesize"></param>
        /// <param name="PolicyId"></param>
        /// <param name="ComplianceID"></param>
        /// <param name="LangID"></param>
        IList<PrinterViewModel> GetCompliancePrinterList(int PageNo,int Pagesize,string PolicyId,string ComplianceID,string LangID);
        
    }
}
