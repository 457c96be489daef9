using System.Data;
using System.Data.Common;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for ComputerDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.ComputerDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IComputerDB
    {
        IDataReader GetAllServerNames();
    }
}
