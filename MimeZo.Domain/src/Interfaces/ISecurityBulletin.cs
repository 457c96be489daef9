using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface For Security Bulletin
    /// This interface will provids all neccessary method for Security Bulletin
    /// </summary>
    public interface ISecurityBulletin
    {
        /// <summary>
        /// Save Security bulletin.
        /// </summary>
        /// <param name="objSecurityBulletin">Security Bulletin Object</param>
        bool Save(SecurityBulletin objSecurityBulletin);

        /// <summary>
        /// Get Security Bulletin
        /// </summary>
        /// <returns>Security Bulletin List</returns>
        SecurityBulletin GetSecurityBulletinConf();

        /// <summary>
        /// The model names, view mode and selected bulletin id together decide how the tree is
        /// built and which node is active.
        /// </summary>
        IList<TreeMenu> GetSecurityBulletinTreeView(string[] strArrModels, int bulletinView, int selectedBulletinID);

        SecurityBulletinItem GetSecurityBulletinByID(int bulletinID);

        List<string> PopulateModels();

        void UpdateSecurityBulletinReadStatus(int bulletinID);
        /// <summary>
        /// There are two count methods here, for new bulletins and for newly added ones, kept as
        /// separate calls.
        /// </summary>
        int GetNewSecurityBulletins();
        int GetNewlyAddedSecurityBulletins();
    }
}
