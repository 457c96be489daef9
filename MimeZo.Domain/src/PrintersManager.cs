using System;
using System.Collections.Generic;
using System.Linq;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Repository;

namespace MimeZo.Domain
{
    /// <summary>
    /// Printers of device groups for the task pages, with those already chosen for a task marked.
    /// </summary>
    public class PrintersManager : IPrinters
    {
        /// <summary>Built-in device groups a policy can be given by name (GroupIDType numbers).</summary>
        public enum GroupNames
        {
            All_Devices = MimeZo.Models.GroupIDType.All
        }

        private readonly PrinterDB _printerDB = new PrinterDB();

        public IList<Printers> GetPrinters(List<int> groups, int taskId)
        {
            // No groups, no printers, as the other printer lists answer.
            if (groups == null)
            {
                return new List<Printers>();
            }
            IList<Printers> printers = _printerDB.GetPrinters(groups);
            List<int> selected = _printerDB.GetSelectedPrintersByTaksId(taskId);
            foreach (Printers printer in printers)
            {
                printer.IsPrinterSelected = selected.Contains(printer.PrinterId);
            }
            return printers;
        }

        /// <summary>
        /// The same group list as the policy assignment page: built-in groups, then the user's.
        /// </summary>
        public List<ListItem> PopulateGroups(bool CWWPro)
        {
            return new PolicyAssignManager().PopulateGroups(CWWPro);
        }

        /// <summary>
        /// True when none of the comma-separated groups holds a printer.
        /// </summary>
        public bool IsEmptyGroup(string groupIds)
        {
            if (String.IsNullOrEmpty(groupIds))
            {
                return true;
            }
            return groupIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                           .All(id => _printerDB.IsEmptyGroup(Convert.ToInt32(id.Trim())));
        }
    }
}
