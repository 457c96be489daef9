using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib;
using System.Text;
using System.Linq;

namespace Obrefen.CWW
{
    public class NavBar : CWWBaseControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl divNav;
        protected GTopNavBar Gtopnavbar;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The menu is built only on the first request; on postbacks the buttons must come back
            // from the navbar's own state.
            if (!IsPostBack)
            {
                LoadAdminTopMenu();
            }

            // Runs on every request, postbacks included, so the title always matches the current
            // edition.
            if (CWWPro)
                this.Gtopnavbar.Text = "Obrefen Device Manager";
            else
                this.Gtopnavbar.Text = "Obrefen CentreWare® Web";
        }

        /// <summary>
        /// Walks the site map three levels deep: top buttons, their menu items, and a nested
        /// submenu per item. Each level applies the same role filters: edition, ADR, Japanese
        /// language, driver download, clone option, Android and the security policy toggle. The
        /// lower two levels also check the certificate provider licence.
        /// </summary>
        private void LoadAdminTopMenu()
        {
            int counter = 0;
            // Computed once per build, since the user type does not change while the menu is
            // assembled.
            bool isCSUser = Common.GetCurrentUserType(LangObject, LangID) == CWWUserType.ClientServicer;
            foreach (SiteMapNode node in SiteMap.RootNode.ChildNodes)
            {
                //Hide the Admin section from CSR's
                if (isCSUser && node.Title == "SDE_ADMINISTRATION")
                {
                    continue;
                }

                // A role works as an exclusion tag: the node is kept unless the tag is present and
                // its condition fails.
                if (CWWPro || !node.Roles.Contains("CWWProRestricted"))
                {

                    if (!CWWPro || !node.Roles.Contains("NonCWWProRestricted"))
                    {
                        if (GS.ADR || !node.Roles.Contains("ADRRestricted"))
                        {
                            // Japanese-language sessions drop nodes tagged as not available in
                            // Japanese; the comparison ignores case.
                            if ((LangID.ToUpper() == "JA") && node.Roles.Contains("NonJapaneseLanguageRestricted"))
                                continue;

                            if (node.Roles.Contains("DriverDownloadRestricted"))
                            {
                                if ((!Feature.IsFeatureEnabled(Feature.FeatureType.DriverDownload, GS)))
                                    continue;
                            }

                            if (node.Roles.Contains("CWWProCloneRestricted"))
                            {
                                if (!Feature.IsFeatureEnabled(Feature.FeatureType.SoftwareOption, GS))
                                    continue;
                            }
                            // android
                            if (node.Roles.Contains("CWWProAndroidRestricted"))
                            {
                                if (!GS.gs_IsAndroidEnabled)
                                    continue;
                            }
                            
                            if (node.Roles.Contains("FTSecPolicyRestricted"))
                            {
                                // The toggle is looked up against the global DSN and the current
                                // product, once per tagged node.
                                if (!MimeZo.DMFeatureToggle.Instance.GetFeatureToggleStatus(GlobalSettings.getInstance().Dsn,
                                                                  MimeZo.DMFeatureToggle.Feature.SecurityPolicy,
                                                                  CWWPro ? MimeZo.DMFeatureToggle.ProductType.CWWPRO : MimeZo.DMFeatureToggle.ProductType.CWW))
                                    continue;
                            }

                            Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Button button = new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Button();
                            // Button IDs take a "btn" prefix so they do not clash with the
                            // menu created below, which reuses the bare site map id.
                            button.ID = "btn" + node["id"];
                            button.Action = ButtonAction.DisplayPage;
                            button.Target = node["Target"];

                            // A top node with no URL of its own opens its first child. First()
                            // throws if such a node has no children.
                            string navigateUrl = !String.IsNullOrWhiteSpace(node.Url) ? node.Url : node.ChildNodes.Cast<SiteMapNode>().First().Url;

                            button.NavigateUrl = navigateUrl;

                            // The devices entry is relabelled per edition instead of using the
                            // site map title.
                            if (node["id"] == "lnkDevices")
                            {
                                button.Text = this.CWWPro ? "SDE_DEVICES" : "SDE_PRINTERS";
                                button.ToolTip = "SDE_DISPLAY_MANAGE_PRINTERS3";
                            }
                            else
                            {
                                button.Text = node.Title;
                                button.ToolTip = node.Description;
                            }

                            Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Menu parent = new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Menu();
                            parent.ID = node["id"];
                            parent.onOpenJavaScript = "navBarCtrl_OnMenuOpen()";
                            parent.onCloseJavaScript = "navBarCtrl_OnMenuClose()";
                            // The menu is attached to the button before the button goes onto the
                            // navbar, and items are then added to that menu in site map order.
                            button.Controls.Add(parent);
                            this.Gtopnavbar.Controls.Add(button);

                            foreach (SiteMapNode childNode in node.ChildNodes)
                            {
                                if (CWWPro || !childNode.Roles.Contains("CWWProRestricted"))
                                {
                                    if (!CWWPro || !childNode.Roles.Contains("NonCWWProRestricted"))
                                    {
                                        if (GS.ADR || !childNode.Roles.Contains("ADRRestricted"))
                                        {
                                            if ((LangID.ToUpper() == "JA") &&
                                                 childNode.Roles.Contains("NonJapaneseLanguageRestricted"))
                                                continue;

                                            if (childNode.Roles.Contains("DriverDownloadRestricted"))
                                            {
                                                if ((!Feature.IsFeatureEnabled(Feature.FeatureType.DriverDownload, GS)))
                                                    continue;
                                            }

                                            //android
                                            if (childNode.Roles.Contains("CWWProAndroidRestricted"))
                                            {
                                                if (!GS.gs_IsAndroidEnabled)
                                                    continue;
                                            }


                                            if (childNode.Roles.Contains("CWWProCertMgtRestricted"))
                                            {
                                                if (AppFeatureBasedLicensing.GetLicensedCertProvider() <= 0)
                                                    continue;
                                            }

                                            if (childNode.Roles.Contains("CWWProCloneRestricted"))
                                            {
                                                if (!Feature.IsFeatureEnabled(Feature.FeatureType.SoftwareOption, GS))
                                                    continue;
                                            }

                                            if (childNode.Roles.Contains("FTSecPolicyRestricted"))
                                            {
                                                if (!MimeZo.DMFeatureToggle.Instance.GetFeatureToggleStatus(GlobalSettings.getInstance().Dsn,
                                                                  MimeZo.DMFeatureToggle.Feature.SecurityPolicy,
                                                                  CWWPro ? MimeZo.DMFeatureToggle.ProductType.CWWPRO : MimeZo.DMFeatureToggle.ProductType.CWW))
                                                    continue;
                                            }

                                            // Security monitoring is filtered by title and
                                            // licence, not by a role tag.
                                            if (!AppFeatureBasedLicensing.IsLicensedForSecurityMonitoring() && childNode.Title == "SDE_SECURITY_MONITORING") continue;

                                            // The type value is matched as it is spelled in the
                                            // site map, "Seperator".
                                            if (childNode["type"] == "Seperator")
                                            {
                                                parent.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Seperator());
                                            }
                                            else
                                            {
                                                Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_MenuItem submenu = new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_MenuItem();

                                                submenu.Text = childNode.Title;
                                                submenu.Target = childNode["Target"];
                                                // Same fallback as for the top level, except that an
                                                // item with no URL and no children gets an empty
                                                // link instead of throwing.
                                                string submenuNavigateUrl = !String.IsNullOrWhiteSpace(childNode.Url) ? childNode.Url : childNode.ChildNodes.Count > 0 ? childNode.ChildNodes.Cast<SiteMapNode>().First().Url : String.Empty;
                                                submenu.NavigateUrl = submenuNavigateUrl;
                                                submenu.Action = ButtonAction.DisplayPage;
                                                submenu.ID = childNode["id"];
                                                submenu.ToolTip = childNode.Description;
                                                parent.Controls.Add(submenu);

                                                if (childNode.HasChildNodes)
                                                {
                                                    Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_SubMenu doubleNestedMenu = new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_SubMenu();
                                                    // The counter is shared across the whole build, so
                                                    // every nested submenu ID is unique within this
                                                    // control, for example subMenuNavBar10,
                                                    // subMenuNavBar11.
                                                    doubleNestedMenu.ID = "subMenu" + this.ID + (counter++).ToString();
                                                    foreach (SiteMapNode navNode in childNode.ChildNodes)
                                                    {

                                                        if (CWWPro || !navNode.Roles.Contains("CWWProRestricted"))
                                                        {

                                                            if (!CWWPro || !navNode.Roles.Contains("NonCWWProRestricted"))
                                                            {
                                                                if (GS.ADR || !navNode.Roles.Contains("ADRRestricted"))
                                                                {
                                                                    if ((LangID.ToUpper() == "JA") && navNode.Roles.Contains("NonJapaneseLanguageRestricted"))
                                                                        continue;

                                                                    if (navNode.Roles.Contains("DriverDownloadRestricted"))
                                                                    {
                                                                        if ((!Feature.IsFeatureEnabled(Feature.FeatureType.DriverDownload, GS)))
                                                                            continue;
                                                                    }

                                                                    //android
                                                                    if (navNode.Roles.Contains("CWWProAndroidRestricted"))
                                                                    {
                                                                        if (!GS.gs_IsAndroidEnabled)
                                                                            continue;
                                                                    }

                                                                    if (navNode.Roles.Contains("CWWProCertMgtRestricted"))
                                                                    {
                                                                        if (AppFeatureBasedLicensing.GetLicensedCertProvider() <= 0)
                                                                            continue;
                                                                    }

                                                                    if (navNode.Roles.Contains("CWWProCloneRestricted"))
                                                                    {
                                                                        if (!Feature.IsFeatureEnabled(Feature.FeatureType.SoftwareOption, GS))
                                                                            continue;
                                                                    }

                                                                    // This test looks at navNode's own roles.
                                                                    if (navNode.Roles.Contains("FTSecPolicyRestricted"))
                                                                    {
                                                                        if (!MimeZo.DMFeatureToggle.Instance.GetFeatureToggleStatus(GlobalSettings.getInstance().Dsn,
                                                                                          MimeZo.DMFeatureToggle.Feature.SecurityPolicy,
                                                                                          CWWPro ? MimeZo.DMFeatureToggle.ProductType.CWWPRO : MimeZo.DMFeatureToggle.ProductType.CWW))
                                                                            continue;
                                                                    }

                                                                    if (navNode["type"] == "Seperator")
                                                                    {
                                                                        doubleNestedMenu.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Seperator());
                                                                    }
                                                                    else if (navNode["type"] == "AllAddedServers")
                                                                    {
                                                                        // Expands into one entry per server read from the
                                                                        // database, so this list reflects the data at the
                                                                        // time of the first request.
                                                                        ComputersDB db = new ComputersDB(GS.Dsn);
                                                                        bool hasAdded = false;
                                                                        using (IDataReader rdrAllServers = db.getAllServerNamesOrdered())
                                                                        {
                                                                            while (rdrAllServers != null && rdrAllServers.Read())
                                                                            {
                                                                                int serverID = rdrAllServers.GetInt32(rdrAllServers.GetOrdinal("c_ComputersID"));
                                                                                string name = rdrAllServers.GetString(rdrAllServers.GetOrdinal("c_Name"));
                                                                                // Only rows with an ID above 1 are listed. A
                                                                                // trailing separator is added only when at least one
                                                                                // server was listed.
                                                                                if (serverID > 1)
                                                                                {
                                                                                    // Server names come from data, so they are
                                                                                    // HTML-encoded before they become menu text.
                                                                                    doubleNestedMenu.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_SubMenuItem(Server.HtmlEncode(name), (this.ResolveUrl("~/Devices/Queues/displayServer.aspx?reloadLeft=true&serverID=" + serverID)), "frameMain"));
                                                                                    hasAdded = true;
                                                                                }
                                                                            }
                                                                        }
                                                                        if (hasAdded)
                                                                        {
                                                                            doubleNestedMenu.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_Seperator());
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_SubMenuItem subSubmenu = new Obrefen.Gardetra.WidgetsServerControls.GTopNavBar_SubMenuItem(navNode.Title, navNode.Url, "frameMain");
                                                                        subSubmenu.ID = navNode["id"];
                                                                        subSubmenu.Text = navNode.Title;
                                                                        // The target comes from the top-level node, not from
                                                                        // navNode.
                                                                        subSubmenu.Target = node["Target"];
                                                                        subSubmenu.NavigateUrl = navNode.Url;
                                                                        subSubmenu.Action = ButtonAction.DisplayPage;
                                                                        subSubmenu.ToolTip = navNode.Description;
                                                                        doubleNestedMenu.Controls.Add(subSubmenu);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Attached even if every nested node was filtered
                                                    // out, which leaves an empty submenu.
                                                    submenu.Controls.Add(doubleNestedMenu);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The SelectedButton string is the "id" tag from the web.sitemap xml file.
        /// NavBar.Selected = "mnuHome", for example
        /// </summary>
        public string SelectedButton
        {
            get
            {
                // Removes the "btn" prefix the setter adds. This assumes the stored ID is at least
                // three characters long; a shorter one throws.
                return this.Gtopnavbar.SelectedButtonId.Remove(0, "btn".Length);
            }
            set
            {
                // The navbar expects button IDs with a "btn" prefix, so callers pass the bare site
                // map id.
                this.Gtopnavbar.SelectedButtonId = "btn" + value;
            }
        }

        public string NavClientID
        {
            get
            {
                return this.divNav.ClientID;
            }
        }
        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
