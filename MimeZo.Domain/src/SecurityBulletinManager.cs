using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Repository;

namespace MimeZo.Domain
{
    /// <summary>
    /// Security bulletin settings, the bulletin tree by model and the read/new counts.
    /// </summary>
    public class SecurityBulletinManager : ISecurityBulletin
    {
        private readonly SecurityBulletinDB _securityBulletinDB = new SecurityBulletinDB();

        public bool Save(SecurityBulletin objSecurityBulletin)
        {
            return _securityBulletinDB.Save(objSecurityBulletin);
        }

        public SecurityBulletin GetSecurityBulletinConf()
        {
            return _securityBulletinDB.GetSecurityBulletinConf();
        }

        public IList<TreeMenu> GetSecurityBulletinTreeView(string[] strArrModels, int bulletinView, int selectedBulletinID)
        {
            return _securityBulletinDB.GetSecurityBulletinTreeView(strArrModels, bulletinView, selectedBulletinID);
        }

        public SecurityBulletinItem GetSecurityBulletinByID(int bulletinID)
        {
            return _securityBulletinDB.GetSecurityBulletinByID(bulletinID);
        }

        public List<string> PopulateModels()
        {
            return _securityBulletinDB.PopulateModels();
        }

        public void UpdateSecurityBulletinReadStatus(int bulletinID)
        {
            _securityBulletinDB.UpdateSecurityBulletinReadStatus(bulletinID);
        }

        public int GetNewSecurityBulletins()
        {
            return _securityBulletinDB.GetNewSecurityBulletins();
        }

        public int GetNewlyAddedSecurityBulletins()
        {
            return _securityBulletinDB.GetNewlyAddedSecurityBulletins();
        }
    }
}
