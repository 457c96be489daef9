using MimeZo.Models;
using Model= MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for ShowPasswordsDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.ShowPasswordsDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IShowPasswordsDB
    {
        List<Model.Printer> GetPrinters(List<int> groups);
        string GetCodeWord(string ipAddress);
        string SetCodeWord(ShowPasswords sPW);
        List<Model.Printer> getPrintersByPrinterIDList(string printerIDList);
    }
}
