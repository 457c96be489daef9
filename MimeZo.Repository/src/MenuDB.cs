using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository
{
    public class MenuDB : BaseDB
    {
        #region Instance Variables
        private IMenuDB menuDB;
        #endregion
        public MenuDB()
        {
            menuDB = this.GetDataAccessObject<IMenuDB>();
        }

        public List<Menu> GetMenu()
        {                    
            return menuDB.GetMenu();
        }
        
        /// <summary>
        /// Gets the tree menu
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public List<TreeMenu> GetTreeMenu(string searchString = "")
        {
            return menuDB.GetTreeMenu(searchString);
        }

        /// <summary>
        /// Gets the TreeMenu for given MenuItemId
        /// </summary>
        /// <param name="MenuItemId"></param>
        /// <returns></returns>
        public TreeMenu GetTreeMenuByID(int MenuItemId)
        {
            TreeMenu treeMenu = new TreeMenu();
            using (IDataReader dr = menuDB.GetTreeMenuByID(MenuItemId))
            {
                while (dr.Read())
                {
                    treeMenu = MapToModel(dr);
                }
                dr.Close();
            }
            return treeMenu;
        }
        

        /// <summary>
        /// Maps to model.
        /// </summary>
        /// <param name="dr">The data reader object.</param>
        /// <returns></returns>
        public TreeMenu MapToModel(IDataReader dr)
        {
            TreeMenu tree = new TreeMenu();
            int iTmp;
            //call method to validate and set output value
            if (dr["TabId"] != DBNull.Value &&
              CommonDB.ValidateDatabaseValue(out iTmp, dr["TabId"].ToString()))
            {
                tree.TabId = iTmp;
            }

            if (dr["SubTabId"] != DBNull.Value &&
                 CommonDB.ValidateDatabaseValue(out iTmp, dr["SubTabId"].ToString()))
            {
                tree.SubTabId = iTmp;
            }

            if (dr["SubTabGroupId"] != DBNull.Value &&
                 CommonDB.ValidateDatabaseValue(out iTmp, dr["SubTabGroupId"].ToString()))
            {
                tree.SubTabGroupId = iTmp;
            }
            return tree;
        }
        

    }
}
