#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using System.Web.UI.WebControls.Expressions;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

#endregion using

namespace Obrefen.CWW
{
    /// <summary>
    /// User control for viewing and editing the embedded McAfee security
    /// settings of a device or a configuration set.
    /// </summary>

    public class Devices_ConfigSets_Security_McAfeeEmbeddedDevice_McAfeeEmbeddedDeviceEditl
        : CWWConfigSetBaseCtrl
    {
        #region Control Logic

        #region Controls

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox mcafeeBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body111;
        protected global::System.Web.UI.HtmlControls.HtmlTable SecurityTable;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow mWarningRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledImage mIconWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblFeature;
        protected global::System.Web.UI.WebControls.CheckBox mSecurityLevelCB;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _SecurityLevel;
        protected global::System.Web.UI.WebControls.DropDownList mSecurityLevel;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _AuditLog;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _NoteLabel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LbAuditLogNote;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.CheckBox mServerCB;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell mThisServerDNSCell;
        protected global::System.Web.UI.WebControls.RadioButton mThisServerDNS;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel mThisServerLableDNS;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell mThisServerIPCell;
        protected global::System.Web.UI.WebControls.RadioButton mThisServerIP;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel mThisServerLableIP;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow mOtherServerRow;
        protected global::System.Web.UI.WebControls.RadioButton mOtherServer;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel mOtherServerLabel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell mNoServerCell;
        protected global::System.Web.UI.WebControls.RadioButton mNoServer;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot noteBoundBox;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMain;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _EnableAuditLog;
        protected global::System.Web.UI.HtmlControls.HtmlTable _tableSFTPServer;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblAutoLogTransferSFTP;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _ddlAddresType;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _ServerIPDNSPort;
        protected global::System.Web.UI.HtmlControls.HtmlTable _tableServerIPDNSPort;
        protected global::Obrefen.CWW.Controls.CWWTextBox _txtServerIPDNS;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblServerIPDNS;
        protected global::Obrefen.CWW.Controls.CWWTextBox _txtPortNumber;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblPortNumber;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _txtPath;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _txtLoginName;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _txtCodeword;
        protected global::System.Web.UI.HtmlControls.HtmlTable _tableAuditLogTransferEnabled;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _AuditLogTransferScheduleEnabled;
        protected global::System.Web.UI.HtmlControls.HtmlTable _tableAuditLogScheduleTime;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _SchediledTime;
        protected global::System.Web.UI.HtmlControls.HtmlTable _tableScheduleTime;
        protected global::System.Web.UI.WebControls.DropDownList _DdHour;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblHour;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblWeeklyColon;
        protected global::System.Web.UI.WebControls.DropDownList _DdMinute;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblMinute;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot2;

        #endregion Controls

        #region Fields

        CustomValidator _Validator = new CustomValidator();
        private Guid mSecurityID;
        private string printersIP = ""; //This is for discovery or if state data is not available
        private const string Fmt_URL = "https://{0}/xdmservices/admin/BreachNotify.svc";
        private const string Fmt_noSSL_URL = "http://{0}/xdmservices/admin/BreachNotify.svc";

        #endregion Fields

        #region Session Properties

        /// <summary>
        /// External Use Only
        /// If true lets the control know to scrape the controls.
        /// </summary>
        public bool ControlRendered
        {
            get { return GetFromSession<bool>("ControlRendered", false); }
            set { SaveToSession("ControlRendered", value); }
        }

        public bool DeviceReachable
        {
            get { return GetFromSession<bool>("DeviceReachable", false); }
            set { SaveToSession("DeviceReachable", value); }
        }

        /// <summary>
        /// Gets or sets the state of the Server check box
        /// </summary>
        public bool ServerChecked
        {
            get { return GetFromSession<bool>("ServerChecked", false); }
            set { SaveToSession("ServerChecked", value); }
        }

        /// <summary>
        /// Gets or sets the state of the Security Level check box
        /// </summary>
        public bool SecurityLevelChecked
        {
            get { return GetFromSession<bool>("SecurityLevelChecked", false); }
            set { SaveToSession("SecurityLevelChecked", value); }
        }

        /// <summary>
        /// Gets or sets the 'EmbedSecuritySettings.ServiceConfig" status
        /// </summary>
        public int SecurityServiceConfig
        {
            get { return GetFromSession<int>("SecurityServiceConfig", false); }
            set { SaveToSession("SecurityServiceConfig", value); }
        }

        /// <summary>
        /// Gets or sets the original 'EmbedSecuritySettings.ServiceConfig" status
        /// </summary>
        public int oldLevel
        {
            get { return GetFromSession<int>("oldLevel", false); }
            set { SaveToSession("oldLevel", value); }
        }

        /// <summary>
        /// Gets or sets the "Registered Server" string value
        /// </summary>
        public string Server
        {
            get { return GetFromSession<string>("Server", false) ?? string.Empty; }
            set
            {
                // Invalid values are silently dropped, and the previous session value is kept.
                // Assigning "" clears Server.
                if (string.IsNullOrEmpty(value) ||
                    SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.URL))
                {
                    SaveToSession("Server", value ?? string.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the "old Registered Server" string value
        /// </summary>
        public string oldServer
        {
            get { return GetFromSession<string>("oldServer", false) ?? string.Empty; }
            set
            {
                // Unlike Server, an empty or invalid old value leaves whatever
                // was stored before, so a later oldServer != Server comparison sees the earlier
                // value.
                if (!string.IsNullOrEmpty(value) &&
                    SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.URL))
                {
                    SaveToSession("oldServer", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the EmbedSecuritySettings.AuditLog status
        /// </summary>
        public bool LocalAlertsEnabled
        {
            get { return GetFromSession<bool>("LocalAlertsEnabled", false); }
            set { SaveToSession("LocalAlertsEnabled", value); }
        }

        /// <summary>
        /// Gets or sets the EmbedSecuritySettings.EPOServerStatus status
        /// </summary>
        public int EpoEnabled
        {
            get
            {
                // A stored 0, or a session without the key, is read as NotExroledWithEpo.
                int ret = GetFromSession<int>("EpoEnabled", false);
                if (ret == 0)
                {
                    ret = (int)EPOServerStatus.NotExroledWithEpo;
                }
                return ret;
            }
            set { SaveToSession("EpoEnabled", value); }
        }

        #endregion Session Properties

        #region Render Stages

        /// <summary>
        /// Raises the Init event to initialize the page.
        /// </summary>
        /// <param name="e">Event details.</param>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
            this.Controls.Add(_Validator);
            if (ModeType == ModeType.DeviceProperties)
            {
                mcafeeBox.Visible = false;
                _lblHour.Visible = true;
                _lblMinute.Visible = true;
                _DdHour.Visible = false;
                _DdMinute.Visible = false;
            }
            if (ModeType == ModeType.DeviceProperties || ModeType == ModeType.DeviceEdit)
            {
                _lblServerIPDNS.Visible = true;
                _txtServerIPDNS.Visible = false;
                _lblPortNumber.Visible = false;
                _txtPortNumber.Visible = false;
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _ServerIPDNSPort.HideCheckBox = true;
            }

            // Session state is reset only on the first request. On postbacks the values scraped in
            // OnLoad and kept in session must survive.
            if (!IsPostBack)
            {
                initializeVariables();
            }

            _ServerIPDNSPort.AddCtrlToCustomControl(_tableServerIPDNSPort);
            _ServerIPDNSPort.AddCtrlToCustomControl(_tableServerIPDNSPort);

            _SchediledTime.AddCtrlToCustomControl(_tableScheduleTime);
            _EnableAuditLog.DependChildCtrls.Add(lblAutoLogTransferSFTP);
            _EnableAuditLog.DependChildCtrls.Add(_ddlAddresType);
            _EnableAuditLog.DependChildCtrls.Add(_ServerIPDNSPort);
            _EnableAuditLog.DependChildCtrls.Add(_txtPath);
            _EnableAuditLog.DependChildCtrls.Add(_txtLoginName);
            _EnableAuditLog.DependChildCtrls.Add(_txtCodeword);

            _ddlAddresType.AddItem(new ListItem("SDE_IPV4_ADDRESS", "1"), true);
            _ddlAddresType.AddItem(new ListItem("SDE_HOST_NAME", "2"), true);

            _DdHour.Items.AddRange(GetHours());
            _DdMinute.Items.AddRange(GetMinutes());
            List<Control> DependChildCtrlsShow = new List<Control> { lblAutoLogTransferSFTP, _ddlAddresType, _ServerIPDNSPort, _txtPath, _txtLoginName, _txtCodeword };

            // When the port control's value is "0", the dependent audit-log transfer controls are
            // hidden. When it is "1", they are shown.
            _ServerIPDNSPort.SetDependChildCtrlsShowHide("0", new List<Control>(), DependChildCtrlsShow);
            _ServerIPDNSPort.SetDependChildCtrlsShowHide("1", DependChildCtrlsShow, new List<Control>());
            try
            {
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    //Check for Copy & SaveAs, set the SecurityID appropriately
                    if (SmartConfigSet.IsCopyConfigSet &&
                        SmartConfigSet.SmartSecurity.SecurityIDCopy != Guid.Empty)
                    {
                        //This should be the source ConfigSet SecurityID
                        this.mSecurityID = SmartConfigSet.SmartSecurity.SecurityIDCopy;

                        //Reset
                        SmartConfigSet.SmartSecurity.SecurityIDCopy = Guid.Empty;
                    }
                    else if (SmartConfigSet.IsSaveAsConfigSet &&
                             SmartConfigSet.IsSaveAsPrinterIP != "")
                    {
                        // In Save As the values come from the live printer, so both check boxes
                        // start checked to carry the device values into the new set.
                        printersIP = SmartConfigSet.IsSaveAsPrinterIP;
                        SmartConfigSet.IsSaveAsConfigSet = false; //Reset
                        ServerChecked = true;
                        SecurityLevelChecked = true;
                    }
                    else
                    {
                        //Get the McAfee ConfigSet Security ID
                        mSecurityID = SmartConfigSet.SmartSecurity.McAfeeID;
                    }
                }
                else
                {
                    // Outside config set editing, the device address comes from discovery data.
                    // printersIP stays "" when that data is missing.
                    if (SmartConfigSet.SmartProtocol.DiscoveryInfo != null)
                        printersIP =
                            SmartConfigSet.SmartProtocol.DiscoveryInfo.IPAddress;
                }
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ViewStateException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            // This must run after the try block above, because it depends on mSecurityID and
            // printersIP being set there. An empty printersIP means values are read from the
            // database; otherwise they are read from the device.
            if (!IsPostBack)
            {
                initializeProperties();
            }
        }

        /// <summary>
        /// Raises the Load event after viewstate data has been loaded.
        /// </summary>
        /// <param name="e">Event details.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            // PreRender sets ControlRendered. The next postback then reads the posted checkbox,
            // radio and drop-down values into session before base.OnLoad runs. The flag is cleared
            // so each rendering is read back only once.
            if (ControlRendered)
            {
                scrapeControls();
                ControlRendered = false;
            }
            base.OnLoad(e);
        }

        public void ApplySetting()
        {
            if (ModeType == ModeType.ConfigSetEdit)
            {
                //Always enable the applying of the control settings to the ConfigSet,
                //so that the defaults can be read even if the control is not enabled
                bool isNewConfigSet = false;
                Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext mDataContext =
                        new Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext();
                Obrefen.DeviceManagement.Data.SQL.NewCSSecurityMcAfee mDataValues =
                        (from c in mDataContext.NewCSSecurityMcAfees
                         where c.SecurityIDFK == this.mSecurityID
                         select c).FirstOrDefault();

                if (mDataValues == null)
                {
                    isNewConfigSet = true;
                    mDataValues =
                                    new Obrefen.DeviceManagement.Data.SQL.NewCSSecurityMcAfee();
                    // When mSecurityID was not set (for example, on the Save As path), the new row
                    // is keyed by the set's McAfeeID.
                    mDataValues.SecurityIDFK = this.mSecurityID == Guid.Empty ?
                                    SmartConfigSet.SmartSecurity.McAfeeID : this.mSecurityID;
                }
                // When unchecked, only the Enabled flag is cleared. The previously stored
                // SecurityLevelValue is left in the row.
                if (this.SecurityLevelChecked == true)
                {
                    mDataValues.SecurityLevelEnabled = true;
                    mDataValues.SecurityLevelValue = this.SecurityServiceConfig;
                }
                else
                {
                    mDataValues.SecurityLevelEnabled = false;
                }

                // When unchecked, RegisteredServerValue keeps its old contents and only the
                // Enabled flag is cleared.
                if (this.ServerChecked == true)
                {
                    mDataValues.RegisteredServerEnabled = true;
                    mDataValues.RegisteredServerValue = this.Server;
                }
                else
                {
                    mDataValues.RegisteredServerEnabled = false;
                }
                // A fetched row is tracked by the data context, so only a new row needs
                // InsertOnSubmit. SubmitChanges then writes either case.
                if (isNewConfigSet)
                    mDataContext.NewCSSecurityMcAfees.InsertOnSubmit(mDataValues);
                mDataContext.SubmitChanges();
            }
            else
            {
                //Don't apply anything while the device is unreachable (warning row shown)
                if (mWarningRow.Visible == true)
                    return;

                // A single timestamp is taken so that every history entry from this apply carries
                // the same TransactionDate.
                DateTime confSetProcessTime = DateTime.Now;

                //everything went alright, did anything actually get set?
                if (SecurityAlert.SetEmbeddedSecurityConfiguration(
                        printersIP, (EmbedSecurityServiceConfig)SecurityServiceConfig,
                        (EPOServerStatus)EpoEnabled, LocalAlertsEnabled, Server))
                {
                    // COMPARE OLD & NEW VALUES
                    List<ConfigSetResult> configSetResults = new List<ConfigSetResult>();
                    //Save off the old/new and add to clist
                    if (oldServer != Server)
                    {
                        ConfigSetResult configSetResult = new ConfigSetResult();
                        configSetResult.DeviceProperty = DeviceProperty.EmbSecurityRegisteredServer;
                        configSetResult.ConfigurationResult = ConfigurationResult.Success;
                        configSetResult.CommunicationResponse =
                            CommunicationResponse.SuccessWithoutDeviceResponse;
                        configSetResult.TransactionDate = confSetProcessTime;
                        // History stores only the host part of the notification URL, not the full
                        // service path.
                        string oldValue =
                            ExtractDomainNameFromURL(oldServer);
                        string newValue =
                            ExtractDomainNameFromURL(Server);
                        configSetResult.OldValue = oldValue;
                        configSetResult.NewValue = newValue;
                        configSetResults.Add(configSetResult);
                    }
                    if (oldLevel != SecurityServiceConfig)
                    {
                        ConfigSetResult configSetResult = new ConfigSetResult();
                        configSetResult.DeviceProperty = DeviceProperty.EmbSecurityServiceConfig;
                        configSetResult.ConfigurationResult = ConfigurationResult.Success;
                        configSetResult.CommunicationResponse =
                                CommunicationResponse.SuccessWithoutDeviceResponse;
                        configSetResult.TransactionDate = confSetProcessTime;
                        EmbedSecurityServiceConfig oldValue = (EmbedSecurityServiceConfig)
                            oldLevel;
                        EmbedSecurityServiceConfig newValue = (EmbedSecurityServiceConfig)
                                SecurityServiceConfig;
                        configSetResult.OldValue = oldValue;
                        configSetResult.NewValue = newValue;
                        configSetResults.Add(configSetResult);
                    }

                    //Only add history if results were successful
                    if (configSetResults.Count > 0)
                    {
                        try
                        {
                            DevicePropertyHistory
                                history = new DevicePropertyHistory(GlobalSettings.getInstance());
                            history.LogResults(PrinterID,
                                               PrinterChangeSourceType.Application,
                                               null,
                                               Common.GetRemoteWebUser(),
                                               configSetResults);
                        }
                        catch (ArgumentException e)
                        {
                            ErrorLog.getInstance().logInfo(e.Message);
                        }
                        catch (InvalidOperationException e)
                        {
                            ErrorLog.getInstance().logInfo(e.Message);
                        }
                    }
                }
                else
                {
                    ConfigSetResults results = new ConfigSetResults();
                    //handle failures/config changes which did not actually get written
                    if (oldLevel != SecurityServiceConfig)
                    {
                        results.Add(CreateResult(DeviceProperty.EmbSecurityServiceConfig,
                            CommunicationResponse.SuccessWithoutDeviceResponse,
                            ConfigurationResult.Unchanged,
                            oldLevel.ToString(),
                            oldLevel.ToString()));
                    }
                    if (oldServer != Server)
                    {
                        results.Add(CreateResult(DeviceProperty.EmbSecurityRegisteredServer,
                            CommunicationResponse.SuccessWithoutDeviceResponse,
                            ConfigurationResult.Unchanged,
                            ExtractDomainNameFromURL(oldServer),
                            ExtractDomainNameFromURL(Server)));
                    }

                    // These results are picked up by HasErrors through SetResults. An empty
                    // collection is stored when nothing differed.
                    SmartConfigSet.SmartSecurity.McAfee.ConfigSetApplyResult = results;
                }
            }
        }


        /// <summary>
        /// Extracts the domain/host name from any URL
        /// </summary>
        /// <param name="Url">The URL to extract</param>
        /// <returns>The extracted Domain or Host name</returns>
        private static string ExtractDomainNameFromURL(string Url)
        {
            if (!string.IsNullOrEmpty(Url))
            {
                if (Url.Contains("://"))
                {
                    // The split is limited to 2 parts, so only the first "://" is removed.
                    Url = Url.Split(new string[] { "://" }, 2, StringSplitOptions.None)[1];
                }
                return Url.Split(new char[] { '/' })[0];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Raises the PreRender event to provide a last chance
        /// for changing data prior to display.
        /// </summary>
        /// <param name="e">Event details.</param>
        protected override void OnPreRender(System.EventArgs e)
        {
            // This tells OnLoad on the next postback to scrape the posted values.
            ControlRendered = true;

            if (ModeType == ModeType.ConfigSetEdit)
            {
                mSecurityLevelCB.Checked = SecurityLevelChecked;
                mServerCB.Checked = ServerChecked;

                if (mSecurityLevelCB.Checked == false)
                {
                    // Disabled state is driven by the session flag, not view state, so it is
                    // restored on every render.
                    mSecurityLevel.Attributes["disabled"] = "disabled";
                }

                if (mServerCB.Checked == false)
                {
                    mThisServerDNSCell.Attributes["disabled"] = "disabled";
                    mThisServerIPCell.Attributes["disabled"] = "disabled";
                    mNoServerCell.Attributes["disabled"] = "disabled";
                    // The client-side script also disables the child inputs of each cell, because
                    // a disabled table cell alone does not disable its inputs in every browser.
                    ScriptManager.RegisterStartupScript(this.mThisServerDNSCell,
                                                        this.mThisServerDNSCell.GetType(),
                                                        "SetChildControlsDisable" + this.mThisServerDNSCell.ID,
                                                        "SetChildControlsDisable('" + this.mThisServerDNSCell.ClientID + "', true);",
                                                        true);
                    ScriptManager.RegisterStartupScript(this.mThisServerIPCell,
                                                        this.mThisServerIPCell.GetType(),
                                                        "SetChildControlsDisable" + this.mThisServerIPCell.ID,
                                                        "SetChildControlsDisable('" + this.mThisServerIPCell.ClientID + "', true);",
                                                        true);
                    ScriptManager.RegisterStartupScript(this.mThisServerDNSCell,
                                                        this.mNoServerCell.GetType(),
                                                        "SetChildControlsDisable" + this.mNoServerCell.ID,
                                                        "SetChildControlsDisable('" + this.mNoServerCell.ClientID + "', true);",
                                                        true);
                }

                addScriptToControls();
            }
            else
            {
                // Device
                mSecurityLevelCB.Visible = false;
                mServerCB.Visible = false;

                _NoteLabel.Visible = false;
                _LbAuditLogNote.Visible = false;

                //disable the controls and show the warning row when the device is unreachable
                if (DeviceReachable == false)
                {
                    // When the device cannot be read, every input is disabled and the warning row
                    // is shown. ApplySetting then returns without sending anything.
                    mSecurityLevel.Enabled = false;
                    mThisServerDNS.Enabled = false;
                    mThisServerIP.Enabled = false;
                    mOtherServer.Enabled = false;
                    mNoServer.Enabled = false;
                    mWarningRow.Visible = true;
                }
                _ServerIPDNSPort.AddControlAttrib("disabled", "false");
                _txtLoginName.AddControlAttrib("disabled", "false");
            }
            // This order is needed: labels are set first, then the selection. paintSecurityLevel
            // looks up items by value, so the list must be labelled and filled before it.
            loadSecurityLevel();
            paintServers();
            paintSecurityLevel();
            noteMain.Text = getString("SDE_CHANGES_RELATED_SECURITY");

            // Register script required to change disply/hide settings when check box(audit log repository) state changes
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
            _EnableAuditLog.AddControlAttrib("onchange", "DisplayHideControlsOnChange();");

            // Register script required to change disply/hide settings when check box(schedule time) state changes
            ScriptManager.RegisterClientScriptBlock((Control)this, typeof(string), "SetScheduleTimeDisplay" + this.ClientID, GetSetSCheduleTimeDisplayScript(), false);
            _AuditLogTransferScheduleEnabled.AddControlAttrib("onchange", "DisplayHideScheduleTimeControlsOnChange();");

            // Script to redirect to a specific setting in mcfee webpage
            ScriptManager.RegisterStartupScript((Control)this, this.GetType(), "NavigateToMcfee" + this.ClientID, NavigateToMcfee_SubTabGroup(), false);
            base.OnPreRender(e);
        }

        private void paintServers()
        {
            string regServ = this.Server != null ? this.Server : "";
            int slashIndex = regServ.IndexOf("//");
            if (slashIndex > 0)
            {
                regServ = regServ.Substring(slashIndex + 2);
            }
            slashIndex = regServ.IndexOf('/');
            if (slashIndex > 0)
            {
                regServ = regServ.Substring(0, slashIndex);
            }

            mThisServerLableDNS.Text =
                GlobalSettings.getInstance().gs_localServerDNSName +
                " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_DNS_NAME") + ")";
            mThisServerLableIP.Text =
                GlobalSettings.getInstance().gs_localServerIPAddress +
                " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_IP_ADDRESS") + ")";
            // An empty server means the device is not registered, so No Server is selected.
            if (regServ == "")
            {
                mNoServer.Checked = true;
                mOtherServerRow.Visible = false;
            }
            else if (IsLocalHostnameOrIpAddress(regServ))
            {
                if (Common.isIPAddress(regServ))
                {
                    mThisServerIP.Checked = true;
                }
                else
                {
                    mThisServerDNS.Checked = true;
                }
                mOtherServerRow.Visible = false;
            }
            else
            {
                mOtherServer.Checked = true;
                mOtherServerLabel.Text = regServ;
                // In config set editing, another server cannot be chosen. The display falls back
                // to No Server even though the label holds the host.
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    mOtherServerRow.Visible = false;
                    mNoServer.Checked = true;
                }
            }
        }

        private void paintSecurityLevel()
        {
            // A stored level that is not among the list values falls back to index 2. The list
            // must therefore hold at least three items.
            if ((mSecurityLevel.Items.FindByValue(this.SecurityServiceConfig.ToString()) != null))
            {
                mSecurityLevel.SelectedValue = this.SecurityServiceConfig.ToString();
            }
            else
            {
                //just default to the third entry
                mSecurityLevel.SelectedIndex = 2;
            }
        }

        private void loadSecurityLevel()
        {
            // Allow Only three settings
            int idx = 0;
            foreach (EmbedSecurityServiceConfig esl in Enum.GetValues(typeof(EmbedSecurityServiceConfig)))
            {
                mSecurityLevel.Items[idx].Text = getStringUncoded(esl.ToString());
                if (++idx > 2) break;
            }
        }

        private string GetSecurityLevel(int index)
        {
            EmbedSecurityServiceConfig esl = (EmbedSecurityServiceConfig)index;

            return getString(esl.ToString());
        }

        /// <summary>
        /// Retrieves the ServerCheckBox, ListBox, SelectedIndex, and CheckBox from the secondary ASCX client app
        /// </summary>
        private void scrapeControls()
        {
            //Save off the check box status for the server and security level
            SecurityLevelChecked = mSecurityLevelCB.Checked;
            ServerChecked = mServerCB.Checked;

            //Compute the "Registered Server" URL
            string regURL = "";
            string URIFormat = Request.IsSecureConnection ? Fmt_URL : Fmt_noSSL_URL;

            if (mThisServerDNS.Checked)
            {
                regURL = string.Format(URIFormat, GlobalSettings.getInstance().gs_localServerDNSName);
            }
            else if (mThisServerIP.Checked)
            {
                regURL = string.Format(URIFormat, GlobalSettings.getInstance().gs_localServerIPAddress);
            }
            else if (mNoServer.Checked)
            {
                regURL = "";
            }
            else
            {
                regURL = Server;
            }
            // regURL is "" when No Server is chosen. When no radio button matched, the previously
            // stored Server stays in place.
            Server = regURL;

            int SecurityLevel;
            // The level is only updated when the posted value passes validation. Otherwise the
            // previous session value stays.
            if (SecurityCommon.ValidateRequestData(out SecurityLevel, mSecurityLevel.SelectedValue))
                SecurityServiceConfig = SecurityLevel;
        }

        private void initializeProperties()
        {
            if (this.printersIP == "")
            {
                Obrefen.DeviceManagement.Data.SQL.NewCSSecurityMcAfee mDataValues =
                    (from c in new Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext(
                        ).NewCSSecurityMcAfees
                     where c.SecurityIDFK == this.mSecurityID
                     select c).FirstOrDefault();

                if (mDataValues != null)
                {
                    // Null database columns default to unchecked, level 2 and no server.
                    SecurityLevelChecked = mDataValues.SecurityLevelEnabled ?? false;
                    ServerChecked = mDataValues.RegisteredServerEnabled ?? false;
                    SecurityServiceConfig = mDataValues.SecurityLevelValue ?? 2;
                    Server = mDataValues.RegisteredServerValue ?? string.Empty;
                }
            }
            else
            {
                //ran into an example where the McAfee server was turned off/unreachable
                //we had SyncComms=Off, we could still read it off there
                bool AuditLogEnabled = false;
                EPOServerStatus EPOServerStatus = EPOServerStatus.NotExroledWithEpo;
                string Server = "";
                EmbedSecurityServiceConfig SecurityServiceConfig = EmbedSecurityServiceConfig.Basic;
                // DeviceReachable is whatever the device read returned. The defaults above are
                // kept when the read fails.
                DeviceReachable = SecurityAlert.GetEmbeddedSecurityConfiguration(printersIP,
                        ref SecurityServiceConfig, ref EPOServerStatus, ref AuditLogEnabled,
                        ref Server);

                // The values read from the device are kept as old* so ApplySetting can log only
                // real changes.
                this.oldServer = Server;
                this.oldLevel = (int)SecurityServiceConfig;
                this.SecurityServiceConfig = (int)SecurityServiceConfig;
                this.EpoEnabled = (int)EPOServerStatus;
                this.LocalAlertsEnabled = AuditLogEnabled;
                this.Server = Server;
            }
        }

        private void initializeVariables()
        {
            this.ControlRendered = false;
            this.DeviceReachable = false;
            this.ServerChecked = false;
            this.SecurityLevelChecked = false;
            // Level 0 is only the reset value. initializeProperties sets the real level afterwards
            // when a device is read.
            this.SecurityServiceConfig = 0;
            this.Server = "";
            this.LocalAlertsEnabled = false;
            this.EpoEnabled = (int)EPOServerStatus.NotExroledWithEpo;
        }

        private void addScriptToControls()
        {
            // Client-side only: checking the box enables the drop-down without a postback. The
            // server later honours the box through scrapeControls.
            string jsSecurityLevelCB =
                "var mSecurityLevel = document.getElementById('" + mSecurityLevel.ClientID + "');" +
                " if (this.checked) {" +
                "mSecurityLevel.disabled = false; " +
                "} else {" +
                "mSecurityLevel.disabled = true;" +
                "}";

            mSecurityLevelCB.Attributes["onclick"] = jsSecurityLevelCB;

            StringBuilder js = new StringBuilder();

            // Also handle with Table Diabled or Enabled
            js.Append("if (this.checked) {");
            js.Append(" SetChildControlsDisable('" + mThisServerDNSCell.ClientID + "', false);");
            js.Append(" SetChildControlsDisable('" + mThisServerIPCell.ClientID + "', false);");
            js.Append(" SetChildControlsDisable('" + mNoServerCell.ClientID + "', false);");
            js.Append("}else {");
            js.Append(" SetChildControlsDisable('" + mThisServerDNSCell.ClientID + "', true);");
            js.Append(" SetChildControlsDisable('" + mThisServerIPCell.ClientID + "', true);");
            js.Append(" SetChildControlsDisable('" + mNoServerCell.ClientID + "', true);");
            js.Append("}");

            js.Append(" var mThisServerDNSCell = document.getElementById('" + mThisServerDNSCell.ClientID + "');  ");
            js.Append(" var mThisServerIPCell = document.getElementById('" + mThisServerIPCell.ClientID + "');  ");
            js.Append(" var mNoServerCell = document.getElementById('" + mNoServerCell.ClientID + "');  ");
            js.Append(
                "if (this.checked) {mNoServerCell.disabled = false;" +
                "mThisServerIPCell.disabled = false;" +
                "mThisServerDNSCell.disabled = false;}" +
                "else {mThisServerIPCell.disabled = true;" +
                "mNoServerCell.disabled = true;" +
                "mThisServerDNSCell.disabled = true;}");

            mServerCB.Attributes["onclick"] = js.ToString();
        }

        public void registerClientScriptBlock()
        {
            // define the scripts keys for later retrieval
            string ScriptKeySecurityLeveCBOnClick = "SecurityLeveCBClick";

            // get a reference to the current
            Type cstype = this.GetType();
            ClientScriptManager cs = Page.ClientScript;

            // define the scripts
            if (!cs.IsClientScriptBlockRegistered(cstype, ScriptKeySecurityLeveCBOnClick))
            {
                StringBuilder sbSecurityLeveCBOnClick = new StringBuilder();
                sbSecurityLeveCBOnClick.Append("<script type=\"text/javascript\"> function SecurityLeveCBClick(this.checked) {");
                sbSecurityLeveCBOnClick.Append("var mSecurityLevel = document.getElementById('" + mSecurityLevel.ClientID + "');");
                sbSecurityLeveCBOnClick.Append("if (checked) { mSecurityLevel.disabled = false;}");
                sbSecurityLeveCBOnClick.Append("else {mSecurityLevel.disabled = true;}} </");
                sbSecurityLeveCBOnClick.Append("script>");

                cs.RegisterClientScriptBlock(cstype, ScriptKeySecurityLeveCBOnClick, sbSecurityLeveCBOnClick.ToString());
            }
        }

        /// <summary>
        /// Checks to see if the value is a local hostname or IP address
        /// </summary>
        /// <param name="hostOrIp">The hostname or IP address to resolve</param>
        /// <returns>if <paramref name="hostOrIp"/> is referencing the localhost</returns>
        private static bool IsLocalHostnameOrIpAddress(string hostOrIp)
        {
            try
            {
                // Both the given host and this computer's name are resolved. A match on any
                // loopback or local address counts as local. Any resolve failure is logged and
                // treated as not local.
                IPAddress[] addressList = Dns.GetHostEntry(hostOrIp).AddressList;
                IPAddress[] localAddresses = Dns.GetHostEntry(
                    Environment.GetEnvironmentVariable("COMPUTERNAME")).AddressList;
                foreach (IPAddress address in addressList)
                {
                    // check for loopback addresses
                    if (IPAddress.IsLoopback(address))
                    {
                        return true;
                    }
                    // check for actual addresses
                    foreach (IPAddress localAddress in localAddresses)
                    {
                        if (address.Equals(localAddress))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (ArgumentNullException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (SocketException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }
        #endregion Render Stages

        #region Interface implementation
        /// <summary>
        /// Used to set the control values for this ASCX client control display,
        /// based on the ConfigSet values
        /// </summary>
        public override void SetValues()
        {
            // Set Value for Audit Log
            _AuditLog.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.AuditLogOnEnabled;
            _AuditLog.BoolValue = SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue;
            // Cannot allow the editing of the 'Audit Log' control in device edit
            // unless the user has selected 'Native and Embedded' mode in the
            // appropriate control.
            if (ModeType == ModeType.DeviceEdit)
            {
                // Audit log editing in device edit is allowed only when level value "2" is
                // selected.
                if (mSecurityLevel.SelectedValue != "2")
                {
                    _AuditLog.IsReadOnly = true;
                }
                else
                {
                    _AuditLog.IsReadOnly = false;
                }
            }
            // Set values for Audit log transfer
            _EnableAuditLog.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled;
            _EnableAuditLog.BoolValue = SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue;
            // The SFTP block is shown only when remote transfer is on. The client script toggles
            // it afterwards without a postback.
            if (_EnableAuditLog.BoolValue)
            {
                _tableSFTPServer.Style.Add(HtmlTextWriterStyle.Display, "inline");
            }
            else
            {
                _tableSFTPServer.Style.Add(HtmlTextWriterStyle.Display, "none");
            }

            if (ModeType == ModeType.DeviceEdit || ModeType == ModeType.ConfigSetEdit)
            {
                if (_EnableAuditLog.IsEnabled)
                {
                    _lblServerIPDNS.Visible = false;
                    _lblPortNumber.Visible = false;
                    _txtServerIPDNS.Visible = true;
                    _txtPortNumber.Visible = true;
                }
            }
            _ServerIPDNSPort.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled;
            if (SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled && SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
            {
                if (SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortEnabled || SmartConfigSet.SmartSecurity.McAfee.HostNameandPortEnabled)
                {
                    string ipAddress = SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortValue;
                    string hostName = SmartConfigSet.SmartSecurity.McAfee.HostNameandPortValue;
                    // A non-empty host name wins over the IP address. Only one of the two is
                    // expected to be filled, because GetValues empties the other.
                    string iPAddressandPort = (hostName == string.Empty ? ipAddress : hostName);
                    int commaIndex = iPAddressandPort.LastIndexOf('.');
                    string bareAddress = iPAddressandPort.Substring(0, commaIndex);
                    string port = iPAddressandPort.Substring(commaIndex + 1);
                    if (string.IsNullOrEmpty(hostName))
                    {
                        _ddlAddresType.IsEnabled = true;
                        _ddlAddresType.Value = "1";
                        _ServerIPDNSPort.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortEnabled;
                        // The address is only placed into the controls when a '.' separator was
                        // found after position 0.
                        if (commaIndex > 0)
                        {
                            if (ModeType == ModeType.DeviceProperties)
                            {
                                _lblServerIPDNS.Text = bareAddress;
                                _lblServerIPDNS.Visible = true;
                                _txtServerIPDNS.Visible = false;
                            }
                            else
                            {
                                _txtServerIPDNS.Text = bareAddress;
                                _lblServerIPDNS.Visible = false;
                                _lblPortNumber.Visible = false;
                                _txtServerIPDNS.Visible = true;
                                _txtPortNumber.Visible = true;
                            }
                            // Ports of one digit are not placed into the port control.
                            if (port.Length > 1)
                            {
                                if (ModeType == ModeType.DeviceProperties)
                                {
                                    _lblPortNumber.Text = port;
                                    _lblPortNumber.Visible = true;
                                    _txtPortNumber.Visible = false;
                                }
                                else
                                {
                                    _txtPortNumber.Text = port;
                                    _lblServerIPDNS.Visible = false;
                                    _lblPortNumber.Visible = false;
                                    _txtPortNumber.Visible = true;
                                }
                            }
                        }

                    }
                    else if (string.IsNullOrEmpty(ipAddress) || ipAddress.Substring(0, 7) == "0.0.0.0")
                    {
                        if (!string.IsNullOrEmpty(hostName))
                        {
                            _ddlAddresType.IsEnabled = true;
                            _ddlAddresType.Value = "2";
                            _txtServerIPDNS.Text = bareAddress;
                            _txtPortNumber.Text = port;
                            _ServerIPDNSPort.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.HostNameandPortEnabled;
                        }
                    }
                }
            }
            _txtPath.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.PathEnabled;
            _txtPath.Value = SmartConfigSet.SmartSecurity.McAfee.PathValue;
            _txtLoginName.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.LoginNameEnabled;
            _txtLoginName.Value = SmartConfigSet.SmartSecurity.McAfee.LoginNameValue;
            _txtCodeword.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.CodewordEnabled;
            // The codeword is shown only in config set editing; device views always start with it
            // empty.
            _txtCodeword.Value = "";
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _txtCodeword.Value = SmartConfigSet.SmartSecurity.McAfee.CodewordValue;
            }
            // Read setting for schedule message transfer
            _AuditLogTransferScheduleEnabled.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleEnabled;
            _AuditLogTransferScheduleEnabled.BoolValue = SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleEnabledValue;
            _SchediledTime.IsEnabled = SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeEnabled;
            // The time is filled only when scheduling is both enabled and turned on. Otherwise the
            // drop-downs keep their first entries, "00".
            if (_SchediledTime.IsEnabled && _AuditLogTransferScheduleEnabled.BoolValue)
            {
                _tableAuditLogScheduleTime.Style.Add(HtmlTextWriterStyle.Display, "inline");
                if (!string.IsNullOrEmpty(Convert.ToString(SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeValue)))
                {
                    // This reads back the value built in GetValues by position. Characters 1–2 are
                    // the hour and 3–4 are the minute, so 10905 gives "09" and "05". These must
                    // match the "00"-formatted items of _DdHour and _DdMinute for SelectedValue to
                    // find them.
                    string hour = Convert.ToString(SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeValue).Substring(1, 2);
                    string min = Convert.ToString(SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeValue).Substring(3, 2);
                    if (ModeType == ModeType.DeviceProperties)
                    {
                        _lblHour.Text = hour;
                        _lblMinute.Text = min;
                    }
                    else
                    {
                        _DdHour.SelectedValue = hour;
                        _DdMinute.SelectedValue = min;
                    }
                }
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // Greying out : Schedule Message transfer Time if Schedule Message Transfer is disabled
                if (!_AuditLogTransferScheduleEnabled.IsEnabled || !_AuditLogTransferScheduleEnabled.BoolValue)
                {
                    // In config set editing, the time control is greyed out whenever scheduled
                    // transfer is off.
                    _SchediledTime.IsEnabled = false;
                }
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // Set Summary Collection values for the below Parameters
                if (SecurityLevelChecked)
                {
                    AddToSummaryCollection(null, true, GetSecurityLevel(this.SecurityServiceConfig),
                        null, "Security_McAfee_SecurityLevel");
                }
                else
                {
                    RemoveFromSummaryCollection("Security_McAfee_SecurityLevel");
                }
                AddToSummaryCollection(_AuditLog, true, "", null, "");
                // Set Summary Collection values for the below Parameters
                AddToSummaryCollection(_EnableAuditLog, true, "", null, "");
                if (_ServerIPDNSPort.IsEnabled && _ServerIPDNSPort.CheckBoxChecked == true && SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
                {
                    AddToSummaryCollection(null, true, (_txtServerIPDNS.Text + ": " + _txtPortNumber.Text), null, "Security_McAfee_AuditLog_HostNameandPort");
                }
                if (SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
                {
                    AddToSummaryCollection(_txtPath, true, "", null, "");
                    AddToSummaryCollection(_txtLoginName, true, "", null, "");
                    AddToSummaryCollection(_txtCodeword, true, "", null, "");
                }
                // Set Summary Collection values for the below Parameters
                AddToSummaryCollection(_AuditLogTransferScheduleEnabled, true, "", null, "");
                AddToSummaryCollection(_SchediledTime, true, (_DdHour.SelectedValue + " : " + _DdMinute.SelectedValue), null, "");
                if (mServerCB.Visible && mServerCB.Checked)
                {
                    if (mThisServerDNS.Enabled && mThisServerDNS.Checked)
                    {
                        AddToSummaryCollection(null, true, GlobalSettings.getInstance().gs_localServerDNSName +
                            " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_DNS_NAME") + ")",
                            null, "Security_McAfee_Server");
                    }
                    else if (mThisServerIP.Enabled && mThisServerIP.Checked)
                    {
                        AddToSummaryCollection(null, true, GlobalSettings.getInstance().gs_localServerIPAddress +
                            " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_IP_ADDRESS") + ")",
                            null, "Security_McAfee_Server");
                    }
                    else if (mNoServer.Enabled && mNoServer.Checked)
                    {
                        AddToSummaryCollection(null, true, getString("SDE_NOT_REGISTERED"),
                       null, "Security_McAfee_Server");
                    }

                } // end server checked
            }
            base.SetValues();
        }

        /// <summary>
        /// Used to retrieve the values set within this control,
        /// and to store them for final validation in the Smart ConfigSets.
        /// </summary>
        public override void GetValues()
        {
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // Updates Summary Collection values for the below Parameters
                if (mSecurityLevelCB.Visible && mSecurityLevelCB.Checked && mSecurityLevel.Visible)
                {
                    AddToSummaryCollection(null, false, GetSecurityLevel(mSecurityLevel.SelectedIndex),
                        null, "Security_McAfee_SecurityLevel");
                }
                else
                {
                    RemoveFromSummaryCollection("Security_McAfee_SecurityLevel");
                }
                AddToSummaryCollection(_AuditLog, false, "", null, "");
                AddToSummaryCollection(_txtCodeword, false, "", null, "");
                // Updates Summary Collection values for the below Parameters
                AddToSummaryCollection(_EnableAuditLog, false, "", null, "");
                if (_ServerIPDNSPort.IsEnabled && _ServerIPDNSPort.CheckBoxChecked == true && SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
                {
                    AddToSummaryCollection(null, false, (_txtServerIPDNS.Text + ": " + _txtPortNumber.Text), null, "Security_McAfee_AuditLog_HostNameandPort");
                }
                AddToSummaryCollection(_txtPath, false, "", null, "");
                AddToSummaryCollection(_txtLoginName, false, "", null, "");
                AddToSummaryCollection(_txtCodeword, false, "", null, "");
                // Updates Summary Collection values for the below Parameters
                AddToSummaryCollection(_AuditLogTransferScheduleEnabled, false, "", null, "");
                AddToSummaryCollection(_SchediledTime, false, (_DdHour.SelectedValue + " : " + _DdMinute.SelectedValue), null, "");
                if (mServerCB.Visible && mServerCB.Checked)
                {
                    if (mThisServerDNS.Enabled && mThisServerDNS.Checked)
                    {
                        AddToSummaryCollection(null, false, GlobalSettings.getInstance().gs_localServerDNSName +
                            " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_DNS_NAME") + ")",
                            null, "Security_McAfee_Server");
                    }
                    else if (mThisServerIP.Enabled && mThisServerIP.Checked)
                    {
                        AddToSummaryCollection(null, false, GlobalSettings.getInstance().gs_localServerIPAddress +
                            " (" + getString("SDE_THIS_SERVER") + ": " + getString("SDE_IP_ADDRESS") + ")",
                            null, "Security_McAfee_Server");
                    }
                    else if (mNoServer.Enabled && mNoServer.Checked)
                    {
                        AddToSummaryCollection(null, false, getString("SDE_NOT_REGISTERED"),
                        null, "Security_McAfee_Server");
                    }
                }//end mServerCB.Visible 

                // Update the following based on “Security Level”
                // If “Security Level” is one of the first two settings
                // - “Enable Audit Log Access” = Enabled
                // - “Enable Audit Log Access” = Checked and greyed

                if (mSecurityLevelCB.Checked)
                {
                    // Level values "0" and "1" force audit log access on and checked, whatever the
                    // audit log control shows.
                    if (mSecurityLevel.SelectedValue == "0"
                       || mSecurityLevel.SelectedValue == "1")
                    {
                        SmartConfigSet.SmartSecurity.McAfee.AuditLogOnEnabled = true;
                        SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue = true; //Checked
                    }
                    else
                    {
                        SmartConfigSet.SmartSecurity.McAfee.AuditLogOnEnabled = _AuditLog.IsEnabled;
                        SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue = _AuditLog.BoolValue;
                    }
                }
                else
                {
                    SmartConfigSet.SmartSecurity.McAfee.AuditLogOnEnabled = _AuditLog.IsEnabled;
                    SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue = _AuditLog.BoolValue;
                }
            }//end ConfigSetEdit

            // Update the following after.
            // Cannot allow the editing of the 'Audit Log' control in device edit
            // unless the user has selected 'Native and Embedded' mode in the
            // appropriate control.
            if (ModeType == ModeType.DeviceEdit)
            {
                // In device edit, audit log values are taken from the control only at level "2".
                // Otherwise the set keeps its previous values.
                if (mSecurityLevel.SelectedValue == "2")
                {
                    SmartConfigSet.SmartSecurity.McAfee.AuditLogOnEnabled = _AuditLog.IsEnabled;
                    SmartConfigSet.SmartSecurity.McAfee.AuditLogOnValue = _AuditLog.BoolValue;
                }
            }

            // The codeword is copied even when remote transfer is off, so an empty field clears
            // the stored value.
            SmartConfigSet.SmartSecurity.McAfee.CodewordValue = _txtCodeword.Value;
            // Update the values of Audit log transfer
            SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled = _EnableAuditLog.IsEnabled;
            SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue = _EnableAuditLog.BoolValue;
            if (SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled && SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
            {
                // Value "1" means an IPv4 address and anything else means a host name. The unused
                // pair is cleared so SetValues can tell which one was entered.
                if (_ddlAddresType.Value == "1")
                {
                    SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortEnabled = _ServerIPDNSPort.IsEnabled;
                    // The port is appended after a '.' rather than a ':'. SetValues relies on the
                    // last '.' to split it off again, so the separator must stay the same in both
                    // places.
                    SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortValue = _txtServerIPDNS.Text + "." + _txtPortNumber.Text;
                    SmartConfigSet.SmartSecurity.McAfee.HostNameandPortEnabled = false;
                    SmartConfigSet.SmartSecurity.McAfee.HostNameandPortValue = "";
                }
                else
                {
                    SmartConfigSet.SmartSecurity.McAfee.HostNameandPortEnabled = _ServerIPDNSPort.IsEnabled;
                    // This uses the same "address.port" layout as the IPv4 branch. Both are parsed
                    // by the same LastIndexOf('.') code in SetValues.
                    SmartConfigSet.SmartSecurity.McAfee.HostNameandPortValue = _txtServerIPDNS.Text + "." + _txtPortNumber.Text;
                    SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortEnabled = false;
                    SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortValue = "";
                }
                SmartConfigSet.SmartSecurity.McAfee.PathEnabled = _txtPath.IsEnabled;
                SmartConfigSet.SmartSecurity.McAfee.PathValue = _txtPath.Value;
                SmartConfigSet.SmartSecurity.McAfee.LoginNameEnabled = _txtLoginName.IsEnabled;
                SmartConfigSet.SmartSecurity.McAfee.LoginNameValue = _txtLoginName.Value;
                SmartConfigSet.SmartSecurity.McAfee.CodewordEnabled = _txtCodeword.IsEnabled;
                SmartConfigSet.SmartSecurity.McAfee.CodewordValue = _txtCodeword.Value;
            }
            else if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabled && !SmartConfigSet.SmartSecurity.McAfee.AuditLogRemoteTransferEnabledValue)
            {
                SmartConfigSet.SmartSecurity.McAfee.HostNameandPortEnabled = false;
                SmartConfigSet.SmartSecurity.McAfee.HostNameandPortValue = "";
                SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortEnabled = false;
                SmartConfigSet.SmartSecurity.McAfee.IPAddressandPortValue = "";
                SmartConfigSet.SmartSecurity.McAfee.LoginNameEnabled = false;
                SmartConfigSet.SmartSecurity.McAfee.LoginNameValue = "";
                SmartConfigSet.SmartSecurity.McAfee.PathEnabled = false;
                SmartConfigSet.SmartSecurity.McAfee.CodewordEnabled = false;
                _ServerIPDNSPort.IsEnabled = false;
            }
            SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleEnabled = _AuditLogTransferScheduleEnabled.IsEnabled;
            SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleEnabledValue = _AuditLogTransferScheduleEnabled.BoolValue;
            SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeEnabled = _SchediledTime.IsEnabled;
            // The schedule time is stored as one integer built from "1" + hour + minute. For 09:05
            // that is "10905", giving 10905. The leading "1" keeps the hour's leading zero, so
            // reading the value back in SetValues can always take fixed positions.
            SmartConfigSet.SmartSecurity.McAfee.AuditLogTransferScheduleTimeValue =Convert.ToInt32("1"+ _DdHour.SelectedValue + _DdMinute.SelectedValue);
            base.GetValues();
        }

        // Validation of IPAddressandPortValue and HostNameandPortValue 
        private void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            ConfigSetItemCtrl configSetItemCtrl;
            // Checks run only while the server/port control is enabled. Each failure marks that
            // control invalid with its own message, and later checks still run.
            if (_ServerIPDNSPort.IsEnabled == true)
            {
                if (string.IsNullOrEmpty(_txtPortNumber.Text))
                {
                    configSetItemCtrl = this._ServerIPDNSPort;
                    configSetItemCtrl.ShowError = true;
                    configSetItemCtrl._CustomValidator.Text = getString("SDE_INVALID_IP_ADDRESS5");
                    configSetItemCtrl._CustomValidator.IsValid = false;
                }
                if (_ddlAddresType.Value == "1")
                {
                    if (_ServerIPDNSPort.IsEnabled == true && (!Common.IsValidIPAddress(_txtServerIPDNS.Text) || string.IsNullOrEmpty(_txtServerIPDNS.Text)))
                    {
                        configSetItemCtrl = this._ServerIPDNSPort;
                        configSetItemCtrl.ShowError = true;
                        configSetItemCtrl._CustomValidator.Text = getString("SDE_INVALID_IP_ADDRESS5");
                        configSetItemCtrl._CustomValidator.IsValid = false;
                    }
                }
                else if (_ddlAddresType.Value == "2")
                {
                    // Host names are checked with the discovery DNS name rules rather than IP
                    // parsing.
                    if (_ServerIPDNSPort.IsEnabled == true && !SolvaNex.DnsNameMask.ValidDnsName(_txtServerIPDNS.Text))
                    {
                        configSetItemCtrl = this._ServerIPDNSPort;
                        configSetItemCtrl.ShowError = true;
                        configSetItemCtrl._CustomValidator.Text = getString("SDE_INVALID_IP_ADDRESS5");
                        configSetItemCtrl._CustomValidator.IsValid = false;
                    }
                }
                // A login name is required whenever the repository server is enabled.
                if (string.IsNullOrEmpty(_txtLoginName.Value))
                {
                    configSetItemCtrl = this._txtLoginName;
                    configSetItemCtrl.ShowError = true;
                    configSetItemCtrl._CustomValidator.Text = getString("SDE_LOGIN_NAME_CANNOT");
                    configSetItemCtrl._CustomValidator.IsValid = false;
                }
            }
        }

        private string GetSetDisplayScript()
        {
            // Script to change the display/hide to the schedule time settings of the webpage when the state of the check box(schedule time) changes
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function DisplayHideScheduleTimeControlsOnChange()");
            sb.AppendLine("{");
            sb.AppendLine("var selCtrl = document.getElementById('" + _AuditLogTransferScheduleEnabled.ControlID + "');");
            // The enable control renders as a select, so value 1 means enabled.
            sb.AppendLine("var SelValue = selCtrl.options[selCtrl.selectedIndex].value;");
            sb.AppendLine("if(SelValue == 1)");
            sb.AppendLine("{\n");
            sb.AppendLine(" $get('" + _tableAuditLogScheduleTime.ClientID + "').style.display = 'inline'");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{\n");
            sb.AppendLine(" $get('" + _tableAuditLogScheduleTime.ClientID + "').style.display = 'none'");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        private string GetSetSCheduleTimeDisplayScript()
        {
            // Script to change the display/hide to the audit log transfer settings of the webpage when the state of the check box(enable audit log repository) changes
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function DisplayHideControlsOnChange()");
            sb.AppendLine("{");
            sb.AppendLine("var selCtrl = document.getElementById('" + _EnableAuditLog.ControlID + "');");
            sb.AppendLine("var SelValue = selCtrl.options[selCtrl.selectedIndex].value;");
            sb.AppendLine("if(SelValue == 1)");
            sb.AppendLine("{\n");
            sb.AppendLine(" $get('" + _tableSFTPServer.ClientID + "').style.display = 'inline'");
            // Re-enabling the inputs matters because the server renders them disabled when
            // transfer is off.
            sb.AppendLine("document.getElementById('"+ _txtServerIPDNS.ClientID +"').removeAttribute('disabled');");
            sb.AppendLine("document.getElementById('" + _txtLoginName.ClientID + "').removeAttribute('disabled');");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').removeAttribute('disabled');");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{\n");
            sb.AppendLine(" $get('" + _tableSFTPServer.ClientID + "').style.display = 'none'");
            sb.AppendLine("document.getElementById('" + _txtServerIPDNS.ClientID + "').setAttribute('disabled', '');");
            sb.AppendLine("document.getElementById('" + _txtLoginName.ClientID + "').setAttribute('disabled', '');");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').setAttribute('disabled', '');");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("function EnableRepositoryServer(Ischecked)");
            sb.AppendLine("{");
            sb.AppendLine("if(Ischecked)");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _txtServerIPDNS.ClientID + "').removeAttribute('disabled');");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').removeAttribute('disabled');");
            sb.AppendLine("document.getElementById('" + _txtServerIPDNS.ClientID + "').className = 'txtBgColor';");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').className = 'txtBgColor' ;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{\n");
            sb.AppendLine("document.getElementById('" + _txtServerIPDNS.ClientID + "').setAttribute('disabled', '');");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').setAttribute('disabled', '');");
            sb.AppendLine("document.getElementById('" + _txtServerIPDNS.ClientID + "').className = 'StyledLabelDisabled';");
            sb.AppendLine("document.getElementById('" + _txtPortNumber.ClientID + "').className = 'StyledLabelDisabled' ;");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        private ListItem[] GetHours()
        {
            ArrayList hours = new ArrayList();
            // Item text and value are both "00"–"23". GetValues and SetValues rely on that
            // two-digit form.
            for (int i = 0; i < 24; i++)
                hours.Add(new ListItem(i.ToString("00")));
            return (ListItem[])hours.ToArray(typeof(ListItem));
        }
        private ListItem[] GetMinutes()
        {
            ArrayList mins = new ArrayList();
            // Item text and value are both "00"–"59", the same two-digit form used in the encoded
            // schedule time.
            for (int i = 0; i < 60; i++)
                mins.Add(new ListItem(i.ToString("00")));
            return (ListItem[])mins.ToArray(typeof(ListItem));
        }

        /// <summary>
        /// Check and display Errors.
        /// </summary>
        /// <returns>True if controls has error(s)</returns>
        public override bool HasErrors()
        {
            // The results come from the last ApplySetting on a device. ApplySetting sets them only
            // when writing to the device failed.
            ConfigSetResults results = SmartConfigSet.SmartSecurity.McAfee.ConfigSetApplyResult;
            SetResults(results);

            return base.HasErrors();
        }

        private string NavigateToMcfee_SubTabGroup()
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            strScript.AppendLine(" function NavigateToMcfee() {");
            strScript.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            strScript.AppendLine(" switch (SelectedSubTabGroup)");
            strScript.AppendLine("{ ");
            strScript.AppendLine(" case '1':");
            // The two-second delay gives the page time to render before jumping to the McAfee box.
            // SelectedSubTabGroup '1' and '2' pick the box.
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + mcafeeBox.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            strScript.AppendLine(" case '2':");
            strScript.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox1.ClientID + "'; }, 2000); ");
            strScript.AppendLine(" return; ");
            strScript.AppendLine(" default:");
            strScript.AppendLine("return; ");
            strScript.AppendLine("}");
            strScript.AppendLine("}");
            strScript.AppendLine("</script>");
            return strScript.ToString();
        }

        private static ConfigSetResult CreateResult(DeviceProperty prop,
            CommunicationResponse commResp, ConfigurationResult confResult, string oldValue, string newValue)
        {
            // TransactionDate is not set here, unlike the success entries.
            return new ConfigSetResult(prop)
            {
                CommunicationResponse = commResp,
                OldValue = oldValue,
                NewValue = newValue,
                ConfigurationResult = confResult
            };
        }

        #endregion Interface implementation

        #endregion Control Logic
    }
}
