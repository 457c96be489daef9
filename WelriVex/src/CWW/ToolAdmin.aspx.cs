namespace Obrefen.CWW
{
  using System;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Linq;
  using Obrefen.CWW.CWWLib;
  using Obrefen.Gardetra.WidgetsServerControls;
  using MimeZo.SecurityProvider;
  using System.Data;
  using Common = Obrefen.CWW.CWWLib.Common;

  /// <summary>
  /// ToolAdmin title button displays table of Administration links.
  /// All links/pages shown from this menu area will use the admin template.
  /// </summary>   
  ///
  public class ToolAdmin : CWWBasePage
  {

    protected MasterPageAdmin mAdm;
    protected System.Web.UI.WebControls.Table mTableToolAdmin;


    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      LoadAdminContentMenu();

      // No-cache so the menu is rebuilt per request as role, language or features change.
      Response.Cache.SetCacheability(HttpCacheability.NoCache);
    }

    /// <summary>
    /// Method to load Admin page content
    /// It loops through the administration nodes of the site map and includes those allowed by the current conditions,
    /// dynamically creating StyledDescLink widgets for them
    /// </summary>
    private void LoadAdminContentMenu()
    {

      Int32 iCounter = 0;
      bool insertPaddingTop = false;

      bool isAdministrator = Common.GetCurrentUserType(LangObject, LangID) == CWWUserType.Administrator;

      // SingleOrDefault throws when two such nodes exist and returns null when none does, which
      // makes the ChildNodes access throw.
      foreach (SiteMapNode node in SiteMap.RootNode.ChildNodes.Cast<SiteMapNode>().SingleOrDefault(p => p.Title == "SDE_ADMINISTRATION").ChildNodes)
      {
        // For administrators a nested node titled "SDE_ADMINISTRATION" is skipped.
        if (!(isAdministrator && node.Title == "SDE_ADMINISTRATION"))
        {
          // Each Roles tag hides a node unless its condition holds: the Pro edition, a non-Pro
          // edition, ADR, a non-Japanese language, or driver download enabled.
          if (CWWPro || !node.Roles.Contains("CWWProRestricted"))
          {
            if (!CWWPro || !node.Roles.Contains("NonCWWProRestricted"))
            {
              //Reverse ADR visibility restriction
              if (GS.ADR || !node.Roles.Contains("ADRRestricted"))
              {
                //Reverse Japanese Only visibility restriction
                if (!(LangID.ToUpper() == "JA") || !node.Roles.Contains("NonJapaneseLanguageRestricted"))
                {                     
                  if (Feature.IsFeatureEnabled(Feature.FeatureType.DriverDownload, GS) || !node.Roles.Contains("DriverDownloadRestricted"))
                  {
                    //<tr><td></td></tr>
                    TableRow tr = new TableRow();
                    // One counter feeds every generated ID so child control IDs stay unique on the
                    // page.
                    tr.ID = "row" + this.ID + iCounter++;

                    TableCell td = new TableCell();
                    td.ID = "cell" + this.ID + iCounter++;
                    tr.Cells.Add(td);

                    if (node.HasChildNodes)
                    {
                      //from 2nd Admin Section on, need space between the section contents and heading
                      if (insertPaddingTop)
                      {
                        td.Style["padding-top"] = "20px";
                      }

                      Subsection subsection = new Subsection();
                      subsection.ID = "subsection" + this.ID + iCounter++;
                      subsection.Text = node.Title;
                      subsection.BottomSpacer = Unit.Pixel(0);

                      td.Controls.Add(subsection);

                      System.Web.UI.WebControls.Table tr_table = new System.Web.UI.WebControls.Table();
                      tr_table.ID = "table" + this.ID + iCounter++;
                      tr_table.Style["margin-left"] = "20px";
                      tr_table.CellPadding = 0;
                      tr_table.CellSpacing = 0;

                      subsection.Controls.Add(tr_table);                    

                      foreach (SiteMapNode child_node in node.ChildNodes)
                      {
                        if (CWWPro || !child_node.Roles.Contains("CWWProRestricted"))
                        {
                          if (!CWWPro || !child_node.Roles.Contains("NonCWWProRestricted"))
                          {
                            //Reverse ADR visibility restriction
                            if (GS.ADR || !child_node.Roles.Contains("ADRRestricted"))
                            {
                              //Reverse Japanese Only visibility restriction
                              if (!(LangID.ToUpper() == "JA") || !child_node.Roles.Contains("NonJapaneseLanguageRestricted"))
                              {
                                if (Feature.IsFeatureEnabled(Feature.FeatureType.DriverDownload, GS) || !child_node.Roles.Contains("DriverDownloadRestricted"))
                                {
                                  // Android restriction applies only to child links, not to
                                  // top-level nodes.
                                  if (GS.gs_IsAndroidEnabled || !child_node.Roles.Contains("CWWProAndroidRestricted"))
                                  {
                                    //<tr><td></td></tr>
                                    TableRow subtr = new TableRow();
                                    subtr.ID = "subRow" + this.ID + iCounter++;
                                    tr_table.Rows.Add(subtr);

                                    TableCell subtd = new TableCell();
                                    subtd.ID = "subCell" + this.ID + iCounter++;
                                    subtr.Cells.Add(subtd);

                                    StyledDescLink subLink = this.Page.LoadControl("~/Controls/StyledDescLink.ascx") as StyledDescLink;
                                    if (subLink != null)
                                    {
                                      subLink.ID = "subDescLink" + this.ID + iCounter++;
                                      subLink.LinkTextEnum = child_node.Title;
                                      subLink.DescriptionEnum = child_node.Description;
                                      subLink.NavigateUrl = child_node.Url;
                                      //insert EIP, MobilePrinting NoF banner here -
                                      string nodeName = node.Title;
                                      // Only the support services and configuration links under
                                      // the EIP or mobile printing sections get the notice banner.
                                      if (nodeName == "SDE_EIP_APPLICATIONS" || nodeName == "SDE_MOBILE_PRINTING")
                                      {
                                        if (child_node.Title == "SDE_OBREFEN_SUPPORT_SERVICES" || child_node.Title == "SDE_CONFIGURATION")
                                        {
                                          subLink.BannerContent = "SDE_NOTICE_FEATURE_WILL";
                                        }
                                        else
                                        {
                                          subLink.BannerContent = string.Empty;
                                        }
                                      }
                                      else
                                      {
                                        subLink.BannerContent = string.Empty;
                                      }
                                    }
                                    // If the control fails to load as StyledDescLink, null is
                                    // added, which leaves the cell empty.
                                    subtd.Controls.Add(subLink);
                                  }
                                }
                              }
                            }
                          }
                        }
                      }

                      insertPaddingTop = true;
                    }
                    else
                    {
                      //Main node is a link vs a 2-level binder
                      StyledDescLink descLink = this.Page.LoadControl("~/Controls/StyledDescLink.ascx") as StyledDescLink;
                      if (descLink != null)
                      {
                        descLink.ID = "StyledDescLink" + this.ID + iCounter++;
                        descLink.LinkTextEnum = node.Title;
                        descLink.DescriptionEnum = node.Description;
                        descLink.NavigateUrl = node.Url;
                      }

                      td.Controls.Add(descLink);

                      insertPaddingTop = false;
                    }

                    mTableToolAdmin.Rows.Add(tr);
                    
                    //Cleanup Phaser Printers data
                    if (Session["ClonePhaserPrinters"] != null)
                    {
                      String actionURL = String.Empty;
                      Session.Remove("ClonePhaserPrinters");                     
                      if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.ApplicationPath, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.URL))
                      {
                        actionURL = String.Format("<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0};URL={1}\">", 0, Request.ApplicationPath);                       
                      }
                      mAdm.MetaContent = actionURL;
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
