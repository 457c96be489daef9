namespace Obrefen.CWW
{
    using System;
    using System.Web.UI.WebControls;

    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
    using MimeZo.Logging;
    using MimeZo.Internationalization;

    /// <summary>
    /// Summary description for auditCheckSettings.
    /// </summary>
    public partial class auditCheckSettings : CWWBaseControl
    {
        /// <summary>
        /// Default report key; pages may replace it through ReportID before Load reads the
        /// settings.
        /// </summary>
        int reportID = 17;

        public auditCheckSettings()
        {
            // Page_Init is wired in the constructor so it runs even without an OnInit override.
            this.Init += new EventHandler(Page_Init);
        }

        #region PROPERTIES

        /// <summary>
        /// Get builds a new ReportAuditCheck from the current checkbox states; set copies a
        /// report's flags into the checkboxes and needs a non-null value.
        /// </summary>
        public ReportAuditCheck Settings
        {
            get
            {
                ReportAuditCheck config = new ReportAuditCheck(mCommunicationSystem);

                config.PassedDevices = this.passedDevicesCB.Checked;
                config.PassedDevices_ListSettings = this.passedDevices_ListSettingsCB.Checked;
                config.FailedDevices = this.failedDevicesCB.Checked;
                config.FailedDevices_ListPassedSettings = this.failedDevices_ListPassedCB.Checked;
                config.FailedDevices_ListFailedSettings = this.failedDevices_ListFailedCB.Checked;
                config.NoCommDevices = this.noCommDevicesCB.Checked;
                config.NoCommDevices_ListSettings = this.noCommDevices_ListSettingsCB.Checked;

                return config;
            }
            set
            {
                this.passedDevicesCB.Checked = value.PassedDevices;
                this.passedDevices_ListSettingsCB.Checked = value.PassedDevices_ListSettings;
                this.failedDevicesCB.Checked = value.FailedDevices;
                this.failedDevices_ListPassedCB.Checked = value.FailedDevices_ListPassedSettings;
                this.failedDevices_ListFailedCB.Checked = value.FailedDevices_ListFailedSettings;
                this.noCommDevicesCB.Checked = value.NoCommDevices;
                this.noCommDevices_ListSettingsCB.Checked = value.NoCommDevices_ListSettings;
            }
        }
        #endregion

        #region EVENT HANDLERS
        /// <summary>
        /// Hidden instances do nothing: no loading, no script registration.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Put user code to initialize the page here
            if (!this.Visible) return;

            // Stored settings are loaded only on first request so that posted checkbox states
            // survive postbacks.
            if (!this.Page.IsPostBack)
                Settings = new ReportAuditCheck(ReportID, mCommunicationSystem);

            // The fixed key registers the script once per page even if several instances load.
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "auditCheckSettings_Javascript", ClientJavascript(), true);

            this.passedDevicesCB.Attributes.Add ("onclick", "SetAuditCheckSettingsControlsEnabledState()");
            this.failedDevicesCB.Attributes.Add("onclick", "SetAuditCheckSettingsControlsEnabledState()");
            this.noCommDevicesCB.Attributes.Add("onclick", "SetAuditCheckSettingsControlsEnabledState()");

            // Runs the enable-state function at startup so dependent controls match the loaded
            // checkbox states.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "auditCheckSettings_StartupJavascript()", "SetAuditCheckSettingsControlsEnabledState()", true);
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }
        #endregion

        #region PUBLIC METHODS
        public int ReportID
        {
            set
            {
                this.reportID = value;
            }
            get
            {
                return (this.reportID);
            }
        }
        /// <summary>
        /// A hidden control reports success without saving.
        /// </summary>
        public override bool OnApply()
        {
            if (!this.Visible) return true;

            ReportAuditCheck config = Settings;

            // The report ID must be set before Save because it is the key the settings are stored
            // under.
            config.ReportID = this.ReportID;  // need to save a key
            config.Save();

            return base.OnApply();
        }        
        #endregion

        #region PRIVATE METHODS
        // local Javascript used for enabling/disabling controls
        private string ClientJavascript()
        {
            // Each parent checkbox enables or disables its dependent checkboxes and their labels;
            // doubled braces are literal braces in string.Format, and {7}{9} / {8}{10} toggle both
            // failed-device labels together.
            return string.Format(@"function SetAuditCheckSettingsControlsEnabledState(){{
                var passed=document.getElementById('{0}').checked;
                document.getElementById('{1}').disabled=!passed;
                if (passed) {{ {2} }} else {{ {3} }}

                var failed=document.getElementById('{4}').checked;
                document.getElementById('{5}').disabled=!failed;
                document.getElementById('{6}').disabled=!failed;
                if (failed) {{ {7}{9} }} else {{ {8}{10} }}

                var noComm=document.getElementById('{11}').checked;
                document.getElementById('{12}').disabled=!noComm;
                if (noComm) {{ {13} }} else {{ {14} }}
                }}",
                this.passedDevicesCB.ClientID,
                this.passedDevices_ListSettingsCB.ClientID, this.passedDevices_ListSettingsSL.JavaScript_setEnabled(), this.passedDevices_ListSettingsSL.JavaScript_setDisabled(),
                this.failedDevicesCB.ClientID, this.failedDevices_ListPassedCB.ClientID, this.failedDevices_ListFailedCB.ClientID,
                this.failedDevices_ListPassedSL.JavaScript_setEnabled(), this.failedDevices_ListPassedSL.JavaScript_setDisabled(),
                this.failedDevices_ListFailedSL.JavaScript_setEnabled(), this.failedDevices_ListFailedSL.JavaScript_setDisabled(),
                this.noCommDevicesCB.ClientID, this.noCommDevices_ListSettingsCB.ClientID,
                this.noCommDevices_ListSettingsSL.JavaScript_setEnabled(), this.noCommDevices_ListSettingsSL.JavaScript_setDisabled());
        }       
        #endregion
        #region Web Form Designer generated code
        #region CODE GENERATED METHODS
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion


    }
}
