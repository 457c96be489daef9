using MimeZo.SecurityProvider;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for IdentityDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.IdentityDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IIdentityDB
    {
        void Save(Models.Identity model);
    }
}
