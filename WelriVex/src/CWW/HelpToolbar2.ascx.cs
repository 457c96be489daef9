using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW;
using System.Web.Security;
using Obrefen.Net.Address;

namespace Obrefen.CWW
{
  /// <summary>
  /// Toolbar with home, asset-manager and help links.
  /// </summary>
  public class HelpToolbar2 : CWWBaseControl
  {

    protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink linkHome;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdHomeSpacer1;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdHomeSeparator;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdHomeSpacer2;
    protected System.Web.UI.HtmlControls.HtmlTable tableAssets;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink linkAssets;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdAssetsSpacer1;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdAssetsSeparator;
    protected System.Web.UI.HtmlControls.HtmlTableCell tdAssetsSpacer2;
    protected System.Web.UI.HtmlControls.HtmlTable tableAddToFavorites;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink linkHelp;

    protected bool m_boolShowXAMIfPossible = true;

    /// <summary>
    /// This only records the caller's preference. The asset link is shown only if Page_Load also
    /// finds the required settings enabled.
    /// </summary>
    public bool AssetManagerLinkVisible
    {
      get { return m_boolShowXAMIfPossible; }
      set { m_boolShowXAMIfPossible = value; }
    }

    public bool HomeLinkVisible
    {
      get { return linkHome.Visible; }
      set
      {
        linkHome.Visible = value;
        tdHomeSpacer1.Visible = value;
        tdHomeSeparator.Visible = value;
        tdHomeSpacer2.Visible = value;
      }
    }

    public HelpToolbar2()
    {
      this.Init += new EventHandler(Page_Init);
    }

    #region Visual Studio No-Not-Erase Code

    protected void Page_Init(object sender, EventArgs e)
    {
      InitializeComponent();
    }

    #endregion

    #region Helping Routines

    private void InitializeComponent()
    {
    }

    #endregion // Helping routines

    /// <summary>
    /// Visible for debugging purposes. FALSE normally
    /// </summary>
    public bool Debug
    {
      get
      {
        return false;
      }
    }

    protected void Home_OnClick(object sender, EventArgs e)
    {
      GlobalSettings global = GlobalSettings.getInstance();
      // This reloads the settings and rebuilds the language dictionary before the redirect. Pages
      // loaded after the redirect then see the refreshed data.
      global.Refresh();
      global.LangObject = null;
      this.Application["languagedictionary"] = null;
      LanguageDictionary languports = LanguageDictionary.getInstance(global);
      this.Application["languagedictionary"] = languports;
      global.LangObject = languports;
      // This warms up the new dictionary with one lookup before it is used.
      languports.getString("en", "SDE_OK");
      groupFilterUtil gfUtil = new groupFilterUtil(global, global.LangObject, "en");
      gfUtil.UpdateGroupFilterExpressionTable();


      Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
    }

    private bool AssetLinkVisible
    {
      set
      {
        this.AssetManagerLinkVisible = value;
        this.tableAssets.Attributes.Add("style", "display:" + (AssetManagerLinkVisible ? "block" : "none"));
      }
    }

    private bool AddToFavoritesLinkVisible
    {
      set
      {
        this.tableAddToFavorites.Attributes.Add("style", "display:" + (value ? "block" : "none"));
      }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!Page.IsPostBack)
      {
        if (Path.GetFileNameWithoutExtension(Request.PhysicalPath).ToLower().Equals("managequeuent")) // For BtoB queue moniotring
        {
          this.HomeLinkVisible = false;
          this.AssetLinkVisible = false;
          this.AddToFavoritesLinkVisible = false;
        }
        else if (this.AssetManagerLinkVisible
          && CWWPro
          && GS.gs_assetMgrPushEnabled
          && GS.gs_assetMgrWebService)
        {
          this.AssetLinkVisible = true;

          string url = GS.gs_assetMgrURL;

          // Extract protocol to avoid inconsistent behaviors among browsers #46855
          if (!string.IsNullOrEmpty(url) && url.Contains("http"))
          {
            url = url.Substring(url.IndexOf(':') + 1);
          }

          linkAssets.NavigateUrl = url;
        }
        else
        {
          this.AssetLinkVisible = false;
        }
      }

      // The home link's action and Click handler are set on every request, postbacks included.
      // This keeps the click event raised on postback.
      linkHome.Action = Gardetra.WidgetsServerControls.ButtonAction.Event;
      linkHome.Click += new EventHandler(Home_OnClick);

      if (!CWWPro)
      {
        linkHelp.Visible = true;
        linkHelp.Enabled = true;
      }
    }
  }
}
