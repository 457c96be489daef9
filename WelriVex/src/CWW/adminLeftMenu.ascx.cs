/*
 * Builds the administration left menu from the children of the SDE_ADMINISTRATION node of the
 * ASP.NET site map, and emits a client function that selects a menu entry by URL. On the first
 * render, LoadAdminLeftMenu filters each node and sub-node through role markers against the Pro
 * flag, ADR setting, language, a feature flag and, for sub-nodes, Android enablement. It adds the
 * visible ones as panel items and records each URL with its select script in menuDic.
 * RegisterJavascript turns menuDic into a switch statement, so it must run after the menu is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Principal;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class adminLeftMenu : CWWBaseControl
    {
		protected LeftNavPanel Leftnavpanel1;
		protected LeftNavPanel_Body mLeftnavpanelBodyAdmin;

		/// <summary>
		/// Used to pass in the current so that it can setSelected.
		/// </summary>
		public String SelectedItem { get; set; }
		/// <summary>
		/// Maps each lower-cased menu URL to the script that selects that entry. Dictionary.Add
		/// throws if two visible entries share a URL regardless of case.
		/// </summary>
		Dictionary<String, String> menuDic = new Dictionary<String, String>();

        /// <summary>
        /// Do lots of heavy lifting.  Handles authentication and dynamically
        /// builds the menu based on the SiteMap xml ***in Web.config***.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
            // Both steps run only on the first request, in this order, because the script is
            // generated from menuDic.
            if (!IsPostBack)
            {
                LoadAdminLeftMenu();
                RegisterJavascript();
            }
        }

		/// <summary>
		/// Do lots of heavy lifting.  Handles authentication and dynamically
		/// builds the menu based on the SiteMap xml ***in Web.config***.
		/// </summary>
		private void LoadAdminLeftMenu()
		{
		    Boolean isCustomer = (Common.GetCurrentUserType(this.LangObject, LangID) == CWWUserType.Customer ? true : false);

            //Get the leftnav menu options.
            var menuItems = (System.Web.SiteMap.RootNode.ChildNodes.Cast<System.Web.SiteMapNode>()
                        .SingleOrDefault(p => p.Title == "SDE_ADMINISTRATION")).ChildNodes;

			foreach (System.Web.SiteMapNode nodeMenu in menuItems)
			{
                // For customers, a child node that is itself titled SDE_ADMINISTRATION is skipped
                // along with its sub-nodes.
                if (isCustomer == true && nodeMenu.Title == "SDE_ADMINISTRATION")
                {
                    continue;
                }

                // Each check runs only while the item is still visible. CWWProRestricted needs
                // Pro, NonCWWProRestricted needs non-Pro, and ADRRestricted needs GS.ADR.
                // NonJapaneseLanguageRestricted is hidden for JA, and DriverDownloadRestricted
                // needs the ValidateTime feature. For example, a CWWProRestricted node on a
                // non-Pro site is dropped at the first check.
                bool isVisible = (this.CWWPro || !nodeMenu.Roles.Contains("CWWProRestricted"));

                if (isVisible)
                {
                    isVisible = (!this.CWWPro || !nodeMenu.Roles.Contains("NonCWWProRestricted"));
                }

                if (isVisible)
                {
                    isVisible = (this.GS.ADR || !nodeMenu.Roles.Contains("ADRRestricted"));
                }
                if (isVisible)
                {
                    isVisible = !(this.LangID.ToUpper() == "JA" && nodeMenu.Roles.Contains("NonJapaneseLanguageRestricted"));
                }

                if (isVisible)
                {
                    isVisible = (Feature.IsFeatureEnabled(Feature.FeatureType.ValidateTime, this.GS) || !nodeMenu.Roles.Contains("DriverDownloadRestricted"));
                }

				// Include content if visible.
                if (isVisible)
				{
					// Menu links open in the frameMain frame.
					LeftNavPanel_Item nlpItem = new LeftNavPanel_Item(nodeMenu.Title, nodeMenu.Url, "frameMain");
					nlpItem.ID = nodeMenu["id"];
					nlpItem.ToolTip = MimeZo.SecurityProvider.SecurityCommon.Escape(nodeMenu.Description);
					this.mLeftnavpanelBodyAdmin.Controls.Add(nlpItem);

					//Add menu id's for use in RegisterJavascripts()
					if (!String.IsNullOrEmpty(nodeMenu.Url))
                    {
                        this.menuDic.Add(nodeMenu.Url.ToLower(), nlpItem.JavaScript_setSelected());
                    }

			        // Get menu item's children
			        if (nodeMenu.HasChildNodes)
			        {
			            // Holds the URL of the first visible sub-item, used below when the parent
			            // node has no URL of its own.
			            string subNodeFirstUrl = "";

			            foreach (System.Web.SiteMapNode subNode in nodeMenu.ChildNodes)
			            {
                            bool isVisible1 = (this.CWWPro || !subNode.Roles.Contains("CWWProRestricted"));

                            if (isVisible1)
                            {
                                isVisible1 = (!this.CWWPro || !subNode.Roles.Contains("NonCWWProRestricted"));
                            }

                            if (isVisible1)
                            {
                                isVisible1 = (this.GS.ADR || !subNode.Roles.Contains("ADRRestricted"));
                            }

                            if (isVisible1)
                            {
                                isVisible1 = !(this.LangID.ToUpper() == "JA" && subNode.Roles.Contains("NonJapaneseLanguageRestricted"));
                            }
                            if (isVisible1)
                            {
                                isVisible1 = (Feature.IsFeatureEnabled(Feature.FeatureType.ValidateTime, this.GS) || !subNode.Roles.Contains("DriverDownloadRestricted"));
                            }
                            // Sub-items get one check more than top-level items:
                            // CWWProAndroidRestricted needs GS.gs_IsAndroidEnabled.
                            if (isVisible1)
                            {
                                isVisible1 = (this.GS.gs_IsAndroidEnabled || !subNode.Roles.Contains("CWWProAndroidRestricted"));
                            }

                            if (isVisible1)
                            { 
					            LeftNavPanel_SubItem nlpSubItem = new LeftNavPanel_SubItem(subNode.Title, subNode.Url, "frameMain");
					            nlpSubItem.ID = subNode["id"];
					            nlpSubItem.ToolTip = MimeZo.SecurityProvider.SecurityCommon.Escape(subNode.Description);
					            // Select this menu item if sub string matches url.
					            if (this.SelectedItem != null && subNode.Url.ToLower().Contains(this.SelectedItem.ToLower()))
					            {
					                nlpSubItem.Selected = true;
					            }
					            nlpItem.Controls.Add(nlpSubItem);

                                //Add menu id's for use in RegisterJavascripts()
                                if (!String.IsNullOrEmpty(subNode.Url))
                                {
                                    this.menuDic.Add(subNode.Url.ToLower(), nlpSubItem.JavaScript_setSelected());
                                }
					            
					            // Set first url as the default if not set.
					            if (subNodeFirstUrl.Length == 0)
					            {
					                subNodeFirstUrl = subNode.Url;
					            }
					        }		
					    }
						
						// Set first url if a url has not been set.
						if (nodeMenu.Url.Length == 0)
					    {
					        nlpItem.NavigateUrl = subNodeFirstUrl;
					    }
					}
				}
			}
		}

        /// <summary>
        /// Register javascripts, used to select the correct menuitem based
        /// on page redirection from menu.  Used in conjunction with 
        /// 'disp' query string parameter.
        /// </summary>
        private void RegisterJavascript()
        {
            Type thisType = this.GetType();
            ClientScriptManager cs = Page.ClientScript;

            // The block is registered once per control type and key, so a second instance on the
            // same page adds no second copy.
            string scriptKey = "selectDisplayOption";
            if (!cs.IsClientScriptBlockRegistered(thisType, scriptKey))
            {
                StringBuilder cstext1 = new StringBuilder();

                // The generated selectDisplayOption lowercases its argument and runs the select
                // script of the matching menuDic key; an unknown value falls to an empty default
                // case and does nothing.
                cstext1.Append("<script type=\"text/javascript\"> function selectDisplayOption( displayOption, nodeData ) {");
                cstext1.Append("displayOption = displayOption.toLowerCase(); ");
                cstext1.Append("switch(displayOption) {");

                foreach (KeyValuePair<string, string> nli in menuDic)
                {
                    cstext1.Append("case '" + nli.Key + "': ");
                    cstext1.Append(nli.Value);
                    cstext1.Append("break;");
                }

                cstext1.Append("default:");
                cstext1.Append(";}");
                cstext1.Append("} ");
                cstext1.Append("</script>");

                cs.RegisterClientScriptBlock(thisType, scriptKey, cstext1.ToString());
            }

        }
    }
}
