namespace Obrefen.CWW;

using System;

/// <summary>
/// Summary description for deleteDiscovery.
/// </summary>
public class deleteDiscovery : CWWBasePage
{
    /// <summary>
    /// The master page
    /// </summary>
    protected MasterPageAdmin MasterPage;
    /// <summary>
    /// The tr group filter warning
    /// </summary>
    protected System.Web.UI.WebControls.TableRow trGroupFilterWarning;
    /// <summary>
    /// The label group filter warning
    /// </summary>
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelGroupFilterWarning;
    /// <summary>
    /// The tr delete warning
    /// </summary>
    protected System.Web.UI.WebControls.TableRow trDeleteWarning;
    /// <summary>
    /// The label delete warning
    /// </summary>
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteWarning;
    /// <summary>
    /// The methods
    /// </summary>
    private string[] methods;

    private const string AUDIT_LOG_DESCRIPTION_DELETE = "Discovery Method Deleted";

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Method names arrive tab-separated in the query string; tabs are rejected in names
        // elsewhere so they can serve as the separator.
        string names = Request.QueryString["methodNames"];
        if (names == null || names.Length == 0)
        {
            // Response.Redirect ends the request here, so the Split below never sees null.
            Response.Redirect("~/Administration/Discovery/discovery.aspx");
        }

        this.methods = names.Split('\t');

        // The handler is attached on every request, including postbacks, because the Save click is
        // raised on a postback.
        this.MasterPage.SaveClick += new EventHandler(this.Masterpageadmin1_SaveClick);

        if (!Page.IsPostBack)
        {
            CWWLib.DiscoDB discoDB = new CWWLib.DiscoDB(GS.DiscoDsn);
            CWWLib.GroupFilterDB filterDB = new CWWLib.GroupFilterDB(GS.Dsn);

            int methid = 0;
            string groupList = "";
            int groupid = 0;

            string methodList = "";
            foreach (string name in this.methods)
            {
                // Names are HTML-encoded before being put into label text, which is rendered as
                // markup.
                methodList += "<br>" + System.Web.HttpUtility.HtmlEncode(name);
                methid = discoDB.getMethodPKByName(name);
                // A non-positive key means the name was not found, so there are no group filters
                // to look up.
                if (methid > 0)
                {
                    // "796" is passed as the variable identifier with the method key as its value;
                    // each matching group is listed in the warning.
                    using (System.Data.IDataReader reader = filterDB.GetGroupsUsingVariableAndValue(
                                      "796",
                                      methid.ToString()))
                    {
                        while (reader.Read())
                        {
                            groupid = getDBInt32(reader, "gf_groupID");
                            groupList += "<li>" + System.Web.HttpUtility.HtmlEncode(getGroupName(groupid, true));
                        }
                    }
                }
            }
            
            if (methodList.Length > 0)
            {
                // %s in the localized text is replaced with the encoded list, one name per line.
                this.labelDeleteWarning.Text = this.LangObject.getString(this.LangID, "SDE_CONFIRM_DELETE_DISCOVERIES").Replace("%s", methodList);
            }

            // The group warning row appears only when at least one group filter refers to a
            // selected method.
            if (groupList.Length > 0)
            {
                this.trGroupFilterWarning.Visible = true;
                this.labelGroupFilterWarning.Text = this.LangObject.getString(this.LangID, "SDE_SELECTED_DISCOVERY_METHODS").Replace("%s", groupList);
            }

            discoDB = null;
            filterDB = null;
        }
    }

    #region Web Form Designer generated code

    /// <summary>
    /// Raises Init event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        this.InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion

    /// <summary>
    /// Handles the SaveClick event of the Masterpageadmin1 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void Masterpageadmin1_SaveClick(object sender, EventArgs e)
    {
        Obrefen.CWW.Discovery.IDiscovery discovery = CWWLib.Common.getDiscovery();
        Obrefen.Scheduler.BradaVia scheduler =
            CWWLib.Common.getScheduler(this.Page, this.GS, (CWWLib.LanguageDictionary)this.LangObject, this.LangID);

        // Without discovery or scheduler nothing is deleted and the page stays put.
        if ((discovery == null) || (scheduler == null))
        {
            return;
        }

        foreach (string method in this.methods)
        {
            // For each method: delete it, remove its discovery schedule, then write an audit
            // entry.
            discovery.DeleteDiscoveryMethod(method);
            CWWLib.Common.DeleteSchedule(method, CWWLib.EventType.DiscoverySchedule, scheduler);
            CWWLib.Logging.LogAnActivity.LogDiscoveryMethodDelete(method, CWWLib.Entities.LogEntrySources.Web_DM, getRemoteUserID(), getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_DELETE);
        }

        Response.Redirect(this.MasterPage.ReturnURL);
    }
}
