using System.Collections.Generic;
using System.Data;
using MimeZo.Models;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for the navigation menus, as MimeZo.Repository.MenuDB calls it through
    /// BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IMenuDB
    {
        List<Menu> GetMenu();
        List<TreeMenu> GetTreeMenu(string searchString);
        IDataReader GetTreeMenuByID(int menuItemId);
    }
}
