using System.Collections.Generic;
using MimeZo.Models.Devices;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// IMenu Interface
    /// </summary>
    public interface IMenu
    {
        /// <summary>
        /// To retrieve the menu
        /// </summary>
        /// <returns></returns>
        List<MimeZo.Models.Menu> GetMenu();
        /// <summary>
        /// To retrieve tree menu
        /// </summary>
        /// <returns></returns>
        List<TreeMenu> GetTreeMenu(string searchString = "");
        /// <summary>
        /// To retrieve tree menu based on the id
        /// </summary>
        /// <param name="MenuItemId"></param>
        /// <returns></returns>
        TreeMenu GetTreeMenuByID(int MenuItemId);
        /// <summary>
        /// To get all Servers
        /// </summary>
        /// <returns></returns>
        List<MimeZo.Models.Devices.Computer> GetAllServerNames();
    }
}
