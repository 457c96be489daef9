using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MimeZo.Models;

namespace MimeZo.Controllers
{
    public class MenuController : DMBaseController
    {
        private Domain.Interfaces.IMenu _iMenu;
        /// <summary>
        /// An instance field, and MVC creates a new controller for each request, so the menu is
        /// loaded on every request despite the lock.
        /// </summary>
        List<Menu> singleton;
        private static object syncRoot = new Object();
        
        public MenuController()
        {
            _iMenu = new Domain.Menu();
        }

        [HttpGet]
        public ActionResult GetMenu()
        {
            // Create a thread-safe singleton object
            lock (syncRoot)
            {
                // The lock is on a static object, so only one request at a time can run the null
                // check and load, even though the list itself belongs to this instance.
                if (singleton == null)
                {
                    singleton = _iMenu.GetMenu();
                }
            }
            List<Menu> menuList = new List<Menu>();

            for (int i = 0; i < singleton.Count; i++)
            {
                // Only items whose Removed flag is true become top-level entries, each with its
                // direct children as one nested level.
                if (singleton[i].Removed)
                {
                    Menu menuModel = new Menu();
                    menuModel.MenuItemId = singleton[i].MenuItemId;
                    menuModel.MenuItem = singleton[i].MenuItem;
                    menuModel.ParentId = singleton[i].ParentId;
                    menuModel.DisplaySequence = singleton[i].DisplaySequence;
                    menuModel.Controller = singleton[i].Controller;
                    menuModel.Action = singleton[i].Action;

                    // Children are found by ParentId over the whole list, in list order and not by
                    // DisplaySequence.
                    var query = from p in singleton
                                where p.ParentId == singleton[i].MenuItemId
                                select p;
                    menuModel.child = new List<Menu>();
                    foreach (Menu mm in query)
                    {
                        Menu menuModelChild = new Menu();
                        menuModelChild.MenuItemId = mm.MenuItemId;
                        menuModelChild.MenuItem = mm.MenuItem;
                        menuModelChild.ParentId = mm.ParentId;
                        menuModelChild.DisplaySequence = mm.DisplaySequence;
                        menuModelChild.Controller = mm.Controller;
                        menuModelChild.Action = mm.Action;
                        // This changes the loaded item in place. A child that comes later in the
                        // list then fails the Removed check and is not shown again as a top-level
                        // entry.
                        mm.Removed = false;

                        menuModelChild.child = new List<Menu>();
                        menuModel.child.Add(menuModelChild);
                    }

                    menuList.Add(menuModel);
                }
            }

            return PartialView("../../Menu/Menu", menuList);
        }

        [HttpGet]
        public ActionResult GetTreeMenu()
        {
            return PartialView("../../Menu/TreeMenu", _iMenu.GetTreeMenu(""));
        }

        [HttpPost]
        public ActionResult GetTreeMenuWithErrorTabs(string eNodes)
        {
            // Stores the error nodes for the next request, so the TreeMenu view can read them when
            // it renders.
            TempData["errorNodes"] = eNodes;
            return PartialView("../../Menu/TreeMenu", _iMenu.GetTreeMenu(""));
        }

        public ActionResult GetFilterTreeMenu(string searchString)
        {
            return PartialView("../../Menu/TreeMenu", _iMenu.GetTreeMenu(searchString));
        }

        public List<Models.Devices.Computer> GetAllServerNames()
        {
            return _iMenu.GetAllServerNames();
        }

        /*Flesh Menu - Drop Down Menu*/
        public PartialViewResult MainMenu()
        {
            return PartialView("../../Menu/_MainMenu");
        }
    }
}
