using MimeZo.SecurityProvider;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for AssetDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.AssetDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IAssetDB
    {
        void Save(Models.Asset model);
    }
}
