namespace Obrefen.CWW
{
    using System.Diagnostics.CodeAnalysis;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
    using Obrefen.CWW.Controls;
    using Obrefen.CWW.Discovery.ConfigSet;
    using Obrefen.Gardetra.WidgetsServerControls;

    /// <summary>
    /// Configset view for authentication server settings
    /// </summary>
    public class Devices_ConfigSets_Security_AuthServerCtrl : CWWConfigSetBaseCtrl, INamingContainer
    {
        #region Definitions

        /// <summary>
        /// Local Authentication type constants
        /// </summary>
        private const int AuthNone = 0;
        private const int AuthObrefen = 1;
        private const int AuthNDS = 2;
        private const int AuthSMB = 3;
        private const int AuthSMBDomain = 4;
        private const int AuthLocal = 5;

        /// <summary>
        /// Default Kerberos port number
        /// </summary>
        private const int DefaultKerberosPort = 88;

        #endregion Definitions

        #region Fields

        /// <summary>
        /// Authentication server table
        /// </summary>
        protected Table AuthServeTable;

        /// <summary>
        /// LDAP settings link
        /// </summary>
        protected StyledHyperLink _HypLDAPSettings;

        /// <summary>
        /// Domain item
        /// </summary>
        protected ConfigSetItemCtrl _TxtDomain;

        /// <summary>
        /// Server item
        /// </summary>
        protected ConfigSetItemCtrl _TxtServer;

        /// <summary>
        /// Port item
        /// </summary>
        protected ConfigSetItemCtrl _TxtPort;

        /// <summary>
        /// Backup server item
        /// </summary>
        protected ConfigSetItemCtrl _TxtBackupServer;

        /// <summary>
        /// Backup port item
        /// </summary>
        protected ConfigSetItemCtrl _TxtBackupPort;

        /// <summary>
        /// NDS tree item
        /// </summary>
        protected ConfigSetItemCtrl _TxtNDSTree;

        /// <summary>
        /// NDS context item
        /// </summary>
        protected ConfigSetItemCtrl _TxtNDSContext;

        /// <summary>
        /// Authentication Server
        /// </summary>
        private AuthServer _AuthenticationServer;

        /// <summary>
        /// Server index
        /// </summary>
        private int _AuthServerIndex;

        /// <summary>
        /// Number of servers with data present
        /// </summary>
        private int _ddCount
        {
            get => this.Page.Items["AuthServerDdCount"] is int count ? count : 0;

            set => this.Page.Items["AuthServerDdCount"] = value;
        }

        /// <summary>
        /// Authentication type
        /// </summary>
        private int _AuthType;

        /// <summary>
        /// Client Id of Dynamic ServerType tab button
        /// </summary>
        private string _DynamicServerTypeID = string.Empty;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets Domain Name Client ID
        /// </summary>
        public string DomainNameID => this._TxtDomain.ClientID;

        /// <summary>
        /// Gets server name client id
        /// </summary>
        public string ServerNameID => this._TxtServer.ClientID;

        /// <summary>
        /// Gets Port Client id
        /// </summary>
        public string PortClientID => this._TxtPort.ClientID;

        /// <summary>
        /// Gets Backup Server ClientID
        /// </summary>
        public string BackupServerID => this._TxtBackupServer.ClientID;

        /// <summary>
        /// Gets Backup Port client ID
        /// </summary>
        public string BackupPortClientID => this._TxtBackupPort.ClientID;

        /// <summary>
        /// Gets or sets AuthServer Index (for primary and alternate server selection)
        /// </summary>
        public int AuthServerIndex
        {
            get => this._AuthServerIndex;

            set => this._AuthServerIndex = value;
        }

        /// <summary>
        /// Client Id of Dynamic ServerType tab button
        /// </summary>
        public string DynamicServerTypeID
        {
            get => this._DynamicServerTypeID;

            set => this._DynamicServerTypeID = value;
        }

        /// <summary>
        /// Gets NDS Tree id
        /// </summary>
        public string NDSTreeID => this._TxtNDSTree.ClientID;

        /// <summary>
        /// Gets NDS Context id
        /// </summary>
        public string NDSContextID => this._TxtNDSContext.ClientID;

        /// <summary>
        /// Gets or sets Authentication type
        /// </summary>
        public int AuthType
        {
            get => this._AuthType;

            set => this._AuthType = value;
        }
        #endregion Properties

        #region Public methods

        /// <summary>
        /// DataBind Code
        /// </summary>
        public override void DataBind()
        {
            // The base binding runs before the device properties are assigned below.
            base.DataBind();

            // Index 0 is the primary server and 1 to 8 are the alternates. Each case must pair the
            // server object and the device properties of the same slot, or values are shown from
            // one slot and saved to another.
            switch (this._AuthServerIndex)
            {
                case 0:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.PrimaryServer;
                    this._TxtDomain.DeviceProperty = DeviceProperty.PrimaryDomain;
                    this._TxtServer.DeviceProperty = DeviceProperty.PrimaryServer;
                    this._TxtPort.DeviceProperty = DeviceProperty.PrimaryPort;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.PrimaryBackupServer;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.PrimaryBackupPort;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.PrimaryNDSContext;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.PrimaryNDSTree;
                    break;
                case 1:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer1;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain1;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer1;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort1;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer1;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort1;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext1;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree1;
                    break;
                case 2:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer2;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain2;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer2;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort2;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer2;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort2;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext2;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree2;
                    break;
                case 3:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer3;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain3;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer3;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort3;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer3;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort3;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext3;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree3;
                    break;
                case 4:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer4;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain4;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer4;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort4;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer4;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort4;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext4;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree4;
                    break;
                case 5:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer5;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain5;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer5;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort5;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer5;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort5;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext5;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree5;
                    break;
                case 6:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer6;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain6;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer6;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort6;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer6;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort6;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext6;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree6;
                    break;
                case 7:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer7;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain7;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer7;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort7;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer7;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort7;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext7;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree7;
                    break;
                case 8:
                    this._AuthenticationServer = this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer8;
                    this._TxtDomain.DeviceProperty = DeviceProperty.AlternateDomain8;
                    this._TxtServer.DeviceProperty = DeviceProperty.AlternateServer8;
                    this._TxtPort.DeviceProperty = DeviceProperty.AlternatePort8;
                    this._TxtBackupServer.DeviceProperty = DeviceProperty.AlternateBackupServer8;
                    this._TxtBackupPort.DeviceProperty = DeviceProperty.AlternateBackupPort8;
                    this._TxtNDSContext.DeviceProperty = DeviceProperty.AlternateNDSContext8;
                    this._TxtNDSTree.DeviceProperty = DeviceProperty.AlternateNDSTree8;
                    break;
                default:
                    // For an index outside 0 to 8 a standalone server object is used, so the page
                    // can still render. It is not linked to the configuration set, and the device
                    // properties of the fields are left unchanged.
                    this._AuthenticationServer = new AuthServer(mCommunicationSystem);
                    break;
            }

            // The LDAP link's click script depends on the page's control tree, so it is resolved
            // on every bind.
            this.FindExternalServerTab(this.Page);
        }

        /// <summary>
        /// Recursively finds the tab that has a server type control.
        /// </summary>
        /// <param name="control">The control to search</param>
        private void FindExternalServerTab(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                // FindControl looks within each child's naming container. Once a match is found at
                // a level, that branch is not searched any deeper. If several children match, the
                // last one sets the script.
                var serverTypeControl = childControl.FindControl("TabNavEmailExternalServers");
                if (serverTypeControl != null)
                {
                    // The match may be either a top-level tab or a sub-tab. A control of any other
                    // type with that ID leaves the link script unset.
                    if (serverTypeControl is TabNav_Tab)
                    {
                        this._HypLDAPSettings.JavaScript = ((TabNav_Tab)serverTypeControl).JavaScript_doClick();
                    }

                    if (serverTypeControl is TabNav_SubTab)
                    {
                        this._HypLDAPSettings.JavaScript = ((TabNav_SubTab)serverTypeControl).JavaScript_doClick();
                    }
                }
                else
                {
                    this.FindExternalServerTab(childControl);
                }
            }
        }

        /// <summary>
        /// OnPreRender override
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnPreRender(System.EventArgs e)
        {
            // DataBind must run first. It selects _AuthenticationServer and the device properties
            // that the switch below and the client script read, and without it the first render
            // would dereference a null server.
            DataBind();
            base.OnPreRender(e);

            // The server-side display rules mirror the client function SetAuthentication. Values 0
            // and 1 and any unknown type take the Kerberos layout, 2 is NDS, 3 and 4 are SMB, and
            // 5 hides every field. Changing a constant means changing the literals in the script
            // as well.
            switch (this._AuthType)
            {
                // Obrefen LAT
                case AuthNone:
                case AuthObrefen:
                default:
                    this._TxtNDSTree.DisplayStyle = "none";
                    this._TxtNDSContext.DisplayStyle = "none";
                    // Kerberos defaults fill the port fields here, but in edit mode they may be
                    // replaced further down.
                    this._TxtPort.Value = this._AuthenticationServer.KerberosPort.ToString();
                    this._TxtBackupPort.Value = this._AuthenticationServer.KerberosPort2.ToString();
                    this._HypLDAPSettings.Hidden = true;
                    break;

                // NDS
                case AuthNDS:
                    this._TxtDomain.DisplayStyle = "none";
                    this._TxtServer.DisplayStyle = "none";
                    this._TxtPort.DisplayStyle = "none";
                    this._TxtBackupServer.DisplayStyle = "none";
                    this._TxtBackupPort.DisplayStyle = "none";
                    this._HypLDAPSettings.Hidden = true;
                    break;

                // SMB (Windows NT Domain)
                case AuthSMB:
                case AuthSMBDomain:
                    this._TxtBackupServer.DisplayStyle = "none";
                    this._TxtBackupPort.DisplayStyle = "none";
                    this._TxtNDSTree.DisplayStyle = "none";
                    this._TxtNDSContext.DisplayStyle = "none";
                    // SMB uses the same port for both the main and backup fields, even though the
                    // backup field is hidden.
                    this._TxtPort.Value = this._AuthenticationServer.SMBPort.ToString();
                    this._TxtBackupPort.Value = this._AuthenticationServer.SMBPort.ToString();
                    this._HypLDAPSettings.Hidden = true;
                    break;

                case AuthLocal:
                    this._TxtDomain.DisplayStyle = "none";
                    this._TxtServer.DisplayStyle = "none";
                    this._TxtPort.DisplayStyle = "none";
                    this._TxtBackupServer.DisplayStyle = "none";
                    this._TxtBackupPort.DisplayStyle = "none";
                    this._TxtNDSTree.DisplayStyle = "none";
                    this._TxtNDSContext.DisplayStyle = "none";
                    break;
            }

            // In edit mode a stored port other than -1 overrides the per-type default (Kerberos or
            // SMB) set above. The order matters: moving this block ahead of the switch would let
            // the defaults win.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                if (this._AuthenticationServer.PortValue != -1)
                {
                    this._TxtPort.Value = this._AuthenticationServer.PortValue.ToString();
                }

                if (this._AuthenticationServer.BackupServerPortValue != -1)
                {
                    this._TxtBackupPort.Value = this._AuthenticationServer.BackupServerPortValue.ToString();
                }
            }

            // get and execute scripts for Set Runtime display
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, this.GetSetDisplayScript(), false);
        }

        /// <summary>
        /// Commits Web page to AuthServer object for configset
        /// </summary>
        public override void SetValues()
        {
            int dataPresent = 0;
            string currentIndex = System.Convert.ToString(this._AuthServerIndex);

            // SetValues can run before OnPreRender, which is where DataBind otherwise happens.
            // Binding here makes sure the server object and device properties match
            // AuthServerIndex before they are read.
            if (this._AuthenticationServer == null)
            {
                this.DataBind();
            }

            // The authentication type is taken from the configuration set here and overwrites any
            // value assigned through the AuthType property. As a result, OnPreRender shows fields
            // according to the stored type.
            this._AuthType = this.SmartConfigSet.SmartSecurity.Authentication.AuthType;

            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                // In edit mode a field's enabled flag is copied only when it holds data. Empty
                // fields keep whatever IsEnabled state the control already had.
                if (this._AuthenticationServer.DomainValue != string.Empty)
                {
                    this._TxtDomain.IsEnabled = this._AuthenticationServer.DomainEnabled;
                    this._TxtDomain.Value = this._AuthenticationServer.DomainValue;
                    dataPresent = 1;
                }
                else
                {
                    this._TxtDomain.Value = string.Empty;
                }

                if (this._AuthenticationServer.ServerValue != string.Empty && this._AuthenticationServer.ServerValue != "0.0.0.0")
                {
                    this._TxtServer.IsEnabled = this._AuthenticationServer.ServerEnabled;
                    this._TxtServer.Value = this._AuthenticationServer.ServerValue;
                    dataPresent = 1;
                }
                else
                {
                    this._TxtServer.Value = "0.0.0.0";
                }

                // A port of -1 (unset) or 88 (the Kerberos default) does not count as data, and
                // the field is reset to "88". For example, 88 leaves dataPresent unchanged while
                // 389 sets it and keeps the stored enable flag. Because the comparison is made on
                // strings, both sides must stay in decimal form.
                if (this._AuthenticationServer.PortValue.ToString() != "-1" && this._AuthenticationServer.PortValue.ToString() != System.Convert.ToString(DefaultKerberosPort))
                {
                    this._TxtPort.IsEnabled = this._AuthenticationServer.PortEnabled;
                    this._TxtPort.Value = this._AuthenticationServer.PortValue.ToString();
                    dataPresent = 1;
                }
                else
                {
                    this._TxtPort.Value = System.Convert.ToString(DefaultKerberosPort);
                }

                if (this._AuthenticationServer.BackupServerValue != string.Empty && this._AuthenticationServer.BackupServerValue != "0.0.0.0")
                {
                    this._TxtBackupServer.IsEnabled = this._AuthenticationServer.BackupServerEnabled;
                    this._TxtBackupServer.Value = this._AuthenticationServer.BackupServerValue;
                    dataPresent = 1;
                }
                else
                {
                    this._TxtBackupServer.Value = "0.0.0.0";
                }

                if (this._AuthenticationServer.BackupServerPortValue.ToString() != "-1" && this._AuthenticationServer.BackupServerPortValue.ToString() != System.Convert.ToString(DefaultKerberosPort))
                {
                    this._TxtBackupPort.IsEnabled = this._AuthenticationServer.BackupServerPortEnabled;
                    this._TxtBackupPort.Value = this._AuthenticationServer.BackupServerPortValue.ToString();
                    dataPresent = 1;
                }
                else
                {
                    this._TxtBackupPort.Value = System.Convert.ToString(DefaultKerberosPort);
                }

                if (dataPresent == 1)
                {
                    if (this.Parent.FindControl("_AlternateServer" + currentIndex + "Panel") != null)
                    {
                        // The count rises only for a server that holds data and whose panel exists
                        // in the parent. A server with data but no matching
                        // "_AlternateServerNPanel" is shown nowhere and is not counted.
                        _ddCount++;
                        var getPanel = this.Parent.FindControl("_AlternateServer" + currentIndex + "Panel") as WebControl;
                        getPanel.Attributes.Add("Style", "display:inline;");
                    }
                }
                else
                {
                    if (this.Parent.FindControl("_AlternateServer" + currentIndex + "Panel") != null)
                    {
                        var getPanel = this.Parent.FindControl("_AlternateServer" + currentIndex + "Panel") as WebControl;
                        getPanel.Attributes.Add("Style", "display:none;");
                    }
                }

                // Index 8 is treated as the last server on the page. Only then is the accumulated
                // count written to the server-count dropdown and reset. This relies on SetValues
                // running for indices in ascending order with 8 last; otherwise the count is
                // written early. The count is kept per request in the page's items.
                if (currentIndex == "8")
                {
                    (this.Parent.FindControl("_DdNumOfServer") as ConfigSetItemCtrl).Value = System.Convert.ToString(_ddCount);
                    _ddCount = 0;
                }
            }
            else
            {
                this._TxtDomain.IsEnabled = this._AuthenticationServer.DomainEnabled;
                this._TxtDomain.Value = this._AuthenticationServer.DomainValue;
                this._TxtServer.IsEnabled = this._AuthenticationServer.ServerEnabled;
                this._TxtServer.Value = this._AuthenticationServer.ServerValue;
                this._TxtPort.IsEnabled = this._AuthenticationServer.PortEnabled;
                this._TxtPort.Value = this._AuthenticationServer.PortValue.ToString();
                this._TxtBackupServer.IsEnabled = this._AuthenticationServer.BackupServerEnabled;
                this._TxtBackupServer.Value = this._AuthenticationServer.BackupServerValue;
                this._TxtBackupPort.IsEnabled = this._AuthenticationServer.BackupServerPortEnabled;
                this._TxtBackupPort.Value = this._AuthenticationServer.BackupServerPortValue.ToString();
            }

            this._TxtNDSTree.IsEnabled = this._AuthenticationServer.NDSTreeEnabled;
            this._TxtNDSTree.Value = this._AuthenticationServer.NDSTreeValue;
            this._TxtNDSContext.IsEnabled = this._AuthenticationServer.NDSContextEnabled;
            this._TxtNDSContext.Value = this._AuthenticationServer.NDSContextValue;

            // SetValues registers every field with the "can not be empty" flag set to true,
            // whereas GetValues passes false.
            this.AddToSummaryCollection(this._TxtDomain, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtServer, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtPort, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtBackupServer, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtBackupPort, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtNDSTree, true, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtNDSContext, true, string.Empty, null, string.Empty, false);

            base.SetValues();
        }

        /// <summary>
        /// Checks whether any of the Primary server settings are enabled
        /// </summary>
        /// <returns>true if any setting is enabled, false otherwise</returns>
        public bool CheckPrimaryServer()
        {
            // Only the domain, server and port fields count. Enabled NDS tree or context settings
            // alone do not make the primary server count as set.
            if (this._TxtDomain.IsEnabled || this._TxtServer.IsEnabled || this._TxtPort.IsEnabled || this._TxtBackupServer.IsEnabled || this._TxtBackupPort.IsEnabled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Values - Display a Summary if need to.
        /// </summary>
        public override void GetValues()
        {
            // Add items to the Summary Collection: control key, can not be empty, message if empty, enabled override object, message if disabled.
            this.AddToSummaryCollection(this._TxtDomain, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtServer, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtPort, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtBackupServer, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtBackupPort, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtNDSTree, false, string.Empty, null, string.Empty, false);
            this.AddToSummaryCollection(this._TxtNDSContext, false, string.Empty, null, string.Empty, false);

            // Enabled flags and values are copied straight from the controls. The server object
            // therefore reflects the page even for fields hidden by the current type.
            this._AuthenticationServer.DomainEnabled = this._TxtDomain.IsEnabled;
            this._AuthenticationServer.DomainValue = this._TxtDomain.Value;
            this._AuthenticationServer.ServerEnabled = this._TxtServer.IsEnabled;
            this._AuthenticationServer.ServerValue = this._TxtServer.Value;
            this._AuthenticationServer.PortEnabled = this._TxtPort.IsEnabled;
            // int.Parse throws on empty or non-numeric text. The port fields must therefore hold a
            // number by the time GetValues runs, which the defaults in SetValues and OnPreRender
            // provide.
            this._AuthenticationServer.PortValue = int.Parse(this._TxtPort.Value);
            this._AuthenticationServer.BackupServerEnabled = this._TxtBackupServer.IsEnabled;
            this._AuthenticationServer.BackupServerValue = this._TxtBackupServer.Value;
            this._AuthenticationServer.BackupServerPortEnabled = this._TxtBackupPort.IsEnabled;
            this._AuthenticationServer.BackupServerPortValue = int.Parse(this._TxtBackupPort.Value);
            this._AuthenticationServer.NDSTreeEnabled = this._TxtNDSTree.IsEnabled;
            this._AuthenticationServer.NDSTreeValue = this._TxtNDSTree.Value;
            this._AuthenticationServer.NDSContextEnabled = this._TxtNDSContext.IsEnabled;
            this._AuthenticationServer.NDSContextValue = this._TxtNDSContext.Value;

            // An index outside 0 to 8 writes nothing back. The unbound server created by
            // DataBind's default case then simply goes unused.
            switch (this._AuthServerIndex)
            {
                case 0:
                    this.SmartConfigSet.SmartSecurity.Authentication.PrimaryServer = this._AuthenticationServer;
                    break;
                case 1:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer1 = this._AuthenticationServer;
                    break;
                case 2:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer2 = this._AuthenticationServer;
                    break;
                case 3:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer3 = this._AuthenticationServer;
                    break;
                case 4:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer4 = this._AuthenticationServer;
                    break;
                case 5:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer5 = this._AuthenticationServer;
                    break;
                case 6:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer6 = this._AuthenticationServer;
                    break;
                case 7:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer7 = this._AuthenticationServer;
                    break;
                case 8:
                    this.SmartConfigSet.SmartSecurity.Authentication.AlternateServer8 = this._AuthenticationServer;
                    break;
            }

            base.GetValues();
        }

        /// <summary>
        /// Scripts to set Run Time view
        /// </summary>
        /// <returns>javascript for client side events</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Web.UI.ScriptManager.RegisterClientScriptBlock(System.Web.UI.Control,System.Type,System.String,System.String,System.Boolean)", Justification = "Client script not resource candidate")]
        private string GetSetDisplayScript()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<script language=\"javascript\" type=\"text/javascript\">");

            // The function names carry ClientID so that the nine server controls on one page do
            // not overwrite each other's functions.
            sb.Append("function SetAuthentication" + this.ClientID + "(ctrl){");
            sb.Append("var AuthSvrPortValue;");
            sb.Append("var AuthSvrPortValue2;");

            // Every field is hidden first, and each branch then shows only its own fields. A type
            // value that matches no branch, such as '5', leaves all fields hidden.
            sb.Append("$get('" + this._TxtDomain.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtServer.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtPort.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtBackupServer.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtBackupPort.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtNDSTree.ClientID + "').style.display = 'none';");
            sb.Append("$get('" + this._TxtNDSContext.ClientID + "').style.display = 'none';");
            sb.Append(this._HypLDAPSettings.JavaScript_setShow());

            //// Obrefen LAT
            sb.Append("if(ctrl.value == '0' || ctrl.value == '1')");
            sb.Append("{");
            // The port numbers are written into the script at render time. A later server-side
            // change to KerberosPort is not seen until the next render.
            sb.Append("     AuthSvrPortValue = " + this._AuthenticationServer.KerberosPort.ToString() + ";");
            sb.Append("     AuthSvrPortValue2 = " + this._AuthenticationServer.KerberosPort2.ToString() + ";");
            sb.Append("$get('" + this._TxtDomain.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtServer.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtPort.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtBackupServer.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtBackupPort.ClientID + "').style.display = 'inline';");
            sb.Append(this._HypLDAPSettings.JavaScript_setHide());
            // ClientID addresses the wrapper that is shown or hidden, while ControlID addresses
            // the input that holds the value. The null check covers the case where the input is
            // not rendered.
            sb.Append("if($get('" + this._TxtPort.ControlID + "') != null)");
            sb.Append(" $get('" + this._TxtPort.ControlID + "').value = AuthSvrPortValue;");
            sb.Append("if($get('" + this._TxtBackupPort.ControlID + "') != null)");
            sb.Append("$get('" + this._TxtBackupPort.ControlID + "').value = AuthSvrPortValue2;");
            sb.Append("}");

            ////Nds
            sb.Append("else if(ctrl.value == '2')");
            sb.Append("{");
            sb.Append("$get('" + this._TxtNDSTree.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtNDSContext.ClientID + "').style.display = 'inline';");
            sb.Append(this._HypLDAPSettings.JavaScript_setHide());
            sb.Append("}");

            ////SMB:
            sb.Append("else if(ctrl.value == '3' || ctrl.value == '4')");
            sb.Append("{");
            // SMB writes the same port into both fields, matching the server-side SMB branch.
            sb.Append("     AuthSvrPortValue = " + this._AuthenticationServer.SMBPort.ToString() + ";");
            sb.Append("     AuthSvrPortValue2 = " + this._AuthenticationServer.SMBPort.ToString() + ";");
            sb.Append("$get('" + this._TxtDomain.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtServer.ClientID + "').style.display = 'inline';");
            sb.Append("$get('" + this._TxtPort.ClientID + "').style.display = 'inline';");
            sb.Append("if($get('" + this._TxtPort.ControlID + "') != null)");
            sb.Append("     $get('" + this._TxtPort.ControlID + "').value = AuthSvrPortValue;");
            sb.Append("if($get('" + this._TxtBackupPort.ControlID + "') != null)");
            sb.Append("     $get('" + this._TxtBackupPort.ControlID + "').value = AuthSvrPortValue2;");
            sb.Append(this._HypLDAPSettings.JavaScript_setHide());
            sb.Append("}");

            sb.Append("}");

            sb.Append("function DisableAuthServerSettings" + this.ClientID + "(bDisable,ctrl){");

            sb.Append("$get('" + this._TxtDomain.CheckEnabledClientID + "').disabled = bDisable;");
            // An input is enabled only when the section is enabled and its own checkbox is ticked.
            // The checkbox itself follows only bDisable.
            sb.Append("$get('" + this._TxtDomain.ControlID + "').disabled = (bDisable || ($get('" + this._TxtDomain.CheckEnabledClientID + "').checked == false));");

            sb.Append("$get('" + this._TxtServer.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtServer.ControlID + "').disabled = (bDisable || ($get('" + this._TxtServer.CheckEnabledClientID + "').checked == false)) ;");

            sb.Append("$get('" + this._TxtPort.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtPort.ControlID + "').disabled = (bDisable ||( $get('" + this._TxtPort.CheckEnabledClientID + "').checked == false));");

            sb.Append("$get('" + this._TxtBackupServer.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtBackupServer.ControlID + "').disabled = (bDisable || ($get('" + this._TxtBackupServer.CheckEnabledClientID + "').checked == false));");

            sb.Append("$get('" + this._TxtBackupPort.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtBackupPort.ControlID + "').disabled = (bDisable || ($get('" + this._TxtBackupPort.CheckEnabledClientID + "').checked == false));");

            sb.Append("$get('" + this._TxtNDSTree.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtNDSTree.ControlID + "').disabled = (bDisable || ( $get('" + this._TxtNDSTree.CheckEnabledClientID + "').checked == false));");

            sb.Append("$get('" + this._TxtNDSContext.CheckEnabledClientID + "').disabled = bDisable;");
            sb.Append("$get('" + this._TxtNDSContext.ControlID + "').disabled = (bDisable || ( $get('" + this._TxtNDSContext.CheckEnabledClientID + "').checked == false));");

            sb.Append("if(bDisable)");
            sb.Append("{");
            sb.Append(this._HypLDAPSettings.JavaScript_setDisabled());
            sb.Append("}");
            sb.Append("else");
            sb.Append("{");
            sb.Append(this._HypLDAPSettings.JavaScript_setEnabled());
            sb.Append("}");

            sb.Append("}");

            sb.Append("</script>");
            return sb.ToString();
        }

        #endregion Public methods

        #region Override methods

        /// <summary>
        /// Method to simply disable all controls.
        /// </summary>
        public void InitializeControlsAsDisabled()
        {
            // This sets only the controls' Disabled state. The enabled flags later saved by
            // GetValues come from IsEnabled, which this method does not change.
            this._TxtDomain.Disabled = true;
            this._TxtServer.Disabled = true;
            this._TxtPort.Disabled = true;
            this._TxtBackupServer.Disabled = true;
            this._TxtBackupPort.Disabled = true;

            this._TxtNDSTree.Disabled = true;
            this._TxtNDSContext.Disabled = true;
        }

        /// <summary>
        /// Check for Apply errors
        /// </summary>
        /// <returns>boolean</returns>
        public override bool HasErrors()
        {
            // The apply result belongs to the whole authentication section, so every server
            // instance reports the same errors.
            this.SetResults(this.SmartConfigSet.SmartSecurity.Authentication.ConfigSetApplyResult);
            return base.HasErrors();
        }

        #endregion Override methods
    }
}
