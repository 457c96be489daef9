using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for password assessment printer status counts.
    /// </summary>
    public interface IPasswordAssessment
    {
        /// <summary>
        /// Gets the password assessment printer status counts.
        /// </summary>
        /// <returns></returns>
        IList<PasswordAssessment> GetOverallPrinterStatusList_Count();        

    }
}
