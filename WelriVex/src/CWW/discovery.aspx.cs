namespace Obrefen.CWW;

using System;
using System.Web;

using Obrefen.CWW.CWWLib;

public class Migrated_discovery : discovery
{
    protected MasterPageAdmin MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slDescription;
    protected uc_actions_generic uc_actions_generic1;
    protected System.Web.UI.WebControls.CustomValidator validatorSuccess;

    protected TableControl tableControl1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The description text differs by edition.
        if (CWWPro)
        {
            this.slDescription.Text = getString ("SDE_DISCOVERY_FINDS_NEW");
        }
        else
        {
            this.slDescription.Text = getString("SDE_DISCOVERY_FINDS_NEW1");
        }

        this.tableControl1.Mode = GridModes.Discovery;
        this.tableControl1.TableTitle = this.LangObject.getString(this.LangID, "SDE_DISCOVERIES");
        this.tableControl1.Dsn = this.GS.DiscoDsn;
        // returnUrl is used only if it passes URL validation; otherwise MasterPage keeps its own
        // default.
        if ((Request.QueryString["returnUrl"] != null) && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["returnUrl"], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.URL))
        {
            MasterPage.ReturnURL = Request.QueryString["returnUrl"];
        }
        MasterPage.MetaContent = GetTableAutoRefreshString();
        // Passes the current grid selection to the action control so its actions work on the
        // checked rows.
        this.uc_actions_generic1.SelectedItems = this.tableControl1.SelectedItems;
    }

    override public string SelectedItems
    {
        // code for pages that use this table
        get { return tableControl1.SelectedItems; }
    }

    #region Web Form Designer generated code

    /// <summary>
    ///     Raises Init event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        //
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        //
        this.InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        
    }
    #endregion

    protected void Page_PreRender(object sender, EventArgs e)
    {
        // Checkboxes are cleared before rendering, after the Load-time handlers have read the
        // selection, so no rows appear checked on the next display.
        tableControl1.ClearSelectedCheckBoxes();
    }
}
