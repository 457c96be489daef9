using MimeZo.Models;
using System;
using System.Data;
using System.Linq;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for SecurityBulletinDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.SecurityBulletinDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface ISecurityBulletinDB
    {
        int GetNewSecurityBulletins();
        int GetNewlyAddedSecurityBulletins();
        bool Save(SecurityBulletin objSecurityBulletin);
        IDataReader GetSecurityBulletinConf();
        IDataReader GetSecurityBulletinTreeView(string strModels, int bulletinView, int selectedBulletinID);
        IDataReader GetSecurityBulletinByID(int bulletinID);
        IDataReader GetDiscoveredModels();
        void UpdateSecurityBulletinReadStatus(int bulletinID);
    }
}
