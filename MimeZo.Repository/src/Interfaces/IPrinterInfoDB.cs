using MimeZo.SecurityProvider;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for PrinterInfoDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.PrinterInfoDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPrinterInfoDB
    {
        void Save(Models.PrinterInfo model);
    }
}
