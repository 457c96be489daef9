using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.SecurityProvider;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Controller for listing, creating, copying, editing and deleting configuration sets and for
    /// building the settings menu tree. Edit and copy pass their state to later requests through
    /// TempData.
    /// </summary>
    [LicenseRequiredFilter]
    public class ConfigurationSetController : ConfigSetPolicyController
    {
        private IConfigurationSet oIConfigurationSet;
        private IMenu _iMenu;

        /// <summary>
        /// Top-level or child count from the latest Treeview level. Instance state, so it is valid
        /// only within a single request.
        /// </summary>
        int mainNode;

        int childquantity;

        /// <summary>
        /// Set to 1 by Treeview when an ancestor still has a child whose id is absent from the
        /// output string.
        /// </summary>
        int myflag;
        public ConfigurationSetController() : base()
        {
            _iMenu = new Domain.Menu();
            oIConfigurationSet = new ConfigurationSetManager();
            ViewBag.MenuEnum = "SDE_POLICIES";
        }

        // GET: ConfigurationSet
        public ActionResult Index()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_CONFIGURATION_SETS", 0);
            return View("../../Devices/ConfigSet/ConfigSet", oIConfigurationSet.GetAll());
        }

        public ActionResult NewConfigSet()
        {
            // Zero is the starting type, used when no type was carried over from an edit or copy.
            Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType configsetType = (Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType)0;
            if (TempData["ConfigsetType"] != null)
            {
                // Peek reads the value without marking it for removal, so the type is still there
                // for the next request.
                configsetType = (Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType)TempData.Peek("ConfigsetType");
            }
            else
                TempData["ConfigsetType"] = 0;

            // The name comes from TempData set by EditConfigSet or CopyConfigSet. Convert.ToString
            // turns a missing value into an empty name.
            return View("../../Devices/ConfigSet/NewConfigSet",new Models.ConfigurationSet() { Name = Convert.ToString(TempData["ConfigSetName"]), ConfigsetType = configsetType });
        }

        public ActionResult SaveAsNewConfigSet()
        {
            ViewBag.isSaveAsConfigset = true;
            return View("../../Devices/ConfigSet/NewConfigSet", new Models.ConfigurationSet() { Name = Convert.ToString(TempData["ConfigSetName"]) });
        }

        /// <summary>
        /// Flattens the menu into menuListView. Each child list holds the nodes of GetTreeMenu("")
        /// whose ParentId is the current item, so the recursion ends at the leaves.
        /// </summary>
        public List<TreeMenu> Recursion(List<TreeMenu> TreeMenu, List<TreeMenu> menuListView)
        {
            // The full menu is read once here and the children of every node are taken from it.
            return Recursion(TreeMenu, menuListView, _iMenu.GetTreeMenu(""));
        }

        private List<TreeMenu> Recursion(List<TreeMenu> TreeMenu, List<TreeMenu> menuListView, List<TreeMenu> allMenu)
        {
            var menuList = new List<TreeMenu>();

            for (int i = 0; i < TreeMenu.Count; i++)
            {

                TreeMenu h = new TreeMenu();
                h.MenuItemId = TreeMenu[i].MenuItemId;
                h.MenuItem = StringLocalizer.getString(TreeMenu[i].MenuItem, 0);
                h.ParentId = TreeMenu[i].ParentId;
                h.DisplaySequence = TreeMenu[i].DisplaySequence;
                h.Navigation = TreeMenu[i].Navigation;
                List<TreeMenu> recursionChild = allMenu.Where(m => m.ParentId == h.MenuItemId).ToList();
                if (recursionChild.Count > 0)
                {
                    if (h.ParentId == 0)
                    {
                        menuListView.Add(h);

                    }
                    else
                    {
                        h.child = recursionChild;
                        menuListView.Add(h);
                    }



                    // Recurses on the children of h.
                    Recursion(recursionChild, menuListView, allMenu);
                }

                else if (h.ParentId == 0)
                {
                    menuListView.Add(h);
                }
                else
                {
                    h.child = recursionChild;
                    menuListView.Add(h);
                }

            }

            return menuListView;
        }

        /// <summary>
        /// Builds the menu tree as a JavaScript-style literal by string concatenation. flag 0
        /// starts the root level "[" and flag 1 opens ",items:[" for the children of itemID. j is
        /// unused. Item text is not escaped, so a quote in a menu name breaks the literal.
        /// </summary>
        public string Treeview(int itemID, string mystr, int j, int flag)
        {
            List<TreeMenu> test = new List<TreeMenu>();

            List<TreeMenu> AllNodeData = _iMenu.GetTreeMenu("");

            if (flag == 0)
            {
                test = AllNodeData.Where(m => m.ParentId == 0).ToList();
                mainNode = test.Count;
                mystr = mystr + "[";

            }
            if (flag == 1)
            {
                test = AllNodeData.Where(m => m.ParentId == itemID).ToList();
                mainNode = test.Count;
                mystr = mystr + ",items:[";

            }


            int i = 1;
            foreach (var item in test)
            {
                myflag = 0;
                // The object is left open here. Later branches close it with "}," for a middle
                // sibling or with "}]" for the end of a level.
                mystr = mystr + "{id:\"" + item.MenuItemId + "\",text:\"" + item.MenuItem + "\"";

                List<TreeMenu> child = new List<TreeMenu>();

                child = AllNodeData.Where(m => m.ParentId == item.MenuItemId).ToList();

                childquantity = child.Count;

                if (childquantity > 0)
                {

                    // The recursive call returns the whole string, so the result replaces mystr
                    // instead of being appended to it.
                    mystr = Treeview(item.MenuItemId, mystr, i, 1);
                }
                else if (childquantity == 0 && i < test.Count)
                {

                    mystr = mystr + "},";

                }
                else if (childquantity == 0 && i == test.Count)
                {
                    // Last leaf at this level: walk up through the ancestors to count how many
                    // levels to close with "}]".
                    int countfound = 0;
                    int counter = 0;
                    int paintcount = 0;
                    int counter1 = 0;
                    TempData["counter"] = 0;
                    int currentparent = Convert.ToInt16(item.ParentId);

                    while (currentparent != 0)
                    {
                        countfound = 0;
                        counter1 = 0;


                        List<TreeMenu> Masterpartent = new List<TreeMenu>();


                        // First throws if currentparent has no matching node, so every ParentId
                        // other than 0 has to exist in the menu.
                        Masterpartent = AllNodeData.Where(m => m.MenuItemId == currentparent).ToList();
                        var temp = Masterpartent.Select(h => new { h.ParentId }).First();

                        List<TreeMenu> chnodes = new List<TreeMenu>();
                        foreach (var item1 in AllNodeData.Where(m => m.ParentId == currentparent).ToList())
                        {
                            // Decides whether a sibling has already been written by looking for
                            // its complete id entry in the output string.
                            if (mystr.Contains("{id:\"" + item1.MenuItemId + "\""))
                            {

                                if (item1.ParentId == currentparent)
                                {
                                    countfound = countfound + 1;

                                    if (countfound == 1)
                                    {
                                        counter = counter + 1;
                                    }

                                }



                            }
                            else
                            {
                                myflag = 1;

                                if (item1.ParentId == currentparent)
                                {
                                    counter1 = counter1 + 1;
                                    if (counter1 == 1)
                                    {
                                        //for while loop
                                        counter = counter - 1;
                                        paintcount = 1;
                                    }
                                }
                            }
                        }
                        int coun = Convert.ToInt16(Masterpartent.Select(h => new { h.MenuItemId })
                                        .First().MenuItemId);
                        // The last ancestor visited, read below to decide whether the closing
                        // reached the last root node.
                        TempData["coun"] = Convert.ToInt16(coun);

                        currentparent = (Convert.ToInt16(temp.ParentId));
                        if (paintcount == 1)
                        {
                            break;
                        }


                    }
                    // Closes the object and items array for each completed level. For example,
                    // counter 2 appends "}]}]".
                    for (int k = 0; k < counter; k++)
                    {
                        mystr = mystr + "}]";

                    }



                    // test3 holds the siblings of the item and test4 the roots. Last sibling and
                    // last root pick between closing the whole list and leaving a comma.
                    List<TreeMenu> test3 = new List<TreeMenu>();
                    test3 = AllNodeData.Where(m => m.ParentId == item.ParentId).ToList();
                    List<TreeMenu> test4 = new List<TreeMenu>();
                    test4 = AllNodeData.Where(m => m.ParentId == 0).ToList();
                    if (test3.Count > 0)
                    {
                        int myParent = test3.Select(h => new { h.MenuItemId }).Last().MenuItemId;
                        int myParent1 = test4.Select(h => new { h.MenuItemId }).Last().MenuItemId;

                        int xyz = Convert.ToInt16(TempData["coun"]);
                        //when last void child
                        if (item.MenuItemId == myParent && xyz == myParent1 && myflag == 0)
                        {
                            mystr = mystr + "}]";

                        }
                        else if (item.MenuItemId == myParent && xyz == myParent1 && myflag == 1)
                        {
                            mystr = mystr + "},";

                        }
                        else if (item.MenuItemId == myParent && xyz != myParent1)
                        {
                            mystr = mystr + "},";

                        }
                    }
                    // last parent id is 0
                    else if (test3.Count == 0 && item.ParentId == 0)
                    {
                        mystr = mystr + "}]";


                    }

                }
                i++;
            }
            return mystr;
        }

        [HttpPost]
        public ActionResult Checkboxes(string[] checkedFiles)
        {
            // A post with no checked boxes binds null, so an empty array is passed to the view.
            checkedFiles = checkedFiles ?? new string[0];
            return View(checkedFiles);
        }

        public ActionResult ConfigSetNextDM()
        {
            return View("../../Devices/ConfigSet/ConfigurationSetPopUp", new Models.ConfigurationSet());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetConfigurationSet([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {
            // Deletes temporary weblets left over from an earlier edit each time the grid reloads.
            Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIPWeblets.DeleteAllTempWeblets();
            List<ConfigurationSet> obj = new List<ConfigurationSet>();
            var result = oIConfigurationSet.GetAll().ToDataSourceResult(dsRequest);
            return Json(result);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult LoadDefaultPage(int MenuID, [Bind(Include = "Default,Predefined")] Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType configsetType)
        {
            TreeMenu menu = _iMenu.GetTreeMenuByID(MenuID);

            string configSetId = Convert.ToString(TempData["ConfigSetId"]);
            string actualUrl = string.Empty;
            if (string.IsNullOrEmpty(configSetId))
            {
                // A new set gets a fresh GUID: the all-zero placeholder is replaced by
                // Guid.NewGuid().
                actualUrl = "/accesscontrol/configset/ConfigSetNextDM.aspx?disp=configset&configsetid=00000000-0000-0000-0000-000000000000&SelectedTab=" + menu.TabId + "&SelectedSubTab=" + menu.SubTabId + "&SelectedSubTabGroup=" + menu.SubTabGroupId + "&NextDM=true&configsetType=0";
                actualUrl = actualUrl.Replace(Guid.Empty.ToString(), Guid.NewGuid().ToString());
            }
            else if (Convert.ToBoolean(TempData["IsCopySet"]))
                actualUrl = "/accesscontrol/configset/ConfigSetNextDM.aspx?disp=configset&configsetid=" + configSetId + "&SelectedTab=10&SelectedSubTab=1&SelectedSubTabGroup=1&NextDM=true&IsCopySet=true&configsetType=0";
            else if (!Convert.ToBoolean(TempData["IsCopySet"]) && configsetType == Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType.Predefined)
                actualUrl = "/accesscontrol/configset/ConfigSetNextDM.aspx?disp=configset&configsetid=" + configSetId + "&SelectedTab=11&SelectedSubTab=1&SelectedSubTabGroup=1&NextDM=true&configsetType=1";
            else
                actualUrl = "/accesscontrol/configset/ConfigSetNextDM.aspx?disp=configset&configsetid=" + configSetId + "&SelectedTab=10&SelectedSubTab=1&SelectedSubTabGroup=1&NextDM=true&configsetType=0";

            string[] v = Request.Url.AbsoluteUri.Split(new char[] { '/', '/', '/' });
            string uri = v[0] + "/" + v[1] + "/" + v[2] + "/" + v[3] + actualUrl;

            return Json(uri);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditConfigSet(string ConfigSetId, string ConfigSetName, [Bind(Include = "Default,Predefined")] Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType ConfigsetType)
        {
            // Stored for the following NewConfigSet and LoadDefaultPage requests. TempData is
            // removed once it has been read without Peek.
            TempData["ConfigSetId"] = ConfigSetId;
            TempData["ConfigSetName"] = ConfigSetName;
            TempData["ConfigsetType"] = ConfigsetType;
            return Json(new { success = true });
        }

        [HttpPost]
        public ActionResult CopyConfigSet(string ConfigSetId, string ConfigSetName)
        {
            TempData["ConfigSetId"] = ConfigSetId;
            TempData["IsCopySet"] = true;
            TempData["ConfigSetName"] = "Copy of " + ConfigSetName;
            // A copy always starts as the Default type, even when the source set is Predefined.
            TempData["ConfigsetType"] = Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType.Default;
            return Json(new { success = true });
        }

        [HttpPost]
        public void CancelCopyConfigSet(string ConfigSetId)
        {
            // The set's own session entry is stored under its id. The codeword entries are removed
            // as well so a cancelled copy leaves none of them behind.
            Session.Remove(ConfigSetId);
            Session.Remove("AuthCodeword");
            Session.Remove("VerfiyAuthCodeword");
            Session.Remove("PrivacyCodeword");
            Session.Remove("VerifyPrivacyCodeword");
            Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIPWeblets.DeleteAllTempWeblets();
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult treeClick(int MenuID, string SearchString)
        {
            TreeMenu menu = _iMenu.GetTreeMenuByID(MenuID);
            List<TreeMenu> TreeMenu = _iMenu.GetTreeMenu(SearchString).ToList();
            // The search result is saved so a later request can show the filtered menu. An empty
            // search unfolds the panel.
            Session["searchCollection"] = SecurityCommon.SaveToSessionContainer(TreeMenu);

            if (String.IsNullOrEmpty(SearchString))
            {
                Session["UnfoldPanel"] = SecurityCommon.SaveToSessionContainer(true);
            }
            else
            {
                Session["UnfoldPanel"] = SecurityCommon.SaveToSessionContainer(false);
            }

            string uri = menu.TabId + "/" + menu.SubTabId + "/" + menu.SubTabGroupId;

            return Json(uri);
        }

        public string[] StringCollectionToStringArray(StringCollection col)
        {
            string[] result = new string[col.Count];
            col.CopyTo(result, 0);
            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfigSet(string ConfigurationSetIds)
        {
            StringCollection errorMessage;
            StringCollection returnErrorCodes;
            oIConfigurationSet.Delete(ConfigurationSetIds, out errorMessage, out returnErrorCodes);
            // When no error collection comes back, the response carries a null errormsg and no
            // returnerrorcode.
            if (errorMessage == null)
            {
                return Json(new { errormsg = errorMessage });
            }
            return Json(new { errormsg = StringCollectionToStringArray(errorMessage), returnerrorcode = StringCollectionToStringArray(returnErrorCodes) });
        }
        /// <summary>
        /// The id and the session name both throw if validation fails. The name is removed only
        /// after both pass.
        /// </summary>
        public ActionResult SaveAsConfigSet(string Id)
        {
            if (SecurityCommon.ValidateRequestData(Id, SecurityCommon.ObjectDataType.String) == true)
                ViewBag.ConfigSetID = Id;
            else
                throw new Exception(String.Format("Attempt to input untrusted data: {0}", Id));
            var name = SecurityCommon.GetFromSessionContainer<string>(Session["SaveAsConfigsetName"]);
            if (SecurityCommon.ValidateRequestData(name, SecurityCommon.ObjectDataType.String) == true)
                ViewBag.ConfigSetName = name;
            else
                throw new Exception(String.Format("Attempt to input untrusted data: {0}", name));
            ViewBag.isSaveAsConfigset = true;
            Session.Remove("SaveAsConfigsetName");
            return View("../../Devices/ConfigSet/Blank");
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMenu()
        {

            // One menu entry per ConfigSetActions value, with localized text and the integer value
            // as a string.
            IEnumerable<SelectListItem> Menu = Enum.GetValues(typeof(ConfigSetActions)).Cast<int>().Select(value => new SelectListItem
            {

                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ConfigSetActions), value),
                Value = value.ToString()
            });

            return Json(Menu);
        }
    }
}
