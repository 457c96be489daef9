using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository
{
    /// <summary>
    /// Thin repository over the IAssetDB data-access object; all persistence logic sits behind that
    /// interface.
    /// </summary>
    public class AssetDB : BaseDB
    {
        private IAssetDB assetDB;

        public AssetDB()
        {
            this.assetDB = this.GetDataAccessObject<IAssetDB>();
        }

        /// <summary>
        /// Passes the model straight through with no validation here.
        /// </summary>
        public void Save(Asset model)
        {
            this.assetDB.Save(model);
        }
    }
}
