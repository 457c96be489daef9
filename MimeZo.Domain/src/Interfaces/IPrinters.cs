using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for Printers
    /// This interface will provids all neccessary method for Printers
    /// </summary>
    public interface IPrinters
    {
        /// <summary>
        /// Printers are picked by their group list within one task.
        /// </summary>
        IList<Printers> GetPrinters(List<int> groups, int taskId);
        /// <summary>
        /// The CWWPro flag changes which groups are listed.
        /// </summary>
        List<ListItem> PopulateGroups(bool CWWPro);
    }
}
