using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository;

namespace MimeZo.Domain
{
    /// <summary>
    /// The navigation menu, its searchable tree and the managed print servers.
    /// </summary>
    public class Menu : IMenu
    {
        private readonly MenuDB _menuDB = new MenuDB();

        public List<MimeZo.Models.Menu> GetMenu()
        {
            return _menuDB.GetMenu();
        }

        public List<TreeMenu> GetTreeMenu(string searchString = "")
        {
            return _menuDB.GetTreeMenu(searchString);
        }

        public TreeMenu GetTreeMenuByID(int MenuItemId)
        {
            return _menuDB.GetTreeMenuByID(MenuItemId);
        }

        public List<Computer> GetAllServerNames()
        {
            return new ComputerDB().GetAllServerNames();
        }
    }
}
