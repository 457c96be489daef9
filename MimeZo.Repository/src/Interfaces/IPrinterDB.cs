using MimeZo.Models;
using Model = MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for PrinterDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.PrinterDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPrinterDB
    {
        List<Model.Printers> GetPrinters(List<int> groups);
        IDataReader GetSelectedPrintersByTaksId(int taskId);
        DataTable getAllCustomGroupsDT();
        bool IsEmptyGroup(int groupid);
    }
}
