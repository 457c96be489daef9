#region Imports

using System.Collections.Generic;
using System.Data;

using MimeZo.Models;
using MimeZo.Repository.Interfaces;

#endregion


namespace MimeZo.Repository
{
    /// <summary>
    /// Repository wrapper over IPrinterDB for printers, custom groups and task selections.
    /// </summary>
    public class PrinterDB : BaseDB
    {
        #region Private Properties

        private IPrinterDB printersDB = null;

        #endregion


        public PrinterDB()
        {
            printersDB = GetDataAccessObject<IPrinterDB>();
        }

        public IList<Printers> GetPrinters(List<int> groups)
        {
            return printersDB.GetPrinters(groups);
        }

        public List<int> GetSelectedPrintersByTaksId(int taskId)
        {
            IDataReader dr = printersDB.GetSelectedPrintersByTaksId(taskId);
            List<int> selectedPrinters = new List<int>();
            // Reads every result set the reader returns, not just the first, collecting PrinterID
            // from each.
            do
            {
                while (dr.Read())
                {
                    selectedPrinters.Add(System.Convert.ToInt32(dr["PrinterID"].ToString()));
                }
            } while (dr.NextResult());
            // The reader is closed only after all result sets are read; an exception before here
            // leaves it open.
            dr.Close();

            return selectedPrinters;
        }

        public DataTable getAllCustomGroupsDT()
        {
            return printersDB.getAllCustomGroupsDT();
        }

        public bool IsEmptyGroup(int groupid)
        {
            return printersDB.IsEmptyGroup(groupid);
        }
    }
}
