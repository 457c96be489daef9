namespace Obrefen.CWW;

using System;
using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.Gardetra.WidgetsServerControls;

/// <summary>
/// Summary description for discoverySnmpDependency.
/// </summary>
public class discoverySnmpDependency : CWWBaseControl
{
    protected BoundBox boxSNMPDependency;
    protected System.Web.UI.WebControls.RadioButton radioNoProbe;
    protected StyledLabel labelNothing;
    protected StyledLabel labelNothingDesc;
    protected System.Web.UI.WebControls.RadioButton radioProbe;
    protected StyledLabel labelProbe;
    protected StyledLabel labelProbeDesc;
    protected BoundBox_Foot_Note noteHours;
    protected System.Web.UI.HtmlControls.HtmlInputHidden hiddenEnabled;

    /// <summary>
    /// Gets or sets the named method.
    /// </summary>
    /// <value>The named method.</value>
    public NamedDiscMethod NamedMethod
    {
        get
        {
            return m_namedMethod;
        }

        set
        {
            m_namedMethod = value;
        }
    }

    private NamedDiscMethod m_namedMethod;

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // The mapping is inverted: SnmpDependency true checks radioNoProbe, matching OnApply,
            // which writes radioNoProbe.Checked back.
            if (this.NamedMethod.SnmpDependency)
            {
                this.radioNoProbe.Checked = true;
            }
            else
            {
                this.radioProbe.Checked = true;
            }
        }
    }

    /// <summary>
    /// Called when [apply].
    /// </summary>
    /// <returns></returns>
    public override bool OnApply()
    {
        // A hidden control leaves SnmpDependency unchanged.
        if (this.Visible)
        {
            // When hiddenEnabled reports the option as disabled, SnmpDependency is forced to true;
            // any other value uses the radio.
            if (this.hiddenEnabled.Value == "false")
            {                
                NamedMethod.SnmpDependency = true;
            }
            else
            {
                NamedMethod.SnmpDependency = this.radioNoProbe.Checked;
            }
            
        }
        // Never blocks the apply.
        return true;
    }

    #region Web Form Designer generated code
    /// <summary>
    /// Raises Init event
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
    ///		Required method for Designer support - do not modify
    ///		the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }
    #endregion
}
