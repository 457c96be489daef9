using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Net.Utilities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// For use with the ConfigSetWizardCtrl
    /// </summary>
    public class Devices_ConfigSets_ScanService_FileShareCtrl : CWW.CWWConfigSetBaseCtrl, INamingContainer
    {
        #region Control Variables 

        protected Table FileShareTable;
        protected TestConnectionCtrl TestCtrl;
        protected ConfigSetItemCtrl _TxtFriendlyName;
        protected ConfigSetItemCtrl _DdProtocol;
        protected StyledImage _ImgProtocolTip;
        protected StyledLabel _ProxyServerSettingsReminder;
        protected ConfigSetItemCtrl _TxtNetwareServerName;
        protected ConfigSetItemCtrl _TxtIPAddressOrDNSName;
        protected ConfigSetItemCtrl _TxtDomainName;
        protected ConfigSetItemCtrl _TxtPort;
        protected ConfigSetItemCtrl _DdSSLCert;
        protected ConfigSetItemCtrl _TxtSystemVolume;
        protected ConfigSetItemCtrl _TxtNDSTree;
        protected ConfigSetItemCtrl _TxtNDSContext;
        protected ConfigSetItemCtrl _DdLoginCredentials;
        protected ConfigSetItemCtrl _DdLoginCredentialsSource;
        protected ConfigSetItemCtrl _TxtLoginName;
        protected StyledImage _ImgLoginTip;
        protected ConfigSetItemCtrl _TxtCodeword;
        protected ConfigSetItemCtrl _TxtShareName;
        protected ConfigSetItemCtrl _TxtScriptPath;
        protected ConfigSetItemCtrl _TxtPath;
        protected ConfigSetItemCtrl _DdOverwritePolicy;
        protected ConfigSetItemCtrl _TxtResponseTime;

        private CustomValidator _CustomValidator = new CustomValidator();
        #endregion

        #region Variables
        private FileShareType _FileShareType;
        private FileShare _FileShare;
        private int _RepoCnt;
        private int _ValidationServerCnt;
        private bool _ShowFriendlyName;
        private bool _ShowOverwritePolicy;
        private bool _ShowPath = true;
        private bool _HideEnabledCheckbox;
        private bool _HTTPOrHTTPSOnly;
        private string _AliasLabelText = "";
        private bool _ShowLoginCredentials = true;
        private bool _ShowLoginNameAndPassword = true;
        private bool _ShowResponseTime;
        #endregion

        #region Properties
        /// <summary>
        /// The File Share
        /// </summary>
        public FileShare FileShare
        {
            get { return _FileShare; }
            set { _FileShare = value; }
        }

        public int RepoCnt
        {
            get { return _RepoCnt; }
            set { _RepoCnt = value; }
        }

        public int ValidationServerCnt
        {
            get { return _ValidationServerCnt; }
            set { _ValidationServerCnt = value; }
        }

        public bool HTTPOrHTTPSOnly
        {
            get { return _HTTPOrHTTPSOnly; }
            set { _HTTPOrHTTPSOnly = value; }
        }

        public bool ShowLoginCredentials
        {
            get { return _ShowLoginCredentials; }
            set { _ShowLoginCredentials = value; }
        }

        public bool ShowLoginNameAndPassword
        {
            get { return _ShowLoginNameAndPassword; }
            set { _ShowLoginNameAndPassword = value; }
        }

        public bool ShowResponseTime
        {
            get { return _ShowResponseTime; }
            set { _ShowResponseTime = value; }
        }

        public bool HideEnabledCheckbox
        {
            get { return _HideEnabledCheckbox; }
            set { _HideEnabledCheckbox = value; }
        }

        /// <summary>
        /// True/False to Show Owerwrite Policy.  Defaults to False.
        /// </summary>
        public bool ShowOverwritePolicy
        {
            get { return _ShowOverwritePolicy; }
            set { _ShowOverwritePolicy = value; }
        }

        /// <summary>
        /// True/False to Show Friendly Name. Defaults to False.
        /// </summary>
        public bool ShowFriendlyName
        {
            get { return _ShowFriendlyName; }
            set { _ShowFriendlyName = value; }
        }

        /// <summary>
        /// Optional - renames the display value of the "Name" box from "Name" to whatever you want.
        /// </summary>
        public string AliasLabelText
        {
            set { _AliasLabelText = value; }
        }

        /// <summary>
        /// True/False to Show the Path. Defaults to True.
        /// </summary>
        public bool ShowPath
        {
            get { return _ShowPath; }
            set { _ShowPath = value; }
        }

        /// <summary>
        /// Pass in the Filesharing Type
        /// </summary>
        public FileShareType FileShareType
        {
            get { return _FileShareType; }
            set { _FileShareType = value; }
        }
        public string PathClientID
        {
            get { return _TxtPath.ClientID; }
        }
        public void SetPathVisible(bool isVisible)
        {
            if (!isVisible)
            {
                _TxtPath.DisplayStyle = "none";
            }
        }

        public bool OverwritePolicyEnabled
        {
            get { return _DdOverwritePolicy.IsEnabled; }
            set { _DdOverwritePolicy.IsEnabled = value; }
        }
        public int OverwritePolicyValue
        {
            get { return int.Parse(_DdOverwritePolicy.Value); }
            set { _DdOverwritePolicy.Value = value.ToString(); }
        }
        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {

            // The validator is created in code and added to Controls during OnInit, before
            // base.OnInit. This lets it take part in page validation and raise ServerValidate on
            // postback.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            Controls.Add(_CustomValidator);
            base.OnInit(e);

            // Don't attach label if scan to CIFS since box is disabled
            if (_FileShareType != FileShareType.ScanToCIFS)
            {
                this._DdProtocol.AddCtrlToLabel(_ImgProtocolTip);
                _TxtLoginName.AddCtrlToLabel(_ImgLoginTip);
            }
            else
            {
                _ImgProtocolTip.Visible = false;
                _ImgLoginTip.Visible = false;
            }


            // This switch only sets the Show flags and the DeviceProperty bindings. Any flag set
            // by the page is overridden for the types listed here. The list population below reads
            // these flags, so this switch must run first.
            switch (_FileShareType)
            {
                case FileShareType.ScanToShortcut:
                    _ShowLoginCredentials = true;
                    break;
                case FileShareType.ScanWorkFlow:
                    SetupDeviceProperties(DeviceProperty.ScanTemplatePool.ToString());
                    _DdLoginCredentials.DdValue.Visible = false;
                    _DdLoginCredentials.HideCheckBox = true;
                    break;
                case FileShareType.ScanToCIFS:
                    _ShowFriendlyName = false;
                    _ShowLoginCredentials = false;
                    _ShowLoginNameAndPassword = false;
                    _ShowOverwritePolicy = false;
                    _ShowResponseTime = true;
                    _HTTPOrHTTPSOnly = true;
                    break;
                case FileShareType.ScanTemplate:
                    _ShowLoginCredentials = true;
                    SetupDeviceProperties(DeviceProperty.ScanShortcutPool.ToString());
                    break;
                case FileShareType.ScanToFaxServer:
                    _ShowLoginCredentials = true;
                    // The SMTP entry is added before the common protocols, which places it first
                    // in the fax server's list.
                    _DdProtocol.AddItem(new ListItem(getString("SDE_SMTP"), ((int)FileShareProtocols.SMTP).ToString()), true);
                    _ShowPath = true;
                    break;


            }

            // The HTTP-only mode, forced for ScanToCIFS, leaves out FTP, NetWare, SMB and SFTP.
            // HTTP and HTTPS are always offered.
            if (!_HTTPOrHTTPSOnly)
            {

                _DdProtocol.AddItem(new ListItem(getString("SDE_FTP"), ((int)FileShareProtocols.FTP).ToString()), true);
                _DdProtocol.AddItem(new ListItem(getString("SDE_NETWARE"), ((int)FileShareProtocols.NetWare).ToString()), true);
                _DdProtocol.AddItem(new ListItem(getString("SDE_SMB"), ((int)FileShareProtocols.SMB).ToString()), true);
                _DdProtocol.AddItem(new ListItem(getString("SDE_SFTP"), ((int)FileShareProtocols.SFTP).ToString()), true);
            }
            _DdProtocol.AddItem(new ListItem(getString("SDE_HTTP"), ((int)FileShareProtocols.HTTP).ToString()), true);
            _DdProtocol.AddItem(new ListItem(getString("SDE_HTTPS"), ((int)FileShareProtocols.HTTPS).ToString()), true);

            if (_ShowOverwritePolicy)
            {
                _DdOverwritePolicy.AddItem(new ListItem(getString("SDE_OVERWRITE"), ((int)FileShareOverwritePolicies.Overwrite).ToString()), true);
                _DdOverwritePolicy.AddItem(new ListItem(getString("SDE_APPEND"), ((int)FileShareOverwritePolicies.Append).ToString()), true);
                _DdOverwritePolicy.AddItem(new ListItem(getString("SDE_NEW_EXACT"), ((int)FileShareOverwritePolicies.NewDoNotOverwrite).ToString()), true);
                _DdOverwritePolicy.AddItem(new ListItem(getString("SDE_AUTO_GENERATE"), ((int)FileShareOverwritePolicies.AutoGenerate).ToString()), true);
            }

            // The three login credential items use raw resource keys as their text, not getString
            // lookups like the other entries.
            if (_ShowLoginCredentials)
            {
                _DdLoginCredentials.AddItem(new ListItem("SDE_AUTHENTICATED_USER", ((int)FileShareLoginCredentials.Authenticateduser).ToString()), true);
                _DdLoginCredentials.AddItem(new ListItem("SDE_PROMPT_USER_INTERFACE", ((int)FileShareLoginCredentials.UserLogin).ToString()), true);
                _DdLoginCredentials.AddItem(new ListItem("SDE_SYSTEM", ((int)FileShareLoginCredentials.SystemLogin).ToString()), true);
                _DdLoginCredentialsSource.AddItem(new ListItem(getString("SDE_NONE"), ((int)FileShareLoginCredentialsSource.NONE).ToString()), true);
                _DdLoginCredentialsSource.AddItem(new ListItem(getString("SDE_DEVICE"), ((int)FileShareLoginCredentialsSource.DEVICE).ToString()), true);
            }

            if (_ShowResponseTime)
            {
                // The hint shows the range 5 to 100 seconds. This control does not check the range
                // itself.
                _TxtResponseTime.ControlHint = getString("SDE_SECONDS1") + " (5-100)";
            }


            // Visibility is applied last, after every flag has been fixed by the page and by the
            // type switch above.
            _TxtFriendlyName.Visible = _ShowFriendlyName;
            _TxtPath.Visible = _ShowPath;
            _DdOverwritePolicy.Visible = _ShowOverwritePolicy;
            _DdLoginCredentials.Visible = _ShowLoginCredentials;
            _TxtLoginName.Visible = _ShowLoginNameAndPassword;
            _TxtCodeword.Visible = _ShowLoginNameAndPassword;
            _TxtResponseTime.Visible = _ShowResponseTime;

        }
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_TxtIPAddressOrDNSName.IsEnabled)
            {
                _TxtIPAddressOrDNSName.ShowError = (!AddressUtil.IsIpAddressValid(_TxtIPAddressOrDNSName.Value) && !CWW.CWWLib.Common.IsValidDomainName(_TxtIPAddressOrDNSName.Value)) ||
                    _TxtIPAddressOrDNSName.Value == "1.1.1.1" || _TxtIPAddressOrDNSName.Value == "255.255.255.255";
                if (_TxtIPAddressOrDNSName.ShowError)
                {
                    // The error text replaces the %s1 placeholder with the localized field label,
                    // and HasError marks the whole control as failed.
                    _TxtIPAddressOrDNSName._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtIPAddressOrDNSName.LabelText));
                    _TxtIPAddressOrDNSName._CustomValidator.IsValid = false;
                    HasError = true;
                }
            }
        }

        private void SetupRepositoryToFileShare()
        {

            // The value of RepoCnt selects the repository: 0 is the default repository and 1 to 4
            // are the numbered ones. Any other value leaves _FileShare and the bindings unchanged.
            switch (_RepoCnt)
            {
                case 0:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.DefaultRepository;
                    SetupDeviceProperties(DeviceProperty.ScanToFileDefaultRespository.ToString());
                    break;
                case 1:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.Repository1;
                    SetupDeviceProperties(DeviceProperty.ScanToFileRespository1.ToString());
                    break;
                case 2:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.Repository2;
                    SetupDeviceProperties(DeviceProperty.ScanToFileRespository2.ToString());
                    break;
                case 3:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.Repository3;
                    SetupDeviceProperties(DeviceProperty.ScanToFileRespository3.ToString());
                    break;
                case 4:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.Repository4;
                    SetupDeviceProperties(DeviceProperty.ScanToFileRespository4.ToString());
                    break;
            }


        }

        private void SetupValidationServerToFileShare()
        {
            // ValidationServerCnt is one-based: 1 is the default validation server, and 2 to 6 map
            // to servers 1 to 5. Any other value, including 0, selects nothing.
            switch (_ValidationServerCnt)
            {
                case 1:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.DefaultValidationServer;
                    SetupDeviceProperties(DeviceProperty.ScanToFileDefaultValidationServer.ToString());
                    break;
                case 2:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.ValidationServer1;
                    SetupDeviceProperties(DeviceProperty.ScanToFileValidationServer1.ToString());
                    break;
                case 3:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.ValidationServer2;
                    SetupDeviceProperties(DeviceProperty.ScanToFileValidationServer2.ToString());
                    break;
                case 4:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.ValidationServer3;
                    SetupDeviceProperties(DeviceProperty.ScanToFileValidationServer3.ToString());
                    break;
                case 5:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.ValidationServer4;
                    SetupDeviceProperties(DeviceProperty.ScanToFileValidationServer4.ToString());
                    break;
                case 6:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.ValidationServer5;
                    SetupDeviceProperties(DeviceProperty.ScanToFileValidationServer5.ToString());
                    break;
            }
        }

        /// <summary>
        /// Each control's DeviceProperty is resolved by name as the given prefix plus a fixed
        /// suffix. For example, the ScanTemplatePool prefix with "_Port" gives
        /// ScanTemplatePool_Port. Enum.Parse throws if a name does not exist, so every prefix
        /// passed in must have all of these members.
        /// </summary>
        private void SetupDeviceProperties(string devPropEnumPrefix)
        {
            _TxtFriendlyName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_AliasName");
            _TxtNetwareServerName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_NWServerName");
            _DdProtocol.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_Protocol");
            _TxtIPAddressOrDNSName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_IPAddressOrDNSName");
            _TxtPort.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_Port");
            _DdSSLCert.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_SSLCert");
            _TxtSystemVolume.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_NWSystemVolume");
            _TxtNDSContext.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_NWNDSContext");
            _TxtNDSTree.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_NWNDSTree");
            _TxtLoginName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LoginName");
            _TxtCodeword.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_PW");
            _TxtScriptPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_HttpScriptPath");
            _TxtShareName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_SMBShareName");
            _TxtPath.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_Path");
            _TxtResponseTime.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ResponseTime");
            _TxtDomainName.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_SMTPDomainName");
            _DdLoginCredentials.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LoginCredentials");

            // Only the ScanTemplatePool prefix binds a login credentials source property. For the
            // other prefixes that control keeps its earlier binding.
            if (devPropEnumPrefix == DeviceProperty.ScanTemplatePool.ToString())
            {
                _DdLoginCredentialsSource.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_LoginCredentialsSource");
            }
            _TxtResponseTime.DeviceProperty = (DeviceProperty)Enum.Parse(typeof(DeviceProperty), devPropEnumPrefix + "_ResponseTime");
        }

        /// <summary>
        /// Setup which object is included FileShare, Rep 
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();

            switch ((int)_FileShareType)
            {
                case (int)FileShareType.ScanToShortcut:
                    SetupRepositoryToFileShare();
                    break;
                case (int)FileShareType.ScanToCIFS:
                    SetupValidationServerToFileShare();
                    break;
                case (int)FileShareType.ScanWorkFlow:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFile.TemplatePool;
                    SetupDeviceProperties(DeviceProperty.ScanTemplatePool.ToString());
                    break;
                case (int)FileShareType.ScanToFaxServer:
                    _FileShare = SmartConfigSet.SmartScanService.ScanToFax.FaxServer;
                    SetupDeviceProperties(DeviceProperty.ScanToFaxFaxServer.ToString());
                    break;
                case (int)FileShareType.ScanOffDeviceWorkflow:
                    // An off-device workflow gets a FileShare only when DistribDestID is in the
                    // query string. The value -1 creates a new destination with a fresh Guid. Any
                    // other value must parse as a Guid, or the constructor throws.
                    if (Request.QueryString["DistribDestID"] != null)
                    {
                        if (Request.QueryString["DistribDestID"] != "-1")
                        {
                            _FileShare = new FileShare(new Guid(Request.QueryString["DistribDestID"]), FileShareType.ScanOffDeviceWorkflow, mCommunicationSystem);
                        }
                        else
                        {
                            _FileShare = new FileShare(Guid.NewGuid(), FileShareType.ScanOffDeviceWorkflow, mCommunicationSystem);
                        }
                    }
                    break;
                case (int)FileShareType.ScanTemplate:
                    _FileShare = SmartConfigSet.SmartScanService.ScanTemplate.TemplatePool;
                    SetupDeviceProperties(DeviceProperty.ScanShortcutPool.ToString());
                    break;


            }

            // The test-connection control locates the fields by their control IDs. The same
            // assignments are repeated in SetValues, so the IDs are set whichever entry point
            // runs.
            TestCtrl.ServerCtrlID = _TxtIPAddressOrDNSName.ControlID;
            TestCtrl.PortCtrlID = _TxtPort.ControlID;
            TestCtrl.LoginCtrlID = _TxtLoginName.ControlID;
            TestCtrl.PassCtrlID = _TxtCodeword.ControlID;
            TestCtrl.VerPassCtrlID = _TxtCodeword.VerifyPasswordControlID;
            TestCtrl.ServerTypeCtrlID = _DdProtocol.ControlID;
            TestCtrl.SSLCtrlID = _DdSSLCert.ControlID;
            TestCtrl.ShareNameCtrlID = _TxtShareName.ControlID;
            TestCtrl.SystemPathCtrlID = _TxtPath.ControlID;
            TestCtrl.ScriptNameCtrlID = _TxtScriptPath.ControlID;

            // An empty alias keeps the default label. A non-empty alias is treated as a resource
            // key and looked up.
            if (_AliasLabelText.Length > 0)
            {
                _TxtFriendlyName.LabelText = getString(_AliasLabelText);
            }

            // Hiding the per-field enable checkboxes is applied after binding, so it covers every
            // field in the table.
            if (_HideEnabledCheckbox)
            {
                SetCheckboxState();
            }
        }
        /// <summary>
        /// Sets the initial server-side display of the fields for the selected protocol. Fields
        /// that do not belong to that protocol are disabled so their values are not taken as set.
        /// ScanToCIFS shows a fixed set of fields and has no protocol switching.
        /// </summary>
        protected void SetupFileShareProtocols()
        {
            if (_FileShareType == FileShareType.ScanToCIFS)
            {
                _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                _TxtPort.DisplayStyle = "inline";
                _DdLoginCredentials.DisplayStyle = "inline";
                _TxtPath.DisplayStyle = "inline";
            }
            else
            {
                // The Onchange handler calls SetDisplay plus this control's ClientID, which is the
                // function name registered in OnPreRender. If either name changes, the other must
                // change with it. The trailing "return false" stops the default handling of the
                // change event.
                _DdProtocol.AddControlAttrib("Onchange", "SetDisplay" + this.ClientID + "(this);return false;");
                // The Value is parsed as an int, so the protocol dropdown must already hold a
                // numeric value. SetValues assigns it before calling this method.
                switch (int.Parse(_DdProtocol.Value))
                {
                    case (int)FileShareProtocols.FTP:

                        // The value -1 in the port box means no port is stored. Only in that case
                        // is the protocol's default port filled in, so a port the user entered is
                        // kept. A non-numeric port throws here.
                        if (int.Parse(_TxtPort.Value) == -1)
                        {
                            _TxtPort.Value = ((int)FTP_Ports.FTP).ToString();
                        }
                        _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                        _TxtPort.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtPath.DisplayStyle = "inline";
                        _TxtScriptPath.IsEnabled = false;
                        _TxtNetwareServerName.IsEnabled = false;
                        _TxtSystemVolume.IsEnabled = false;
                        _TxtNDSTree.IsEnabled = false;
                        _TxtNDSContext.IsEnabled = false;
                        _TxtShareName.IsEnabled = false;
                        _DdSSLCert.IsEnabled = false;
                        break;
                    case (int)FileShareProtocols.NetWare:
                        _TxtNetwareServerName.DisplayStyle = "inline";
                        _TxtSystemVolume.DisplayStyle = "inline";
                        _TxtNDSTree.DisplayStyle = "inline";
                        _TxtNDSContext.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtPath.DisplayStyle = "inline";
                        _TxtIPAddressOrDNSName.IsEnabled = false;
                        _TxtPort.IsEnabled = false;
                        _TxtShareName.IsEnabled = false;
                        _TxtScriptPath.IsEnabled = false;
                        _DdSSLCert.IsEnabled = false;
                        break;
                    case (int)FileShareProtocols.SMB:

                        if (int.Parse(_TxtPort.Value) == -1)
                        {
                            _TxtPort.Value = ((int)SMB_Ports.SMB).ToString();
                        }
                        _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                        _TxtPort.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtShareName.DisplayStyle = "inline";
                        _TxtPath.DisplayStyle = "inline";
                        _TxtNetwareServerName.IsEnabled = false;
                        _TxtSystemVolume.IsEnabled = false;
                        _TxtNDSTree.IsEnabled = false;
                        _TxtNDSContext.IsEnabled = false;
                        _TxtScriptPath.IsEnabled = false;
                        _DdSSLCert.IsEnabled = false;
                        break;
                    case (int)FileShareProtocols.HTTP:

                        _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                        _TxtPort.DisplayStyle = "inline";
                        if (int.Parse(_TxtPort.Value) == -1)
                        {
                            _TxtPort.Value = ((int)HTTP_Ports.HTTP).ToString();
                        }
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtScriptPath.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _DdLoginCredentialsSource.DisplayStyle = "inline";
                        _ProxyServerSettingsReminder.Hidden = false;
                        // The NONE credential choice is offered only for HTTP and HTTPS. The
                        // client script adds or removes the same entry when the protocol changes,
                        // so these two places must stay in step.
                        _DdLoginCredentials.AddItem(new ListItem(getString("SDE_NONE"), ((int)FileShareLoginCredentials.NONE).ToString()), true);
                        _TxtPath.IsEnabled = false;
                        _TxtNetwareServerName.IsEnabled = false;
                        _TxtSystemVolume.IsEnabled = false;
                        _TxtNDSTree.IsEnabled = false;
                        _TxtNDSContext.IsEnabled = false;
                        _TxtShareName.IsEnabled = false;
                        _DdSSLCert.IsEnabled = false;
                        break;
                    case (int)FileShareProtocols.HTTPS:

                        _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                        _TxtPort.DisplayStyle = "inline";
                        if (int.Parse(_TxtPort.Value) == -1)
                        {
                            _TxtPort.Value = ((int)HTTP_Ports.HTTPS).ToString();
                        }
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtScriptPath.DisplayStyle = "inline";
                        _DdSSLCert.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _DdLoginCredentialsSource.DisplayStyle = "inline";
                        _ProxyServerSettingsReminder.Hidden = false;
                        _DdLoginCredentials.AddItem(new ListItem(getString("SDE_NONE"), ((int)FileShareLoginCredentials.NONE).ToString()), true);
                        _TxtNetwareServerName.IsEnabled = false;
                        _TxtSystemVolume.IsEnabled = false;
                        _TxtNDSTree.IsEnabled = false;
                        _TxtNDSContext.IsEnabled = false;
                        _TxtShareName.IsEnabled = false;
                        _TxtPath.IsEnabled = false;
                        break;
                    case (int)FileShareProtocols.SMTP:
                        _TxtDomainName.DisplayStyle = "inline";
                        break;
                    case (int)FileShareProtocols.SFTP:

                        if (int.Parse(_TxtPort.Value) == -1)
                        {
                            _TxtPort.Value = ((int)SFTP_Ports.SFTP).ToString();
                        }
                        _TxtIPAddressOrDNSName.DisplayStyle = "inline";
                        _TxtPort.DisplayStyle = "inline";
                        _DdLoginCredentials.DisplayStyle = "inline";
                        _TxtLoginName.DisplayStyle = "inline";
                        _TxtCodeword.DisplayStyle = "inline";
                        _TxtPath.DisplayStyle = "inline";
                        _TxtScriptPath.IsEnabled = false;
                        _TxtNetwareServerName.IsEnabled = false;
                        _TxtSystemVolume.IsEnabled = false;
                        _TxtNDSTree.IsEnabled = false;
                        _TxtNDSContext.IsEnabled = false;
                        _TxtShareName.IsEnabled = false;
                        _DdSSLCert.IsEnabled = false;
                        break;
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // DataBind runs here on every render so that _FileShare and the DeviceProperty
            // bindings exist before the client scripts are built. GetSetDisplayScript reads
            // _FileShare.ProtocolValue and PortValue.
            DataBind();

            if (_FileShareType != FileShareType.ScanToCIFS)
            {
                // The SetDisplay function is registered only when the protocol list can change.
                // ScanToCIFS never attaches the Onchange handler in SetupFileShareProtocols, so no
                // script is needed for it. The key includes ClientID so that several instances of
                // this control on one page each get their own function.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
            }

            base.OnPreRender(e);

            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetEnableDisableScript" + this.ClientID, GetEnableDisableScript(), false);
            _DdProtocol.ChkEnabledClientScript = "EnableDisableProtocolCtrls" + this.ClientID + "(this);";
            _DdLoginCredentials.ChkEnabledClientScript = "EnableDisableLoginCredentialsCtrls" + this.ClientID + "(this);";
        }

        /// <summary>
        /// Loads the FileShare's enabled flags and values into the controls, then applies the
        /// protocol layout. The protocol must be loaded before SetupFileShareProtocols reads it.
        /// </summary>
        public override void SetValues()
        {
            // If a caller reaches SetValues before the page's DataBind, this call selects the
            // FileShare. If DataBind still leaves it null (for example, an off-device workflow
            // without a DistribDestID in the query string), the field copying below is skipped.
            // The test-connection IDs and the summary entries are still registered.
            if (FileShare == null)
            {
                DataBind();
            }
            if (_FileShare != null)
            {

                _DdProtocol.IsEnabled = _FileShare.ProtocolEnabled;
                _DdProtocol.Value = _FileShare.ProtocolValue.ToString();
                // In configuration-set edit mode a protocol that is not enabled is shown as FTP.
                // This gives the dropdown and the SetDisplay script a known protocol to work from,
                // whatever value was stored.
                if(ModeType == ModeType.ConfigSetEdit && !_DdProtocol.IsEnabled)
                {
                    _DdProtocol.Value = ((int)FileShareProtocols.FTP).ToString();
                }
                _TxtNetwareServerName.IsEnabled = _FileShare.NWServerNameEnabled;
                _TxtNetwareServerName.Value = _FileShare.NWServerNameValue;
                _TxtIPAddressOrDNSName.IsEnabled = _FileShare.IPAddressOrDNSNameEnabled;
                _TxtIPAddressOrDNSName.Value = _FileShare.IPAddressOrDNSNameValue;
                _TxtPort.IsEnabled = _FileShare.PortEnabled;
                _TxtPort.Value = _FileShare.PortValue.ToString();

                if (ShowLoginCredentials)
                {
                    _DdLoginCredentials.IsEnabled = _FileShare.LoginCredentialsEnabled;
                    _DdLoginCredentials.Value = _FileShare.LoginCredentialsValue.ToString();
                    _DdLoginCredentialsSource.IsEnabled = _FileShare.LoginCredentialsSourceEnabled;
                    _DdLoginCredentialsSource.Value = _FileShare.LoginCredentialsSourceValue.ToString();
                }
                _DdSSLCert.IsEnabled = _FileShare.SSLCertEnabled;
                _DdSSLCert.BoolValue = _FileShare.SSLCertValue;
                _TxtSystemVolume.IsEnabled = _FileShare.NWSystemVolumeEnabled;
                _TxtSystemVolume.Value = _FileShare.NWSystemVolumeValue;
                _TxtNDSContext.IsEnabled = _FileShare.NWNDSContextEnabled;
                _TxtNDSContext.Value = _FileShare.NWNDSContextValue;
                _TxtNDSTree.IsEnabled = _FileShare.NWNDSTreeEnabled;
                _TxtNDSTree.Value = _FileShare.NWNDSTreeValue;
                if (ShowLoginNameAndPassword)
                {
                    _TxtLoginName.IsEnabled = _FileShare.LoginNameEnabled;
                    _TxtLoginName.Value = _FileShare.LoginNameValue;
                    // Whether the password box is enabled comes from a different flag in each
                    // mode. Configuration-set edit uses CodewordEnabled. Device edit uses
                    // CodewordSupported. In any other mode the box keeps its current state.
                    if (ModeType == ModeType.ConfigSetEdit)
                    {
                        _TxtCodeword.IsEnabled = _FileShare.CodewordEnabled;
                    }
                    else if (ModeType == ModeType.DeviceEdit)
                    {
                        _TxtCodeword.IsEnabled = _FileShare.CodewordSupported;                        
                    }
                    _TxtCodeword.Value = _FileShare.PasswordValue;
                }
                
                _TxtScriptPath.IsEnabled = _FileShare.HttpScriptPathEnabled;
                _TxtScriptPath.Value = _FileShare.HttpScriptPathValue;
                _TxtShareName.IsEnabled = _FileShare.SMBShareNameEnabled;
                _TxtShareName.Value = _FileShare.SMBShareNameValue;
                _TxtPath.IsEnabled = _FileShare.PathEnabled;
                _TxtPath.Value = _FileShare.PathValue;
                if (ShowFriendlyName)
                {
                    _TxtFriendlyName.IsEnabled = _FileShare.AliasNameEnabled;
                    _TxtFriendlyName.Value = _FileShare.AliasNameValue;
                }
                if (ShowOverwritePolicy)
                {
                    OverwritePolicyValue = _FileShare.OverwritePolicy;
                }
                if (ShowResponseTime)
                {
                    _TxtResponseTime.IsEnabled = _FileShare.ResponseTimeEnabled;
                    _TxtResponseTime.Value = _FileShare.ResponseTimeValue.ToString();
                }
                _TxtDomainName.IsEnabled = _FileShare.SMTPDomainNameEnabled;
                _TxtDomainName.Value = _FileShare.SMTPDomainNameValue;
                // The protocol layout runs after all the values are loaded, because it reads the
                // loaded protocol and port and may disable fields that were just enabled.
                SetupFileShareProtocols();
            }

            TestCtrl.ServerCtrlID = _TxtIPAddressOrDNSName.ControlID;
            TestCtrl.PortCtrlID = _TxtPort.ControlID;
            TestCtrl.LoginCtrlID = _TxtLoginName.ControlID;
            TestCtrl.PassCtrlID = _TxtCodeword.ControlID;
            TestCtrl.VerPassCtrlID = _TxtCodeword.VerifyPasswordControlID;
            TestCtrl.ServerTypeCtrlID = _DdProtocol.ControlID;
            TestCtrl.SSLCtrlID = _DdSSLCert.ControlID;
            TestCtrl.ShareNameCtrlID = _TxtShareName.ControlID;
            TestCtrl.SystemPathCtrlID = _TxtPath.ControlID;
            TestCtrl.ScriptNameCtrlID = _TxtScriptPath.ControlID;


            AddToSummaryCollection(_DdProtocol);
            AddToSummaryCollection(_TxtNetwareServerName);
            AddToSummaryCollection(_TxtIPAddressOrDNSName);
            AddToSummaryCollection(_TxtPort);

            // The credentials dropdown appears in the summary only while the login name is
            // enabled. Otherwise it is removed, so an entry from an earlier pass does not linger.
            // GetValues applies the same rule.
            if (_TxtLoginName.IsEnabled)
            {
                AddToSummaryCollection(_DdLoginCredentials);
            }
            else
            {
                RemoveFromSummaryCollection(_DdLoginCredentials);
            }

            AddToSummaryCollection(_DdSSLCert);
            AddToSummaryCollection(_TxtSystemVolume);
            AddToSummaryCollection(_TxtNDSContext);
            AddToSummaryCollection(_TxtNDSTree);
            AddToSummaryCollection(_TxtLoginName);
            AddToSummaryCollection(_TxtCodeword);
            AddToSummaryCollection(_TxtScriptPath);
            AddToSummaryCollection(_TxtShareName);
            AddToSummaryCollection(_TxtPath);
            AddToSummaryCollection(_TxtFriendlyName);
            AddToSummaryCollection(_TxtResponseTime);
            AddToSummaryCollection(_TxtDomainName);
            base.SetValues();
        }

        /// <summary>
        /// Registers the summary entries and copies the control values back into the FileShare, the
        /// reverse of SetValues.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdProtocol, false, "");
            AddToSummaryCollection(_TxtNetwareServerName, false, "");
            AddToSummaryCollection(_TxtIPAddressOrDNSName, false, "");
            AddToSummaryCollection(_TxtPort, false, "");

            // This mirrors the rule in SetValues: credentials are summarized only when the login
            // name is enabled.
            if (_TxtLoginName.IsEnabled)
            {
                AddToSummaryCollection(_DdLoginCredentials, false, "");
            }
            else
            {
                RemoveFromSummaryCollection(_DdLoginCredentials);
            }

            AddToSummaryCollection(_DdSSLCert, false, "");
            AddToSummaryCollection(_TxtSystemVolume, false, "");
            AddToSummaryCollection(_TxtNDSContext, false, "");
            AddToSummaryCollection(_TxtNDSTree, false, "");
            AddToSummaryCollection(_TxtLoginName, false, "");
            AddToSummaryCollection(_TxtCodeword, false, "");
            AddToSummaryCollection(_TxtScriptPath, false, "");
            AddToSummaryCollection(_TxtShareName, false, "");
            AddToSummaryCollection(_TxtPath, false, "");
            AddToSummaryCollection(_TxtFriendlyName, false, "");
            AddToSummaryCollection(_TxtResponseTime, false);
            AddToSummaryCollection(_TxtDomainName, false);

            if (_FileShare != null)
            {
                _FileShare.ProtocolEnabled = _DdProtocol.IsEnabled;
                // The int.Parse calls below throw on empty or non-numeric input. The protocol,
                // port, credentials and response time boxes must therefore hold numbers by the
                // time GetValues runs.
                _FileShare.ProtocolValue = int.Parse(_DdProtocol.Value);
                _FileShare.NWServerNameEnabled = _TxtNetwareServerName.IsEnabled;
                _FileShare.NWServerNameValue = _TxtNetwareServerName.Value;
                _FileShare.IPAddressOrDNSNameEnabled = _TxtIPAddressOrDNSName.IsEnabled;
                _FileShare.IPAddressOrDNSNameValue = _TxtIPAddressOrDNSName.Value;
                _FileShare.PortEnabled = _TxtPort.IsEnabled;
                _FileShare.PortValue = int.Parse(_TxtPort.Value);

                // Each group is written back only when it is shown. Hidden fields therefore leave
                // the FileShare's existing values untouched and do not overwrite them with blank
                // control contents. The same Show flags gate the reads in SetValues.
                if (ShowLoginCredentials)
                {
                    _FileShare.LoginCredentialsEnabled = _DdLoginCredentials.IsEnabled;
                    _FileShare.LoginCredentialsValue = int.Parse(_DdLoginCredentials.Value);
                    _FileShare.LoginCredentialsSourceEnabled = _DdLoginCredentialsSource.IsEnabled;
                    _FileShare.LoginCredentialsSourceValue = int.Parse(_DdLoginCredentialsSource.Value);
                }
                _FileShare.SSLCertEnabled = _DdSSLCert.IsEnabled;
                _FileShare.SSLCertValue = _DdSSLCert.BoolValue;
                _FileShare.NWSystemVolumeEnabled = _TxtSystemVolume.IsEnabled;
                _FileShare.NWSystemVolumeValue = _TxtSystemVolume.Value;
                _FileShare.NWNDSContextEnabled = _TxtNDSContext.IsEnabled;
                _FileShare.NWNDSContextValue = _TxtNDSContext.Value;
                _FileShare.NWNDSTreeEnabled = _TxtNDSTree.IsEnabled;
                _FileShare.NWNDSTreeValue = _TxtNDSTree.Value;
                if (ShowLoginNameAndPassword)
                {
                    _FileShare.LoginNameEnabled = _TxtLoginName.IsEnabled;
                    _FileShare.LoginNameValue = _TxtLoginName.Value;
                    _FileShare.CodewordEnabled = _TxtCodeword.IsEnabled;
                    _FileShare.PasswordValue = _TxtCodeword.Value;
                }
                
                _FileShare.HttpScriptPathEnabled = _TxtScriptPath.IsEnabled;
                _FileShare.HttpScriptPathValue = _TxtScriptPath.Value;
                _FileShare.SMBShareNameEnabled = _TxtShareName.IsEnabled;
                _FileShare.SMBShareNameValue = _TxtShareName.Value;
                if (ShowPath)
                {
                    _FileShare.PathEnabled = _TxtPath.IsEnabled;
                    _FileShare.PathValue = _TxtPath.Value;
                }
                if (ShowFriendlyName)
                {
                    _FileShare.AliasNameEnabled = _TxtFriendlyName.IsEnabled;
                    _FileShare.AliasNameValue = _TxtFriendlyName.Value;
                }
                if (ShowOverwritePolicy)
                {
                    _FileShare.OverwritePolicy = OverwritePolicyValue;
                }
                if (ShowResponseTime)
                {
                    _FileShare.ResponseTimeEnabled = _TxtResponseTime.IsEnabled;
                    _FileShare.ResponseTimeValue = int.Parse(_TxtResponseTime.Value);
                }
                _FileShare.SMTPDomainNameEnabled = _TxtDomainName.IsEnabled;
                _FileShare.SMTPDomainNameValue = _TxtDomainName.Value;
            }
            base.GetValues();
        }

        /// <summary>
        /// Walks the table three levels deep, through rows, cells and their direct children. A
        /// ConfigSetItemCtrl nested any deeper keeps its checkbox.
        /// </summary>
        private void SetCheckboxState()
        {
            foreach (Control tableRow in FileShareTable.Controls)
            {
                foreach (Control tableCell in tableRow.Controls)
                {
                    foreach (Control ctrl in tableCell.Controls)
                    {
                        if (ctrl is ConfigSetItemCtrl)
                        {
                            ((ConfigSetItemCtrl)ctrl).HideCheckBox = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates the script to display the correct controls and to always display the login name.
        /// </summary>
        /// <returns></returns>
        private string GetSetDisplayScript()
        {
            StringBuilder displayScript = new StringBuilder();

            displayScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            displayScript.AppendLine("function SetDisplay" + this.ClientID + "(ctrl)");
            displayScript.AppendLine("{");
            displayScript.AppendLine("var index  = ctrl.selectedIndex;");
            displayScript.AppendLine("var SelValue = ctrl.options[index].value;");
            displayScript.AppendLine("document.getElementById('" + _TxtPort.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _DdSSLCert.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtNetwareServerName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtSystemVolume.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtNDSTree.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtNDSContext.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtScriptPath.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtShareName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtDomainName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _TxtScriptPath.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _ProxyServerSettingsReminder.ClientID + "').style.display = 'none';");

            displayScript.AppendLine("document.getElementById('" + _TxtLoginName.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("document.getElementById('" + _TxtIPAddressOrDNSName.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("document.getElementById('" + _TxtCodeword.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("document.getElementById('" + _DdLoginCredentials.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("document.getElementById('" + _TxtPath.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("document.getElementById('" + _DdLoginCredentialsSource.ClientID + "').style.display = 'none';");


            if (ModeType == ModeType.ConfigSetEdit)
            {

                displayScript.AppendLine("document.getElementById('" + _TxtPort.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _DdSSLCert.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtNetwareServerName.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtSystemVolume.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtNDSTree.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtNDSContext.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtScriptPath.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtShareName.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtDomainName.CheckEnabledClientID + "').checked = false;");

                displayScript.AppendLine("document.getElementById('" + _TxtLoginName.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtIPAddressOrDNSName.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtCodeword.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _DdLoginCredentials.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _DdLoginCredentialsSource.CheckEnabledClientID + "').checked = false;");
                displayScript.AppendLine("document.getElementById('" + _TxtPath.CheckEnabledClientID + "').checked = false;");

                displayScript.AppendLine("document.getElementById('" + _TxtPort.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _DdSSLCert.ControlID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtNetwareServerName.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtSystemVolume.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtNDSTree.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtNDSContext.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtScriptPath.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtShareName.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtDomainName.TxtValue.ClientID + "').disabled = true;");

                displayScript.AppendLine("document.getElementById('" + _TxtLoginName.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtIPAddressOrDNSName.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtCodeword.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _TxtCodeword.VerifyPasswordControl.ClientID + "').disabled = true;");
                // The credentials dropdown value may not be rendered, so the lookup is guarded
                // against null.
                displayScript.AppendLine("if(document.getElementById('" + _DdLoginCredentials.DdValue.ClientID + "') != null ) {");
                displayScript.AppendLine("document.getElementById('" + _DdLoginCredentials.DdValue.ClientID + "').disabled = true;}");
                displayScript.AppendLine("document.getElementById('" + _TxtPath.TxtValue.ClientID + "').disabled = true;");
                displayScript.AppendLine("if(document.getElementById('" + _DdLoginCredentialsSource.DdValue.ClientID + "') != null ) {");
                displayScript.AppendLine("document.getElementById('" + _DdLoginCredentialsSource.DdValue.ClientID + "').disabled = true;}");

            }

            displayScript.AppendLine("switch(SelValue)");
            displayScript.AppendLine("{");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.FTP).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value  = '" + (int)FTP_Ports.FTP + "';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPath.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.NetWare).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtNetwareServerName.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtIPAddressOrDNSName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("        document.getElementById('" + _TxtSystemVolume.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtNDSTree.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtNDSContext.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("         break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.SMB).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value = '" + (int)SMB_Ports.SMB + "';");
            displayScript.AppendLine("        document.getElementById('" + _TxtShareName.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPath.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.HTTP).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value  = '" + (int)HTTP_Ports.HTTP + "';");
            displayScript.AppendLine("        document.getElementById('" + _TxtScriptPath.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _ProxyServerSettingsReminder.ClientID + "').style.display = 'inline';");

            // The credentials source is shown for HTTP and HTTPS only on the ScanWorkFlow type.
            // This matches the source property that only the ScanTemplatePool prefix binds.
            if (_FileShareType == FileShareType.ScanWorkFlow)
            {
                displayScript.AppendLine("        document.getElementById('" + _DdLoginCredentialsSource.ClientID + "').style.display = 'inline';");
            }
            else
            {
                displayScript.AppendLine("        document.getElementById('" + _DdLoginCredentialsSource.ClientID + "').style.display = 'none';");
            }
            displayScript.AppendLine("        break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.HTTPS).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value  = '" + (int)HTTP_Ports.HTTPS + "';");
            displayScript.AppendLine("        document.getElementById('" + _TxtScriptPath.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _DdSSLCert.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _ProxyServerSettingsReminder.ClientID + "').style.display = 'inline';");

            if (_FileShareType == FileShareType.ScanWorkFlow)
            {
                displayScript.AppendLine("        document.getElementById('" + _DdLoginCredentialsSource.ClientID + "').style.display = 'inline';");
            }
            else
            {
                displayScript.AppendLine("        document.getElementById('" + _DdLoginCredentialsSource.ClientID + "').style.display = 'none';");
            }

            displayScript.AppendLine("        break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.SMTP).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtDomainName.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtLoginName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("        document.getElementById('" + _TxtIPAddressOrDNSName.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("        document.getElementById('" + _TxtCodeword.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("        document.getElementById('" + _DdLoginCredentials.ClientID + "').style.display = 'none';");
            displayScript.AppendLine("        break;");
            displayScript.AppendLine("    case \"" + ((int)FileShareProtocols.SFTP).ToString() + "\":");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value  = '" + (int)SFTP_Ports.SFTP + "';");
            displayScript.AppendLine("        document.getElementById('" + _TxtPath.ClientID + "').style.display = 'inline';");
            displayScript.AppendLine("        break;");


            displayScript.AppendLine("}");
            // The generated script inlines the stored protocol and port as they are when the page
            // renders. Switching back to the stored protocol restores the stored port over the
            // default the case above just wrote, unless the stored port is -1. For example, with
            // stored FTP on port 2121, picking SMB and then FTP again shows 2121 rather than the
            // FTP default.
            if (_FileShare != null)
            {
                displayScript.AppendLine("if((SelValue == \"" + _FileShare.ProtocolValue.ToString() + "\") && (" + _FileShare.PortValue + " != -1) )");
                displayScript.AppendLine("{");
                displayScript.AppendLine("        document.getElementById('" + _TxtPort.ControlID + "').value  = '" + (_FileShare.PortValue).ToString() + "';");
                displayScript.AppendLine("}");
            }
            // This keeps the NONE credential entry in step with SetupFileShareProtocols. It is
            // added for HTTP and HTTPS and removed for every other protocol.
            displayScript.AppendLine("if( ((SelValue == '" + ((int)FileShareProtocols.HTTP).ToString() + "')||(SelValue=='" + ((int)FileShareProtocols.HTTPS).ToString() + "')) )");
            displayScript.AppendLine("{");
            displayScript.AppendLine("        var ddSelect = document.getElementById('" + _DdLoginCredentials.DdValue.ClientID + "');");
            displayScript.AppendLine("        Common_AddEntryToSelectCheckExisting(ddSelect,'" + getString("SDE_NONE") + "', '" + ((int)FileShareLoginCredentials.NONE).ToString() + "', '-1');");
            displayScript.AppendLine("}");
            displayScript.AppendLine("else");
            displayScript.AppendLine("{");
            displayScript.AppendLine("        var ddSelect = document.getElementById('" + _DdLoginCredentials.DdValue.ClientID + "');");
            displayScript.AppendLine("        Common_DeleteExistingEntryFromSelect(ddSelect,'" + getString("SDE_NONE") + "');");
            displayScript.AppendLine("}");
            displayScript.AppendLine("}");
            displayScript.AppendLine("</script>");
            

            return displayScript.ToString();
        }

        /// <summary>
        /// Builds two client functions that cascade an unticked enable checkbox. Unticking the
        /// protocol clears and disables the server-side fields. Unticking the credentials clears
        /// and disables the login, password, share, path and script fields. Ticking a checkbox
        /// changes nothing else.
        /// </summary>
        private string GetEnableDisableScript()
        {

            StringBuilder displayScript = new StringBuilder();

            // toggle protocol dependent controls
            displayScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            displayScript.AppendLine("function EnableDisableProtocolCtrls" + this.ClientID + "(ctrl)");
            displayScript.AppendLine("{");

            displayScript.AppendLine(" if(!ctrl.checked) {");
            displayScript.AppendLine(" document.getElementById('" + _TxtNetwareServerName.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtIPAddressOrDNSName.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtDomainName.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtPort.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _DdSSLCert.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtSystemVolume.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtNDSTree.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtNDSContext.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _DdLoginCredentialsSource.CheckEnabledClientID + "').checked = false;");

            displayScript.AppendLine(" document.getElementById('" + _TxtNetwareServerName.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtIPAddressOrDNSName.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtDomainName.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtPort.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            // The SSL and credentials source inputs may not be rendered, so their lookups are
            // guarded against null.
            displayScript.AppendLine("if(document.getElementById('" + _DdSSLCert.TxtValue.ClientID + "') != null ) {");
            displayScript.AppendLine(" document.getElementById('" + _DdSSLCert.TxtValue.ClientID + "').disabled = !ctrl.checked; }");
            displayScript.AppendLine(" document.getElementById('" + _TxtSystemVolume.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtNDSTree.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtNDSContext.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine("if(document.getElementById('" + _DdLoginCredentialsSource.TxtValue.ClientID + "') != null ) {");
            displayScript.AppendLine(" document.getElementById('" + _DdLoginCredentialsSource.TxtValue.ClientID + "').disabled = !ctrl.checked; }");
            displayScript.AppendLine(" }");
            displayScript.AppendLine(" }");

            // toggle DD credentials
            displayScript.AppendLine("function EnableDisableLoginCredentialsCtrls" + this.ClientID + "(ctrl)");
            displayScript.AppendLine("{");
            displayScript.AppendLine(" if(!ctrl.checked) {");
            displayScript.AppendLine(" document.getElementById('" + _TxtLoginName.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtCodeword.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtShareName.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtPath.CheckEnabledClientID + "').checked = false;");
            displayScript.AppendLine(" document.getElementById('" + _TxtScriptPath.CheckEnabledClientID + "').checked = false;");

            displayScript.AppendLine(" document.getElementById('" + _TxtLoginName.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtCodeword.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtShareName.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtPath.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" document.getElementById('" + _TxtScriptPath.TxtValue.ClientID + "').disabled = !ctrl.checked;");
            displayScript.AppendLine(" }");
            displayScript.AppendLine(" }");

            displayScript.AppendLine("</script>");

            return displayScript.ToString();
        }

        /// <summary>
        /// The apply result is taken from the service area this type writes to. The shortcut,
        /// workflow and CIFS types share the ScanToFile result, and the template types share the
        /// ScanTemplate result. Any other type uses only the base check.
        /// </summary>
        public override bool HasErrors()
        {
            switch (_FileShareType)
            {
                case FileShareType.ScanToShortcut:
                case FileShareType.ScanWorkFlow:
                case FileShareType.ScanToCIFS:
                    SetResults(SmartConfigSet.SmartScanService.ScanToFile.ConfigSetApplyResult);
                    break;
                case FileShareType.ScanOffDeviceWorkflow:
                case FileShareType.ScanTemplate:
                    SetResults(SmartConfigSet.SmartScanService.ScanTemplate.ConfigSetApplyResult);
                    break;
                case FileShareType.ScanToFaxServer:
                    SetResults(SmartConfigSet.SmartScanService.ScanToFax.ConfigSetApplyResult);
                    break;
            }
            return base.HasErrors();
        }
        #endregion

    }
}
