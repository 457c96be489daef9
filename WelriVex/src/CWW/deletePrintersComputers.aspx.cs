namespace Obrefen.CWW;

using System;
using System.Web.UI.WebControls;

/// <summary>
///     Summary description for deletePrinters.
/// </summary>
public class deletePrintersComputers : CWWBasePage
{
    /// <summary>
    /// The master page
    /// </summary>
    protected MasterPageAdmin MasterPage;
    /// <summary>
    /// The box choose device
    /// </summary>
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxChooseDevice;
    /// <summary>
    /// The check printers
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox checkPrinters;
    /// <summary>
    /// The check computers
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox checkComputers;
    /// <summary>
    /// The validate device select
    /// </summary>
    protected System.Web.UI.WebControls.CustomValidator validateDeviceSelect;
    /// <summary>
    /// The radio all
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton radioAll;
    /// <summary>
    /// The radio not comm
    /// </summary>
    protected System.Web.UI.WebControls.RadioButton radioNotComm;
    /// <summary>
    /// The clear interval textbox
    /// </summary>
    protected System.Web.UI.WebControls.TextBox clear_interval_textbox;
    /// <summary>
    /// The invalid clear interval
    /// </summary>
    protected System.Web.UI.WebControls.CustomValidator invalidClearInterval;
    /// <summary>
    /// The frequency dropdown
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList frequency_dropdown;
    /// <summary>
    /// The table25
    /// </summary>
    protected System.Web.UI.WebControls.Table table25;
    /// <summary>
    /// The clear completed label
    /// </summary>
    protected System.Web.UI.WebControls.Label clear_completed_label;
    /// <summary>
    /// The test label
    /// </summary>
    protected System.Web.UI.WebControls.Label test_label;
    /// <summary>
    /// The m clear interval
    /// </summary>
    private int m_clearInterval;

    /// <summary>
    ///     Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request because Save arrives as a postback.
        this.MasterPage.SaveClick += new EventHandler(this.MasterPageAdmin_SaveClick);
        if (!this.Page.IsPostBack)
        {
            this.Setup_Page();
        }
    }

    /// <summary>
    ///     Setups the page.
    /// </summary>
    private void Setup_Page()
    {
        // The non-Pro edition hides the device choice; Save then treats both printers and
        // computers as selected.
        if (CWWPro)
        {
            this.MasterPage.Title = getString("SDE_DELETE_PRINTERS_COMPUTERS");
            this.boxChooseDevice.Visible = true;
        }
        else
        {
            this.MasterPage.Title = getString("SDE_DELETE_PRINTERS");
            this.boxChooseDevice.Visible = false;
        }

        // The item values 1 to 4 are sent on as freq, and their order must match gs_clearInterval,
        // which maps to SelectedIndex + 1.
        this.frequency_dropdown.Items.Add(new ListItem(Server.HtmlDecode(this.LangObject.getString(this.LangID, "SDE_DAYS")), "1"));
        this.frequency_dropdown.Items.Add(new ListItem(Server.HtmlDecode(this.LangObject.getString(this.LangID, "SDE_WEEKS")), "2"));
        this.frequency_dropdown.Items.Add(new ListItem(Server.HtmlDecode(this.LangObject.getString(this.LangID, "SDE_MONTHS")), "3"));
        this.frequency_dropdown.Items.Add(new ListItem(Server.HtmlDecode(this.LangObject.getString(this.LangID, "SDE_YEARS")), "4"));

        if (this.GS.gs_clearAllPrinters)
        {
            this.radioAll.Checked = true;
        }
        else
        {
            this.radioNotComm.Checked = true;
        }

        this.clear_interval_textbox.Text = this.GS.gs_clearIntervalNum.ToString();

        // gs_clearInterval is stored 1-based; e.g. 3 selects index 2, months. A value outside 1 to
        // 4 throws here.
        this.frequency_dropdown.SelectedIndex = Convert.ToInt32(this.GS.gs_clearInterval.ToString()) - 1;

        // gs_clearSelection is a bit set: 1 = printers, 2 = computers, 3 = both.
        if (( this.GS.gs_clearSelection & 1) > 0)
        {
            this.checkPrinters.Checked = true;
        }

        if (( this.GS.gs_clearSelection & 2) > 0)
        {
            this.checkComputers.Checked = true;
        }
    }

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

    /// <summary>
    ///     Masterpages the admin_ save click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    public void MasterPageAdmin_SaveClick(object sender, EventArgs e)
    {
        // m_clearInterval is set only by invalidClearInterval_Validate, so this handler depends on
        // validation having run first.
        if (this.Page.IsValid)
        {
            int selection = 0;
            // In the non-Pro edition both bits are set whatever the hidden checkboxes say.
            if (this.checkPrinters.Checked || !CWWPro)
            {
                selection |= 1;
            }

            if (this.checkComputers.Checked || !CWWPro)
            {
                selection |= 2;
            }

            this.GS.gs_clearSelection = selection;

            // "All" clears everything: interval and freq are sent as 0 and the interval settings
            // are left as they are.
            if (this.radioAll.Checked)
            {
                this.GS.gs_clearAllPrinters = true;
                this.GS.gs_clearSpecifiedPrinters = false;
              
                string redirectPage = "clearDB.aspx?clearType=1&interval=0&freq=0";
                Response.Redirect(redirectPage);
                return;
            }

            // e.g. "Weeks" is index 1, stored as 2, and its item value "2" goes in the URL.
            int freq = Convert.ToInt32(this.frequency_dropdown.SelectedIndex) + 1;
            this.GS.gs_clearAllPrinters = false;
            this.GS.gs_clearSpecifiedPrinters = true;
            this.GS.gs_clearIntervalNum = this.m_clearInterval;
            this.GS.gs_clearInterval = freq;

            string redirectUrl = "clearDB.aspx?clearType=2&interval=" + this.m_clearInterval;
            redirectUrl += "&freq=" + this.frequency_dropdown.SelectedItem.Value;
            Response.Redirect(redirectUrl);
        }
    }

    /// <summary>
    /// Handles the Validate event of the invalidClearInterval control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="args">The <see cref="ServerValidateEventArgs"/> instance containing the event data.</param>
    public void invalidClearInterval_Validate(object source, ServerValidateEventArgs args)
    {
        // The interval is checked only for the "not communicating" option; "All" ignores the
        // textbox.
        if (this.radioNotComm.Checked)
        {
            try
            {
                // Non-numeric or out-of-range text throws and gets the "must be" message.
                this.m_clearInterval = Convert.ToInt32(this.clear_interval_textbox.Text);
            }
            catch
            {
                this.invalidClearInterval.ErrorMessage = this.genErrorText(this.LangObject.getString(
                                                                               this.LangID, "SDE_INTERVAL_MUST_BE1"), CWWLib.IconType.Error);
                this.invalidClearInterval.IsValid = false;
                args.IsValid = false;
            }
            // Zero or negative values fail with a separate message; the IsValid test stops this
            // from replacing the parse error.
            if (this.invalidClearInterval.IsValid && this.m_clearInterval <= 0)
            {
                this.invalidClearInterval.ErrorMessage = this.genErrorText(this.LangObject.getString(
                                                                               this.LangID, "SDE_INTERVAL_MUST_BE"), CWWLib.IconType.Error);
                this.invalidClearInterval.IsValid = false;
                args.IsValid = false;
            }
        }
    }

    /// <summary>
    /// Handles the Validate event of the validateDeviceSelect control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="args">The <see cref="ServerValidateEventArgs"/> instance containing the event data.</param>
    public void validateDeviceSelect_Validate(object source, ServerValidateEventArgs args)
    {
        // Regular edition has no devices, so never fail this validation
        if (!CWWPro)
        {
            return;
        }

        // Check that at least one checkbox is checked
        if (!this.checkPrinters.Checked && !this.checkComputers.Checked)
        {
            this.validateDeviceSelect.ErrorMessage = this.genErrorText(this.LangObject.getString(
                                                                           this.LangID, "SDE_PLEASE_MAKE_SELECTION"), CWWLib.IconType.Error);
            this.validateDeviceSelect.IsValid = false;
            args.IsValid = false;
        }
    }
}
