/*
 * Edits the security disable-services settings held in
 * SmartConfigSet.SmartSecurity.DisableServices, for either a config set or a single device, plus
 * the protocol and scan values that a DeviceEdit lock switches off. OnInit fills the option lists
 * and registers the client script. SetValues copies stored values into the item controls and the
 * summary, and OnPreRender applies the mode-specific visibility, read-only states and forced
 * ticks. GetValues writes the controls back and then calls CheckForErrors and base.GetValues.
 * ModeType, read from OnInit onward, steers every step, and the lockdown check time moves between
 * the dropdowns and storage as a 1hhmm integer.
 */
#region Imports

using System.Web;
using System;
using System.Data;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using System.Text;


#endregion Imports

namespace Obrefen.CWW
{
    /// <summary>
    /// Page section for the disable-services, panel lock, remote console, lockdown check and
    /// install wizard settings. It runs in ConfigSetEdit, DeviceEdit and DeviceProperties modes,
    /// and the mode decides which boxes are shown and how values are saved.
    /// </summary>
    public class Devices_ConfigSets_Security_DisableServiceCtrl : CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// Used only to build the two client-side LimitCharsInMultilineTextBox calls for the
        /// lockdown action text in OnPreRender; the same number goes into both the key-up and the
        /// change handler.
        /// </summary>
        private int _FieldMaxLength = 255;

        #region Controls

        /// <summary>
        /// The five BoundBox sections (lockConsoleBox, disableServiceBox, remoteConsoleBox,
        /// lockdownSecurityBox and InstallWizardDisplayBox) are the anchors that
        /// NavigateToDisableService_SubTabGroup jumps to, using their ClientIDs as URL hash
        /// targets.
        /// </summary>
        protected BoundBox lockConsoleBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        /// <summary>
        /// Front-panel lock item. IsEnabled carries the lock-enabled flag and BoolValue carries the
        /// lock value. In DeviceEdit, SetValues takes IsEnabled from the front-panel setting
        /// instead of the stored flag.
        /// </summary>
        protected ConfigSetItemCtrl _DdConsoleLocked;
        protected BoundBox disableServiceBox;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        /// <summary>
        /// Filled in OnPreRender with the localized conflict text. LoadDisableService reads it into
        /// conflictErrStr, and when this element is not on the page the whole client setup is
        /// skipped.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField _HidConflictErrStr;
        protected System.Web.UI.WebControls.Table DisablePropsTable;
        protected StyledLabel StyledLabel1;
        /// <summary>
        /// For each service box from here on, IsEnabled is the tick state and maps to the matching
        /// ...Locked flag, so a ticked box means the service is to be disabled. The separate
        /// Disabled property only makes the box read-only.
        /// </summary>
        protected ConfigSetItemCtrl _ChkGoogleCloudAccess;
        protected ConfigSetItemCtrl _ChkAppleTalk;
        protected ConfigSetItemCtrl _ChkHttp;
        protected ConfigSetItemCtrl _ChkLpr;
        protected ConfigSetItemCtrl _ChkMsn;
        protected ConfigSetItemCtrl _ChkNetWare;
        protected ConfigSetItemCtrl _ChkNFC;
        protected ConfigSetItemCtrl _ChkPort9100;
        protected ConfigSetItemCtrl _ChkIPP;
        protected ConfigSetItemCtrl _ChkSLP;
        protected ConfigSetItemCtrl _ChkUPnP;
        protected ConfigSetItemCtrl _ChkIPv6;
        protected ConfigSetItemCtrl _ChkPop3;
        protected ConfigSetItemCtrl _ChkSMTP;
        protected ConfigSetItemCtrl _ChkMopriaDiscovery;
        protected ConfigSetItemCtrl _ChkWSDWebservices;
        protected ConfigSetItemCtrl _ChkNTP;
        protected ConfigSetItemCtrl _ChkProxyserver;
        protected ConfigSetItemCtrl _ChkAirprint;
        protected StyledLabel _LblSettingsLink;
        protected StyledLabel StyledLabel2;
        /// <summary>
        /// _ChkScanToFile, _ChkScanToFax, _ChkScanToEmail and _ChkIFaxSend are saved from their
        /// tick state in every mode, outside the mode branches of GetValues. _ChkIFaxReceive is
        /// saved the same way, except for the POP3 rule.
        /// </summary>
        protected ConfigSetItemCtrl _ChkScanToFile;
        protected ConfigSetItemCtrl _ChkScanToFax;
        protected ConfigSetItemCtrl _ChkScanToEmail;
        protected ConfigSetItemCtrl _ChkIFaxSend;
        protected ConfigSetItemCtrl _ChkIFaxReceive;
        protected ConfigSetItemCtrl _ChkScanToMailbox;
        protected ConfigSetItemCtrl _ChkScanToHome;
        protected StyledLabel _LblScanServicesNote;
        protected StyledLabel StyledLabel4;
        /// <summary>
        /// Each of these items carries both an IsEnabled flag and a BoolValue, and each is saved to
        /// its own ...Enabled and ...Value property. The job-limits and authentication/accounting
        /// values are stored inverted.
        /// </summary>
        protected ConfigSetItemCtrl _ChkEmailAlerts;
        protected ConfigSetItemCtrl _ChkFirmwareUpgrade;
        protected ConfigSetItemCtrl _ChkJobLimitsEnable;
        protected ConfigSetItemCtrl _ChkAuthenticationAccountingConfigEnable;
        protected ConfigSetItemCtrl _ChkCloneFile;
        protected ConfigSetItemCtrl _chkBackupFileRestore;
        /// <summary>
        /// Filled in OnInit with the option values "1" and "2". SetValues assigns the stored number
        /// as a string, and GetValues parses the selection back with int.Parse.
        /// </summary>
        protected ConfigSetItemCtrl _chkCardReaderFirmWareUpdate;
        protected BoundBox remoteConsoleBox;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table remoteConsole;
        protected ConfigSetItemCtrl _remoteConsolePanel;
        protected BoundBox lockdownSecurityBox;
        protected BoundBox_Head BoundBox_Head4;
        protected StyledImage _ImgLockDownTooltip;
        protected BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table lockdownSecurity;
        protected System.Web.UI.WebControls.TableRow RowEnabled;
        protected ConfigSetItemCtrl _DdlockDownSecurityEnabled;
        /// <summary>
        /// Hosts _CheckDailyAtTable, which holds the hour and minute dropdowns, in editable modes,
        /// or a read-only time label in DeviceProperties. Its IsEnabled is the check-daily-at flag
        /// saved in GetValues.
        /// </summary>
        protected ConfigSetItemCtrl _lockDownSecurityCheckDailyAt;
        protected System.Web.UI.WebControls.Table _CheckDailyAtTable;
        protected System.Web.UI.WebControls.Panel _PnlCheckDailyAt;
        /// <summary>
        /// These dropdowns get their 00–23 and 00–59 entries in OnInit only when ModeType is not
        /// DeviceProperties. For that reason every read of SelectedValue or SelectedItem in
        /// SetValues and GetValues sits behind that same mode check.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList _DdHours;
        protected StyledLabel StyledLabel3;
        protected System.Web.UI.WebControls.DropDownList _DdMinutes;
        protected System.Web.UI.WebControls.TableRow RowPrintedConfirmReport;
        protected ConfigSetItemCtrl _DdlockDownSecurityPrintedConfirm;
        protected System.Web.UI.WebControls.TableRow RowEmailConfirmReport;
        protected ConfigSetItemCtrl _DdlockDownSecurityEmailConfirm;
        protected System.Web.UI.WebControls.TableRow RowActionText;
        /// <summary>
        /// Multiline text limited on the client to _FieldMaxLength characters. Required is set in
        /// OnPreRender and reset from IsEnabled in GetValues, and HasErrors takes its error flag
        /// from this control's ShowError.
        /// </summary>
        protected ConfigSetItemCtrl _txtlockDownSecurityActionText;
        protected BoundBox InstallWizardDisplayBox;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table1;
        /// <summary>
        /// In ConfigSetEdit its tick maps to InstallWizardDispalyLocked. In DeviceProperties it
        /// shows a label built by SetLabelforInstallWizard, and in DeviceEdit its whole box is
        /// hidden in OnPreRender.
        /// </summary>
        protected ConfigSetItemCtrl _InstallWizardDisplay;
        protected StyledLabel _LblInstallWizardWarning;

        #endregion Controls

        #region Event Handlers


        /// <summary>
        /// Builds the option lists and registers the client script during Init. On a postback the
        /// items therefore already exist when ASP.NET loads the posted selections into the
        /// dropdowns. ModeType must be known here, because it decides which dropdowns are filled
        /// and what script body setEnabledDisabledCtrls gets.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {

            base.OnInit(e);

            // The report dropdowns are filled before SetValues selects an entry by assigning the
            // stored number as a string ("1"–"3" for printed, "1"–"2" for email).
            FillDropDownPrintedConfirmReport();
            FillDropDownEmailConfirmReport();

            // The three-argument RegisterClientScriptBlock does not add script tags, so
            // ClientJSControls and ConfirmInstallWizardDisplay return strings that already wrap
            // themselves in script tags. ClientScriptManager keeps one block per type and key
            // pair.
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(string), "disableService", ClientJSControls());
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(string), "confirmInstallWizardDisplay", ConfirmInstallWizardDisplay());

            // The option values 0–3 are what RemoteConsolePanelValue stores; GetValues parses them
            // with int.Parse.
            _remoteConsolePanel.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DISABLED", "0"), true);
            _remoteConsolePanel.AddItem(new System.Web.UI.WebControls.ListItem("SDE_FOR_ADMIN_ONLY", "1"), true);
            _remoteConsolePanel.AddItem(new System.Web.UI.WebControls.ListItem("SDE_FOR_ADMIN_DIAGNOSTICS", "2"), true);
            _remoteConsolePanel.AddItem(new System.Web.UI.WebControls.ListItem("SDE_FOR_ALL_USERS", "3"), true);

            // The card reader options are "1" and "2". SetValues selects one by assigning
            // CardReaderFirmWareUpdateValue.ToString(), so a stored value is shown only when it
            // matches one of these strings.
            _chkCardReaderFirmWareUpdate.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "1"), true);
            _chkCardReaderFirmWareUpdate.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "2"), true);
            // The time dropdowns are filled only in editable modes; DeviceProperties shows the
            // time as a label.
            if (ModeType != ModeType.DeviceProperties)
            {
                // The dropdown table is placed inside the item control. The client function
                // SetCheckDailyAt looks up the dropdowns by the item's ClientID plus "__DdHours"
                // and "__DdMinutes".
                _lockDownSecurityCheckDailyAt.AddCtrlToCustomControl(_CheckDailyAtTable);
                // Example: i = 7 adds text "07" with value "7", and i = 15 adds "15" for both. The
                // first entry, index 0, is "00" with value "0", which the client reset and the
                // "-1" handling in GetValues both rely on.
                for (int i = 0; i < 24; i++)
                {
                    // The text is zero-padded ("07") while the value is not ("7"); SetValues and
                    // convertTimeToInteger depend on this difference.
                    _DdHours.Items.Add(new System.Web.UI.WebControls.ListItem(SanitizerCenter.GetSafeHtmlFragment((i <= 9 ? "0" : "") + i.ToString()), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
                }
                for (int i = 0; i < 60; i++)
                {
                    _DdMinutes.Items.Add(new System.Web.UI.WebControls.ListItem(SanitizerCenter.GetSafeHtmlFragment((i <= 9 ? "0" : "") + i.ToString()), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
                }
            }

            // The tooltip image beside the lockdown heading is shown only while a config set is
            // edited, and hidden for both device modes.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                _ImgLockDownTooltip.Visible = false;
            }
            else
            {
                _ImgLockDownTooltip.Visible = true;
            }
        
        }

        /// <summary>
        /// Called from OnInit before SetValues, which selects an entry by assigning
        /// LockDownPrintedConfirmReportValue.ToString(). GetValues reads the selection back with
        /// int.Parse, so every option value here has to stay numeric.
        /// </summary>
        private void FillDropDownPrintedConfirmReport()
        {

            // The values 1–3 are stored as LockDownPrintedConfirmReportValue.
            _DdlockDownSecurityPrintedConfirm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ERRORS_ONLY", "1"), true);
            _DdlockDownSecurityPrintedConfirm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ALWAYS", "2"), true);
            _DdlockDownSecurityPrintedConfirm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NEVER", "3"), true);
        }

        /// <summary>
        /// Same contract as the printed report list: SetValues selects by the stored number as
        /// text, and GetValues stores int.Parse of the selected value.
        /// </summary>
        private void FillDropDownEmailConfirmReport() {

            // The email report has no "never" option, so only 1 and 2 can be stored.
            _DdlockDownSecurityEmailConfirm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ERRORS_ONLY", "1"), true);
            _DdlockDownSecurityEmailConfirm.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ALWAYS", "2"), true);
        
        }


        /// <summary>
        /// Applies mode-dependent visibility, read-only states and forced ticks, and fills in
        /// localized texts, before the control renders. It also hooks the client-side length
        /// limiter and the check-daily-at reset script onto their controls.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {

            // The conflict message is placed in the hidden field so that LoadDisableService can
            // read it in the browser as conflictErrStr.
            _HidConflictErrStr.Value = this.getString("SDE_CONFLICT_CONFIGURATION_SET"); 

            // The %PROTOCOL% and %SCANSERVICES% placeholders in the localized sentences are
            // replaced with the localized names of the pages where those settings can be edited.
            _LblSettingsLink.Text = this.getString("SDE_SETTINGS_CAN_BE").Replace("%PROTOCOL%", this.getString("SDE_EDIT_PROTOCOL_PROPERTIES"));

            _LblScanServicesNote.Text = this.getString("SDE_SETTINGS_CAN_BE1").Replace("%SCANSERVICES%", this.getString("SDE_SCAN_SERVICES"));

			// The install wizard box is hidden only in DeviceEdit. In DeviceProperties it stays
			// visible and is turned into a read-only label further down.
			if (ModeType == ModeType.DeviceEdit)
				InstallWizardDisplayBox.Visible = false;
			else
				InstallWizardDisplayBox.Visible = true;

			// The key includes ClientID so that several instances of this control on one page each
			// register their own script.
			System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToDisableService" + this.ClientID, NavigateToDisableService_SubTabGroup(), false);
			
           base.OnPreRender(e);

            // In the read-only DeviceProperties view, the install wizard item gets its caption
            // from getString and its warning label is hidden, and SetLabelforInstallWizard
            // supplies the displayed status.
            if (ModeType == ModeType.DeviceProperties)
            {

                _InstallWizardDisplay.LabelText = this.getString("SDE_DISPLAY_INSTALL_WIZARD");
                _LblInstallWizardWarning.Visible = false;
                SetLabelforInstallWizard();
            }

            // With this box hidden in DeviceProperties, only the console lock, remote console,
            // lockdown and install wizard sections are left for this mode to show.
            if (ModeType != ModeType.DeviceProperties)
                disableServiceBox.Visible = true;
            else
                disableServiceBox.Visible = false;

            // In a config set a disabled POP3 forces iFax receive to ticked and read-only on the
            // server side, as the client script does in the browser.
            if (ModeType == ModeType.ConfigSetEdit && _ChkPop3.IsEnabled)
            {
                _ChkIFaxReceive.CheckBoxChecked = true;
                _ChkIFaxReceive.DisableCheckBox = true;
            }

            // Both key-up and change call the client limiter so that typed and pasted text is cut
            // to _FieldMaxLength (255) characters.
            _txtlockDownSecurityActionText.AddControlAttrib("OnKeyUp", "LimitCharsInMultilineTextBox('" + _txtlockDownSecurityActionText.ControlID + "', " + _FieldMaxLength + ");");
            _txtlockDownSecurityActionText.AddControlAttrib("OnChange", "LimitCharsInMultilineTextBox('" + _txtlockDownSecurityActionText.ControlID + "', " + _FieldMaxLength + ");");

            // The action text is set as required on each pre-render, whatever the mode. GetValues
            // later narrows Required to the control's IsEnabled state.
            _txtlockDownSecurityActionText.Required = true;
            // On a single device lockdown security is always shown as on and cannot be changed.
            if (ModeType == ModeType.DeviceEdit)
            {
                _DdlockDownSecurityEnabled.IsReadOnly = true;

                _DdlockDownSecurityEnabled.CheckBoxChecked = true;

            }
            // DeviceProperties is read-only: the stored time is shown as "hh:mm" text instead of
            // dropdowns.
            if (ModeType == ModeType.DeviceProperties)
            {
                // The dropdown panel is hidden and a label with the stored time takes its place in
                // the item control. A stored 10705 is split into "07" and "05" and shown as 07:05,
                // and a stored -1 becomes "00" and "00".
                _PnlCheckDailyAt.Visible = false;

                StyledLabel myLabel = new StyledLabel();
                myLabel.Type = LabelType.bodyReg;
                int timeValue = SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtValue;
                string Hour = "";
                string Minute = "";
                convertFromSeconds(timeValue, ref Hour, ref Minute);
                myLabel.Text = Common.GetString(Hour) + ":" + Common.GetString(Minute);
                _lockDownSecurityCheckDailyAt.AddCtrlToCustomControl(myLabel);

            }
            else
            {
                // Unticking "check daily at" resets both dropdowns to their first entry (00) in
                // the browser.
                _lockDownSecurityCheckDailyAt.ChkEnabledClientScript = "SetCheckDailyAt" + this.ClientID + "(this);";
            }
        }

        #endregion Event Handlers

        /// <summary>
        /// Copies stored settings from SmartConfigSet.SmartSecurity.DisableServices into the
        /// controls and registers each control with the summary, after base.SetValues has run. The
        /// order inside matters: the DeviceEdit read-only rules read _ChkIPP.Disabled only after it
        /// has been set, and the iFax receive summary reads _ChkPop3.IsEnabled only after it has
        /// been loaded.
        /// </summary>
        public override void SetValues()
        {
            base.SetValues();

            // In DeviceEdit the front-panel lock state comes from the device's front-panel
            // setting, not from the stored lock flag.
            _DdConsoleLocked.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedEnabled;
            if (ModeType == ModeType.DeviceEdit)
            {
                _DdConsoleLocked.IsEnabled = SmartConfigSet.SmartDefault.FrontPanel.FrontPanelEnabled;
            }
            // Unlike the service boxes, the console lock also has a separate BoolValue, and it is
            // loaded in every mode.
            _DdConsoleLocked.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedValue;
            // Each stored ...Locked flag becomes the tick state, so a service that is already
            // locked shows as ticked.
            _ChkGoogleCloudAccess.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccesLocked;
            _ChkAppleTalk.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.AppleTalkLocked;
            _ChkHttp.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.HttpLocked;
            _ChkLpr.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LprLocked;
            _ChkMsn.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.MSNLocked;
            _ChkNetWare.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.NetWareLocked;
            _ChkPop3.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.Pop3Locked;
            _ChkPort9100.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.Port9100Locked;			
            _ChkIPP.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.IPPLocked;
            _ChkSLP.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.SlpLocked;
            _ChkSMTP.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.SmtpLocked;
            _ChkUPnP.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.UPnPLocked;
            _ChkIPv6.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.IPv6Locked;
            // These four scan services show their stored locks when the page loads.
            _ChkScanToFile.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ScanToFileLocked;
            _ChkScanToFax.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxLocked;
            _ChkScanToEmail.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailLocked;
            _ChkIFaxSend.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.IFaxSendLocked;
            _ChkIFaxReceive.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.IFaxRecLocked;
            _ChkScanToMailbox.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxLocked;
            _ChkScanToHome.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeLocked;
            _ChkEmailAlerts.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.EmailAlertsEnabled;
            _ChkEmailAlerts.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.EmailAlertsValue;
            _ChkFirmwareUpgrade.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.FirmwareUpgradeEnabled;
            _ChkFirmwareUpgrade.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.FirmwareUpgradeValue;
            _ChkJobLimitsEnable.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.JobLimitsEnabled;
            // Inverted: a stored true shows as an unticked box. GetValues inverts back.
            _ChkJobLimitsEnable.BoolValue = !SmartConfigSet.SmartSecurity.DisableServices.JobLimitsValue;
            _ChkAuthenticationAccountingConfigEnable.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.AuthAcctConfigurationEnabled;
            // This value uses the same inversion as job limits, so a stored
            // AuthAcctConfigurationValue of true shows as an unticked box.
            _ChkAuthenticationAccountingConfigEnable.BoolValue = !SmartConfigSet.SmartSecurity.DisableServices.AuthAcctConfigurationValue;
            _ChkCloneFile.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.CloneFileEnabled;
            _ChkCloneFile.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.CloneFileValue;
            _chkBackupFileRestore.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.BackupFileRestoreEnabled;
            _chkBackupFileRestore.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.BackupFileRestoreValue;
            _chkCardReaderFirmWareUpdate.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.CardReaderFirmWareUpdateEnabled;
            // The stored number is turned into the option value string; for example, 2 selects the
            // SDE_YES option added in OnInit.
            _chkCardReaderFirmWareUpdate.Value = SmartConfigSet.SmartSecurity.DisableServices.CardReaderFirmWareUpdateValue.ToString();                
            _ChkWSDWebservices.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.WSDLocked;
            _ChkNFC.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.NFCLocked;
            _ChkNTP.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.NTPLocked;
            _ChkProxyserver.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.ProxyServerLocked;
            _remoteConsolePanel.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.RemoteConsolePanelEnabled;
            // The remote console follows the same pattern; for example, a stored 3 selects the
            // SDE_FOR_ALL_USERS option.
            _remoteConsolePanel.Value = SmartConfigSet.SmartSecurity.DisableServices.RemoteConsolePanelValue.ToString();
            // In DeviceEdit, Mopria and Airprint show as disabled whenever IPP is disabled;
            // otherwise they show their own stored locks.
            if (ModeType == ModeType.DeviceEdit)
            {
                if (_ChkIPP.IsEnabled)
                {
                    _ChkMopriaDiscovery.IsEnabled = true;
                    _ChkAirprint.IsEnabled = true;
                }
                else
                {
                    _ChkMopriaDiscovery.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked;
                    _ChkAirprint.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked;
                }
            }
            else
            {
                _ChkMopriaDiscovery.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked;
                _ChkAirprint.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked;
                // Only config sets load the install wizard tick here. DeviceProperties builds its
                // label in SetLabelforInstallWizard, and DeviceEdit hides the box.
                if (ModeType == ModeType.ConfigSetEdit)
                {
                     _InstallWizardDisplay.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.InstallWizardDispalyLocked;

                }
            }
            // In DeviceEdit a box is read-only when the device lacks the service or it is already
            // locked, so an existing lock cannot be undone from this page.
            if (ModeType == ModeType.DeviceEdit)
            {
                // Example: if AppleTalkSupported is false, the box is read-only whatever the lock.
                // If the service is supported and not locked, the box stays editable and can be
                // ticked to lock it.
                _ChkAppleTalk.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.AppleTalkSupported || SmartConfigSet.SmartSecurity.DisableServices.AppleTalkLocked;
                _ChkGoogleCloudAccess.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccessSupported || SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccesLocked;
                _ChkHttp.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.HttpSupported || SmartConfigSet.SmartSecurity.DisableServices.HttpLocked;
                _ChkLpr.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.LprSupported || SmartConfigSet.SmartSecurity.DisableServices.LprLocked;
                _ChkMsn.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.MSNSupported || SmartConfigSet.SmartSecurity.DisableServices.MSNLocked;
                _ChkNetWare.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.NetWareSupported || SmartConfigSet.SmartSecurity.DisableServices.NetWareLocked;
                _ChkPop3.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.Pop3Supported || SmartConfigSet.SmartSecurity.DisableServices.Pop3Locked;
                _ChkPort9100.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.Port9100Supported || SmartConfigSet.SmartSecurity.DisableServices.Port9100Locked;
                _ChkIPP.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.IPPSupported || SmartConfigSet.SmartSecurity.DisableServices.IPPLocked;
                _ChkSLP.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.SlpSupported || SmartConfigSet.SmartSecurity.DisableServices.SlpLocked;
                _ChkSMTP.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.SmtpSupported || SmartConfigSet.SmartSecurity.DisableServices.SmtpLocked;
                _ChkUPnP.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.UPnPSupported || SmartConfigSet.SmartSecurity.DisableServices.UPnPLocked;
                _ChkIPv6.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.IPv6Supported || SmartConfigSet.SmartSecurity.DisableServices.IPv6Locked;
                _ChkScanToFile.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ScanToFileSupported || SmartConfigSet.SmartSecurity.DisableServices.ScanToFileLocked;
                _ChkScanToFax.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxSupported || SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxLocked;
                _ChkScanToEmail.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailSupported || SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailLocked;
                _ChkIFaxSend.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.IFaxSendSupported || SmartConfigSet.SmartSecurity.DisableServices.IFaxSendLocked;
                _ChkIFaxReceive.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.IFaxRecSupported || SmartConfigSet.SmartSecurity.DisableServices.IFaxRecLocked;
                _ChkScanToMailbox.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxSupported || SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxLocked;
                _ChkScanToHome.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeSupported || SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeLocked;
                _ChkWSDWebservices.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.WSDSupported || SmartConfigSet.SmartSecurity.DisableServices.WSDLocked;
                _ChkNFC.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.NFCSupported || SmartConfigSet.SmartSecurity.DisableServices.NFCLocked;
                _ChkNTP.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.NTPSupported || SmartConfigSet.SmartSecurity.DisableServices.NTPLocked;
                _ChkProxyserver.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.ProxyServerSupported || SmartConfigSet.SmartSecurity.DisableServices.ProxyServerLocked;
                // Mopria and Airprint depend on IPP, so they are read-only whenever the IPP box
                // is.
                if (_ChkIPP.Disabled)
                {
                    _ChkMopriaDiscovery.Disabled = true;
                    _ChkAirprint.Disabled = true;
                }
                else
                {
                    _ChkMopriaDiscovery.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoverySupported || SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked;
                    _ChkAirprint.Disabled = !SmartConfigSet.SmartSecurity.DisableServices.AirprintSupported || SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked;
                }

            }

            // The lockdown settings load in every mode. In DeviceEdit, OnPreRender later forces
            // the enabled box to ticked and read-only, whatever value was loaded here.
            _DdlockDownSecurityEnabled.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityEnabled;
            _DdlockDownSecurityEnabled.BoolValue = SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityValue;
            _lockDownSecurityCheckDailyAt.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtEnabled;
            // A stored -1 means no usable time; convertFromSeconds turns it into "00" and "00",
            // which selects the first entry of each dropdown.
            int timeValue = SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtValue;

            // The hour and minute dropdowns exist only outside DeviceProperties; there the time is
            // shown as a plain label in OnPreRender.
            if (ModeType != ModeType.DeviceProperties)
            {
                String Hour = "";
                String Minute = "";
                convertFromSeconds(timeValue, ref Hour, ref Minute);
                // The hour and minute dropdown values are unpadded ("7", "5") while their texts
                // are padded ("07", "05"), so the leading zero is removed before selecting by
                // value. Example: 10705 selects hour "7" and minute "5".
                Hour = (Hour.Substring(0, 1) == "0" ? Hour.Substring(1) : Hour);
                // The length check keeps a single "0" as "0" instead of turning it into an empty
                // string.
                Minute = (Minute.Length > 1 && Minute.Substring(0, 1) == "0" ? Minute.Substring(1) : Minute);
                // Selecting by value works only because OnInit filled the dropdowns in this same
                // mode. A value with no matching item does not select any entry.
                _DdHours.SelectedValue = Hour;
                _DdMinutes.SelectedValue = Minute;
                // The summary shows the padded texts of the selected items, such as "07:05", and
                // not the unpadded Hour and Minute strings used for selection.
                AddToSummaryCollection(_lockDownSecurityCheckDailyAt, true, Common.GetString(_DdHours.SelectedItem.Text) + ":" + Common.GetString(_DdMinutes.SelectedItem.Text), _lockDownSecurityCheckDailyAt);
            }
            // The report selections are restored by assigning the stored number as an option value
            // string: "1"–"3" for printed and "1"–"2" for email.
            _DdlockDownSecurityPrintedConfirm.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LockDownPrintedConfirmReportEnabled;
            _DdlockDownSecurityPrintedConfirm.Value = SmartConfigSet.SmartSecurity.DisableServices.LockDownPrintedConfirmReportValue.ToString();
            _DdlockDownSecurityEmailConfirm.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LockDownEmailConfirmReportEnabled;
            _DdlockDownSecurityEmailConfirm.Value = SmartConfigSet.SmartSecurity.DisableServices.LockDownEmailConfirmReportValue.ToString();

            _txtlockDownSecurityActionText.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.LockDownActionTextEnabled;
            _txtlockDownSecurityActionText.Value = SmartConfigSet.SmartSecurity.DisableServices.LockDownActionTextValue;

            // Every control is added to the summary with true here. GetValues makes the matching
            // calls with false for the same controls.
            AddToSummaryCollection(_DdConsoleLocked, true, "");
            AddToSummaryCollection(_ChkAppleTalk, true, " ");
            AddToSummaryCollection(_ChkGoogleCloudAccess, true, " ");
            AddToSummaryCollection(_ChkHttp, true, " ");
            AddToSummaryCollection(_ChkLpr, true, " ");
            AddToSummaryCollection(_ChkMsn, true, " ");
            AddToSummaryCollection(_ChkNetWare, true, " ");
            AddToSummaryCollection(_ChkPop3, true, " ");
            AddToSummaryCollection(_ChkPort9100, true, " ");
            AddToSummaryCollection(_ChkIPP, true, " ");
            AddToSummaryCollection(_ChkSLP, true, " ");
            AddToSummaryCollection(_ChkSMTP, true, " ");
            AddToSummaryCollection(_ChkUPnP, true, " ");
            AddToSummaryCollection(_ChkIPv6, true, " ");
            AddToSummaryCollection(_ChkScanToMailbox, true, " ");
            AddToSummaryCollection(_ChkScanToHome, true, " ");
            AddToSummaryCollection(_ChkMopriaDiscovery, true, " ");
            AddToSummaryCollection(_ChkWSDWebservices, true, " ");
            AddToSummaryCollection(_ChkNFC, true, " ");
            AddToSummaryCollection(_ChkNTP, true, " ");
            AddToSummaryCollection(_ChkProxyserver, true, " ");
            AddToSummaryCollection(_ChkAirprint, true, " ");
            AddToSummaryCollection(_InstallWizardDisplay, true, "");

            AddToSummaryCollection(_ChkScanToFile, true, "");
            AddToSummaryCollection(_ChkScanToFax, true, "");
            AddToSummaryCollection(_ChkScanToEmail, true, "");
            AddToSummaryCollection(_ChkIFaxSend, true, "");
            AddToSummaryCollection(_ChkEmailAlerts, true, "");
            AddToSummaryCollection(_ChkFirmwareUpgrade, true, "");
            AddToSummaryCollection(_ChkJobLimitsEnable, true, "");
            AddToSummaryCollection(_ChkAuthenticationAccountingConfigEnable, true, "");
            AddToSummaryCollection(_ChkCloneFile, true, "");
            AddToSummaryCollection(_chkBackupFileRestore, true, "");
            AddToSummaryCollection(_chkCardReaderFirmWareUpdate, true, "");
            AddToSummaryCollection(_remoteConsolePanel, true, "");

            // Mirrors the POP3 rule: in a config set a disabled POP3 also shows iFax receive as
            // disabled in the summary.
            if (ModeType == ModeType.ConfigSetEdit && SmartConfigSet.SmartSecurity.DisableServices.Pop3Supported && _ChkPop3.IsEnabled)
            {
                _ChkIFaxReceive.IsEnabled = true;
                AddToSummaryCollection(_ChkIFaxReceive, true, " ");
            }
            else
            {
                AddToSummaryCollection(_ChkIFaxReceive, true, " ");
            }
            AddToSummaryCollection(_DdlockDownSecurityEnabled, true, "");
            AddToSummaryCollection(_DdlockDownSecurityPrintedConfirm, true, "");
            AddToSummaryCollection(_DdlockDownSecurityEmailConfirm, true, "");
            #region TextBox values add to summary

            // The action text goes into the summary only when it has visible content.
            if (!String.IsNullOrEmpty(_txtlockDownSecurityActionText.TxtValue.Text) && !String.IsNullOrWhiteSpace(_txtlockDownSecurityActionText.TxtValue.Text))
            {
                AddToSummaryCollection(_txtlockDownSecurityActionText, true, "");
            }
            #endregion
        }

        /// <summary>
        /// Split the stored time value (1hhmm) into its hour and minute parts
        /// </summary>
        /// <param name="timeValue"></param>
        /// <param name="Hour"></param>
        /// <param name="Minute"></param>
        private void convertFromSeconds(int timeValue, ref String Hour, ref String Minute)
        {
            try
            {
                // -1 is what convertTimeToInteger returns for input it cannot parse, so it maps
                // back to midnight here.
                if (timeValue != -1)
                {
                    // Reverses convertTimeToInteger: 10705 gives Hour "07" (characters 1–2) and
                    // Minute "05" (from character 3). This relies on the value always having five
                    // digits, with the leading 1.
                    Hour = timeValue.ToString().Substring(1, 2);
                    Minute = timeValue.ToString().Substring(3);                    
                }
                else  //set for default Values
                {
                    Hour = "00";
                    Minute = "00";
                }
            }
            catch (FormatException e)
            {
                // Parse errors are only logged, and the method returns normally without
                // rethrowing.
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
        }




        /// <summary>
        /// Reads the controls back into SmartConfigSet in stages: summary registration, then
        /// mode-specific service locks and protocol values, then settings saved in every mode. It
        /// ends with CheckForErrors and base.GetValues. In DeviceEdit a new lock also switches off
        /// the related SmartProtocol or SmartScanService value, so this method changes more than
        /// the DisableServices section.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdConsoleLocked, false, "");
            AddToSummaryCollection(_ChkAppleTalk, false, "");
            AddToSummaryCollection(_ChkGoogleCloudAccess, false, "");
            AddToSummaryCollection(_ChkHttp, false, "");
            AddToSummaryCollection(_ChkLpr, false, "");
            AddToSummaryCollection(_ChkMsn, false, "");
            AddToSummaryCollection(_ChkNetWare, false, "");
            AddToSummaryCollection(_ChkPop3, false, "");
            AddToSummaryCollection(_ChkPort9100, false, "");
            AddToSummaryCollection(_ChkIPP, false, "");
            AddToSummaryCollection(_ChkSLP, false, "");
            AddToSummaryCollection(_ChkSMTP, false, "");
            AddToSummaryCollection(_ChkUPnP, false, "");
            AddToSummaryCollection(_ChkIPv6, false, "");
            AddToSummaryCollection(_ChkScanToMailbox, false, "");
            AddToSummaryCollection(_ChkScanToHome, false, "");
            AddToSummaryCollection(_ChkMopriaDiscovery, false, "");
            AddToSummaryCollection(_ChkWSDWebservices, false, "");
            AddToSummaryCollection(_ChkNFC, false, "");
            AddToSummaryCollection(_ChkNTP, false, "");
            AddToSummaryCollection(_ChkProxyserver, false, "");
            AddToSummaryCollection(_ChkAirprint, false, "");
            AddToSummaryCollection(_InstallWizardDisplay, false, "");
            AddToSummaryCollection(_ChkScanToFile, false, "");
            AddToSummaryCollection(_ChkScanToFax, false, "");
            AddToSummaryCollection(_ChkScanToEmail, false, "");
            AddToSummaryCollection(_ChkIFaxSend, false, "");
            AddToSummaryCollection(_ChkEmailAlerts, false, "");
            AddToSummaryCollection(_ChkFirmwareUpgrade, false, "");
            AddToSummaryCollection(_ChkJobLimitsEnable, false, "");
            AddToSummaryCollection(_ChkAuthenticationAccountingConfigEnable, false, "");
            AddToSummaryCollection(_ChkCloneFile, false, "");
            AddToSummaryCollection(_chkBackupFileRestore, false, "");
            AddToSummaryCollection(_chkCardReaderFirmWareUpdate, false, "");
            AddToSummaryCollection(_remoteConsolePanel, false, "");
            AddToSummaryCollection(_DdlockDownSecurityEnabled, false, "");
            AddToSummaryCollection(_lockDownSecurityCheckDailyAt, false, "");
            // The dropdowns are empty in DeviceProperties, so every SelectedValue and SelectedItem
            // access here is skipped in that mode.
            if (ModeType != ModeType.DeviceProperties)
            {
                // "-1" is turned into "0" so that SelectedItem below refers to a real 00 entry
                // before the time text is built and saved.
                _DdHours.SelectedValue = _DdHours.SelectedValue == "-1" ? "0" : _DdHours.SelectedValue;   
                _DdMinutes.SelectedValue = _DdMinutes.SelectedValue == "-1" ? "0" : _DdMinutes.SelectedValue;
            }
            if (ModeType != ModeType.DeviceProperties)
            {
                // The summary text is the padded hour and minute of the current selection, for
                // example "07:05" or, after the "-1" reset above, "00:00".
                AddToSummaryCollection(_lockDownSecurityCheckDailyAt, false, Common.GetString(_DdHours.SelectedItem.Text) + ":" + Common.GetString(_DdMinutes.SelectedItem.Text), _lockDownSecurityCheckDailyAt);
            }
            AddToSummaryCollection(_DdlockDownSecurityPrintedConfirm, false, "");
            AddToSummaryCollection(_DdlockDownSecurityEmailConfirm, false, "");
            if (!String.IsNullOrEmpty(_txtlockDownSecurityActionText.TxtValue.Text) && !String.IsNullOrWhiteSpace(_txtlockDownSecurityActionText.TxtValue.Text))
            {
                AddToSummaryCollection(_txtlockDownSecurityActionText, false, "");
            }

            // Same POP3 to iFax receive rule as in SetValues; the box is forced on before its
            // value is read.
            if (ModeType == ModeType.ConfigSetEdit && SmartConfigSet.SmartSecurity.DisableServices.Pop3Supported && _ChkPop3.IsEnabled)
            {
                _ChkIFaxReceive.IsEnabled = true;
                AddToSummaryCollection(_ChkIFaxReceive, true, " ");
            }
            else
            {
                AddToSummaryCollection(_ChkIFaxReceive, false, "");
            }
            // The console lock flag and its value are saved in every mode, including
            // DeviceProperties.
            SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedEnabled = _DdConsoleLocked.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.ConsoleLockedValue = _DdConsoleLocked.BoolValue;

            // In DeviceEdit a service is changed only when the device supports it and the box is
            // ticked. The lock flag is set and the matching protocol value is set to its opposite,
            // so ticking "disable" turns the protocol off. An unticked box leaves both the stored
            // lock and the protocol untouched.
            if (ModeType == ModeType.DeviceEdit)
            {
                // Example: if AppleTalk is supported and ticked, AppleTalkLocked becomes true and
                // OtherNetwork.AppleTalkValue becomes false. If the box is unticked, neither value
                // is written, so an earlier lock stays in place.
                if (SmartConfigSet.SmartSecurity.DisableServices.AppleTalkSupported && _ChkAppleTalk.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.AppleTalkLocked = _ChkAppleTalk.IsEnabled;
                    SmartConfigSet.SmartProtocol.OtherNetwork.AppleTalkValue = !_ChkAppleTalk.IsEnabled;
                }

                if (SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccessSupported && _ChkGoogleCloudAccess.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccesLocked = _ChkGoogleCloudAccess.IsEnabled;
                    SmartConfigSet.SmartProtocol.OtherNetwork.GoogleCloudPrintValue = !_ChkGoogleCloudAccess.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.HttpSupported && _ChkHttp.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.HttpLocked = _ChkHttp.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.HttpValue = !_ChkHttp.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.LprSupported && _ChkLpr.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.LprLocked = _ChkLpr.IsEnabled;
                    SmartConfigSet.SmartProtocol.Print.LPRValue = !_ChkLpr.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.MSNSupported && _ChkMsn.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.MSNLocked = _ChkMsn.IsEnabled;
                    SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingValue = !_ChkMsn.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.NetWareSupported && _ChkNetWare.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.NetWareLocked = _ChkNetWare.IsEnabled;
                    SmartConfigSet.SmartProtocol.OtherNetwork.NetWareValue = !_ChkNetWare.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.Pop3Supported && _ChkPop3.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.Pop3Locked = _ChkPop3.IsEnabled;
                    SmartConfigSet.SmartProtocol.EmailServer.Pop3Value = !_ChkPop3.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.Port9100Supported && _ChkPort9100.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.Port9100Locked = _ChkPort9100.IsEnabled;
                    SmartConfigSet.SmartProtocol.Print.IPDirectValue = !_ChkPort9100.IsEnabled;
                }
				// check if fx apeos device we dont disable the services	
				if (IsFxApeosDevice() && (SmartConfigSet.SmartSecurity.DisableServices.IPPSupported && _ChkIPP.IsEnabled || (SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoverySupported && _ChkMopriaDiscovery.IsEnabled)))
				{
					// This branch is reached when IPP is supported and ticked or Mopria is
					// supported and ticked, because && binds tighter than ||. Only the IPP lock is
					// set, and SmartProtocol.Print.IPPValue keeps its current value.
					SmartConfigSet.SmartSecurity.DisableServices.IPPLocked = true;
				}
				else if (!IsFxApeosDevice() && SmartConfigSet.SmartSecurity.DisableServices.IPPSupported && _ChkIPP.IsEnabled)  //54870
				{
					// For devices where IsFxApeosDevice is false, IPP follows the usual pattern:
					// the service is locked and IPPValue is switched off.
					SmartConfigSet.SmartSecurity.DisableServices.IPPLocked = _ChkIPP.IsEnabled;
					SmartConfigSet.SmartProtocol.Print.IPPValue = !_ChkIPP.IsEnabled;
				}
                if (SmartConfigSet.SmartSecurity.DisableServices.SlpSupported && _ChkSLP.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.SlpLocked = _ChkSLP.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.SLPValue = !_ChkSLP.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.SmtpSupported && _ChkSMTP.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.SmtpLocked = _ChkSMTP.IsEnabled;
                    SmartConfigSet.SmartProtocol.EmailServer.SMTPValue = !_ChkSMTP.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.UPnPSupported && _ChkUPnP.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.UPnPLocked = _ChkUPnP.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.UPnPValue = !_ChkUPnP.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.IPv6Supported && _ChkIPv6.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.IPv6Locked = _ChkIPv6.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.IPv6Value = !_ChkIPv6.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxSupported && _ChkScanToMailbox.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxLocked = _ChkScanToMailbox.IsEnabled;
					// The two scan services write their off value to SmartScanService rather than
					// SmartProtocol.
					SmartConfigSet.SmartScanService.ScanToMailbox.ScanToMailboxValue = !_ChkScanToMailbox.IsEnabled;
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeSupported && _ChkScanToHome.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeLocked = _ChkScanToHome.IsEnabled;
					SmartConfigSet.SmartScanService.ScanToHome.ScanToHomeStatusValue = !_ChkScanToHome.IsEnabled;
                }
                // Unlike most services, Mopria, NFC and Airprint can be unlocked again here: their
                // lock follows the box state, including false, whenever the service is supported.
                if (IsFxApeosDevice()) //54870
				{
					// On these devices the Mopria lock mirrors the IPP lock rule above, so the two
					// locks are set together.
					if (SmartConfigSet.SmartSecurity.DisableServices.IPPSupported && _ChkIPP.IsEnabled || (SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoverySupported && _ChkMopriaDiscovery.IsEnabled))
					{
						// Example: if IPP is unsupported and Mopria is ticked,
						// MopriaDiscoveryLocked is still set. If neither box is ticked, the lock
						// is cleared even if it was set before.
						SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked = true;
					}
					else
					{
						SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked = false;
					}

				}
				else if (SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoverySupported) 
                {
                    // The Mopria lock is rewritten whenever the service is supported, so unticking
                    // clears a stored lock. No protocol value is changed for Mopria in either
                    // branch.
                    if (_ChkMopriaDiscovery.IsEnabled)
					{
						SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked = _ChkMopriaDiscovery.IsEnabled;
					}
                    else
					{
						SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked = false;
					}
                }

                // WSD, NTP and the proxy server only set their lock flag; no protocol value is
                // changed for them.
                if (SmartConfigSet.SmartSecurity.DisableServices.WSDSupported && _ChkWSDWebservices.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.WSDLocked = _ChkWSDWebservices.IsEnabled;
                }

                // NFC follows the Mopria rule: when the service is supported, the lock is always
                // rewritten from the box, true or false.
                if (SmartConfigSet.SmartSecurity.DisableServices.NFCSupported)
                {
                    if (_ChkNFC.IsEnabled)
					{
						SmartConfigSet.SmartSecurity.DisableServices.NFCLocked = _ChkNFC.IsEnabled;
					}
                    else
					{ 
						SmartConfigSet.SmartSecurity.DisableServices.NFCLocked = false;
					}
						
                }
                if (SmartConfigSet.SmartSecurity.DisableServices.NTPSupported && _ChkNTP.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.NTPLocked = _ChkNTP.IsEnabled;
                }

                if (SmartConfigSet.SmartSecurity.DisableServices.ProxyServerSupported && _ChkProxyserver.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.DisableServices.ProxyServerLocked = _ChkProxyserver.IsEnabled;
                }
                // Airprint works the same way as NFC: a supported service takes its lock from the
                // box, and an unticked box clears it.
                if (SmartConfigSet.SmartSecurity.DisableServices.AirprintSupported)
                {
                    if(_ChkAirprint.IsEnabled)
					{
						SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked = _ChkAirprint.IsEnabled;
					}				
					else
					{
						 SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked = false;						
					}
                }
            }
			else if (ModeType == ModeType.ConfigSetEdit)  {
				//54870
				SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccesLocked = _ChkGoogleCloudAccess.IsEnabled;
                // In a config set every service lock is copied straight from its tick, with no
                // supported check and no protocol value change, so unticking clears a lock. In
                // DeviceProperties neither branch runs, and these locks keep their stored values.
                SmartConfigSet.SmartSecurity.DisableServices.AppleTalkLocked = _ChkAppleTalk.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.HttpLocked = _ChkHttp.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.LprLocked = _ChkLpr.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.MSNLocked = _ChkMsn.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.NetWareLocked = _ChkNetWare.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.Pop3Locked = _ChkPop3.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.Port9100Locked = _ChkPort9100.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.IPPLocked = _ChkIPP.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.SlpLocked = _ChkSLP.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.SmtpLocked = _ChkSMTP.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.UPnPLocked = _ChkUPnP.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.IPv6Locked = _ChkIPv6.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxLocked = _ChkScanToMailbox.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeLocked = _ChkScanToHome.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.MopriaDiscoveryLocked = _ChkMopriaDiscovery.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.WSDLocked = _ChkWSDWebservices.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.NFCLocked = _ChkNFC.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.NTPLocked = _ChkNTP.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.ProxyServerLocked = _ChkProxyserver.IsEnabled;
                SmartConfigSet.SmartSecurity.DisableServices.AirprintLocked = _ChkAirprint.IsEnabled;
				SmartConfigSet.SmartSecurity.DisableServices.InstallWizardDispalyLocked = _InstallWizardDisplay.IsEnabled;
			}

            // These four scan locks are saved from their tick in every mode, including
            // DeviceProperties, where the disable-services box is hidden.
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFileLocked = _ChkScanToFile.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxLocked = _ChkScanToFax.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailLocked = _ChkScanToEmail.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.IFaxSendLocked = _ChkIFaxSend.IsEnabled;
            // In a config set, disabling POP3 always disables iFax receive as well, which matches
            // the client script that ticks and greys out the iFax receive box.
            if (ModeType == ModeType.ConfigSetEdit && _ChkPop3.IsEnabled)
              {
                  SmartConfigSet.SmartSecurity.DisableServices.IFaxRecLocked = true;
              }
              else
              {
                  SmartConfigSet.SmartSecurity.DisableServices.IFaxRecLocked = _ChkIFaxReceive.IsEnabled;
              }
            // Each of these items saves both its enabled flag and its value, in every mode.
            SmartConfigSet.SmartSecurity.DisableServices.EmailAlertsEnabled= _ChkEmailAlerts.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.EmailAlertsValue = _ChkEmailAlerts.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.FirmwareUpgradeEnabled= _ChkFirmwareUpgrade.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.FirmwareUpgradeValue= _ChkFirmwareUpgrade.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.JobLimitsEnabled= _ChkJobLimitsEnable.IsEnabled;
            // The job-limits and authentication/accounting boxes are stored inverted, so a ticked
            // box saves false. SetValues applies the same inversion when reading.
            SmartConfigSet.SmartSecurity.DisableServices.JobLimitsValue = !_ChkJobLimitsEnable.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.AuthAcctConfigurationEnabled = _ChkAuthenticationAccountingConfigEnable.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.AuthAcctConfigurationValue = !_ChkAuthenticationAccountingConfigEnable.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.CloneFileEnabled = _ChkCloneFile.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.CloneFileValue = _ChkCloneFile.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.BackupFileRestoreEnabled = _chkBackupFileRestore.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.BackupFileRestoreValue = _chkBackupFileRestore.BoolValue;
            SmartConfigSet.SmartSecurity.DisableServices.CardReaderFirmWareUpdateEnabled = _chkCardReaderFirmWareUpdate.IsEnabled;
            // int.Parse throws if the dropdown value is not numeric; the option values added in
            // OnInit are all numeric.
            SmartConfigSet.SmartSecurity.DisableServices.CardReaderFirmWareUpdateValue = int.Parse(_chkCardReaderFirmWareUpdate.Value);
            SmartConfigSet.SmartSecurity.DisableServices.RemoteConsolePanelEnabled = _remoteConsolePanel.IsEnabled;
            // int.Parse relies on the option values "0" to "3" added to _remoteConsolePanel in
            // OnInit.
            SmartConfigSet.SmartSecurity.DisableServices.RemoteConsolePanelValue = int.Parse(_remoteConsolePanel.Value);

            // The enabled flag is saved in every mode; only the value below is limited to config
            // sets.
            SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityEnabled = _DdlockDownSecurityEnabled.IsEnabled;

            
            // LockDownSecurityValue is written only for config sets. In DeviceEdit the checkbox is
            // forced on and read-only in OnPreRender, so the device value is left alone here.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityValue = _DdlockDownSecurityEnabled.BoolValue;
            }
            // The check-daily-at flag is saved in every mode, and the time itself only outside
            // DeviceProperties, where the dropdowns exist.
            SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtEnabled = _lockDownSecurityCheckDailyAt.IsEnabled;
            if (ModeType != ModeType.DeviceProperties)
            {
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    if (SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtEnabled)
                    {
                        // In a config set the time is saved only while "check daily at" is
                        // enabled; otherwise the stored value stays as it was. In DeviceEdit the
                        // time is always written.
                        SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtValue = convertTimeToInteger(_DdHours.SelectedItem.Text, _DdMinutes.SelectedItem.Text);
                    }

                }
                else
                {
                    // Text, not Value, is passed here. The padded texts "07" and "05" give 10705,
                    // while the values "7" and "5" would give 175, which does not have the
                    // five-digit layout convertFromSeconds reads.
                    SmartConfigSet.SmartSecurity.DisableServices.LockDownSecurityCheckDailyAtValue = convertTimeToInteger(_DdHours.SelectedItem.Text, _DdMinutes.SelectedItem.Text);
                }
            }
            SmartConfigSet.SmartSecurity.DisableServices.LockDownPrintedConfirmReportEnabled = _DdlockDownSecurityPrintedConfirm.IsEnabled;
            // int.Parse relies on the numeric option values added in
            // FillDropDownPrintedConfirmReport and FillDropDownEmailConfirmReport.
            SmartConfigSet.SmartSecurity.DisableServices.LockDownPrintedConfirmReportValue = int.Parse(_DdlockDownSecurityPrintedConfirm.Value);

            SmartConfigSet.SmartSecurity.DisableServices.LockDownEmailConfirmReportEnabled = _DdlockDownSecurityEmailConfirm.IsEnabled;
            SmartConfigSet.SmartSecurity.DisableServices.LockDownEmailConfirmReportValue = int.Parse(_DdlockDownSecurityEmailConfirm.Value);

            SmartConfigSet.SmartSecurity.DisableServices.LockDownActionTextEnabled= _txtlockDownSecurityActionText.IsEnabled;
            // The action text is required only while it is enabled.
            _txtlockDownSecurityActionText.Required = _txtlockDownSecurityActionText.IsEnabled;
            // The action text is saved in every mode, whether or not it was added to the summary
            // above.
            SmartConfigSet.SmartSecurity.DisableServices.LockDownActionTextValue = _txtlockDownSecurityActionText.Value;


            // Errors are checked before the base class finishes collecting values.
            CheckForErrors();
            base.GetValues();

            

        }

        /// <summary>
        /// Convert the given String to integer. If there is not a legal value the result is -1 (= '00:00')
        /// </summary>
        /// <param name="hours"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        private int convertTimeToInteger(String hours, String minutes)
        {
            // Encodes the dropdown texts as one integer for LockDownSecurityCheckDailyAtValue, and
            // convertFromSeconds decodes it. For example, "00" and "00" give 10000, and "23" and
            // "59" give 12359.
            try
            {
                // The stored format is a leading "1" followed by two-digit hour and minute text
                // from the dropdowns, for example "07" and "05" give "1" + "07" + "05" = 10705.
                // The leading 1 keeps the leading zero of the hour, which Int32 would otherwise
                // drop.
                return Convert.ToInt32("1" + hours + minutes);
            }
            catch (FormatException)
            {
                // A value that cannot be parsed is stored as -1, which convertFromSeconds reads
                // back as 00:00.
                return -1;
            }
            catch (OverflowException)
            {
                return -1;
            }

        }


        public override bool HasErrors()
        {
            // Apply results are loaded before the error flag is taken from the action text
            // control.
            SetResults(SmartConfigSet.SmartSecurity.DisableServices.ConfigSetApplyResult);
            CheckForErrors();

            // In this method only the lockdown action text feeds HasError; the service boxes add
            // no error state of their own here.
            HasError = _txtlockDownSecurityActionText.ShowError;
            return base.HasErrors();
        }

        private void CheckForErrors()
        {
        }


        #region Generate javaScript

        /// <summary>
        /// Generate Registration script for disable service controles
        /// </summary>
        /// <returns></returns>
        private string ClientJSControls()
        {
            // Builds three global functions: LoadDisableService, SetCheckDailyAt followed by this
            // control's ClientID, and setEnabledDisabledCtrls. The string is generated in OnInit,
            // so the ClientIDs and the ModeType it embeds are the ones known at that point.
            StringBuilder clientScript = new StringBuilder();
            clientScript.Append("<script language=\"javascript\" type=\"text/javascript\">");
            clientScript.Append("function LoadDisableService(){");
            // $get is the ASP.NET AJAX lookup by element id. If the hidden conflict field is
            // missing, LoadDisableService does nothing at all.
            clientScript.Append("if($get('" + _HidConflictErrStr.ClientID + "') != null){");
            clientScript.Append(" conflictErrStr = $get('" + _HidConflictErrStr.ClientID + "').value;");
            // These assignments have no var, so they become page-wide variables that other script
            // on the page can see, such as the CheckConflict call at the end.
            clientScript.Append(" chkAppTkCtrl = $get('" + _ChkAppleTalk.ClientID + "');");
            clientScript.Append(" chkGoogleCloudCtrl = $get('" + _ChkGoogleCloudAccess.ClientID + "');");
            clientScript.Append(" chkhttpCtrl = $get('" + _ChkHttp.ClientID + "');");
            clientScript.Append(" chkLprCtrl = $get('" + _ChkLpr.ClientID + "');");
            clientScript.Append(" chkMSNCtrl = $get('" + _ChkMsn.ClientID + "');");
            clientScript.Append(" chkNetWareCtrl = $get('" + _ChkNetWare.ClientID + "');");
            clientScript.Append(" chkPop3Ctrl = $get('" + _ChkPop3.ClientID + "');");
            clientScript.Append(" chkPort9100Ctrl = $get('" + _ChkPort9100.ClientID + "');");
            clientScript.Append(" chkIPPCtrl = $get('" + _ChkIPP.ClientID + "');");
            clientScript.Append(" chkSLPCtrl = $get('" + _ChkSLP.ClientID + "');");
            clientScript.Append(" chkSMTPCtrl = $get('" + _ChkSMTP.ClientID + "');");
            clientScript.Append(" chkUPnPCtrl = $get('" + _ChkUPnP.ClientID + "'); ");
            clientScript.Append(" chkIPv6Ctrl = $get('" + _ChkIPv6.ClientID + "'); ");

            // setEnabledDisabledCtrls runs before CheckConflict, so the POP3-driven iFax receive
            // state is applied first.
            clientScript.Append(" setEnabledDisabledCtrls(); ");

            clientScript.Append(" CheckConflict(); }");
            clientScript.Append("}");

            // The ClientID suffix makes this name match the ChkEnabledClientScript set in
            // OnPreRender ("SetCheckDailyAt" + ClientID + "(this);"), and gives each control
            // instance its own function.
            clientScript.AppendLine("function SetCheckDailyAt" + this.ClientID + "(ctrl)");
            clientScript.AppendLine("{");
            clientScript.AppendLine(" if(!ctrl.checked)");
            clientScript.AppendLine("{");
            // Index 0 is the "00" entry that OnInit adds first to both dropdowns.
            clientScript.AppendLine("     $get('" + _lockDownSecurityCheckDailyAt.ClientID + "__DdHours').selectedIndex = 0;");           
            clientScript.AppendLine("     $get('" + _lockDownSecurityCheckDailyAt.ClientID + "__DdMinutes').selectedIndex = 0;");
            clientScript.AppendLine("}");


            clientScript.AppendLine("}");
            #region set IFaxRec to be disabled and selected if POP3 is enabled
            {
                // This function is defined in every mode because LoadDisableService calls it
                // unconditionally. Outside config sets its body stays empty.
                clientScript.Append("function setEnabledDisabledCtrls()");
                clientScript.Append("{");
                // The POP3 box drives iFax receive only in config sets; in other modes the
                // function body is empty.
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    clientScript.Append(" if($get('" + _ChkPop3.CheckEnabledClientID + "').checked)");
                    clientScript.Append(" {");
                    clientScript.Append("     $get('" + _ChkIFaxReceive.ClientID + "').disabled = true;");
                    // The element found by ControlID gets the value '1' or '0', and the element
                    // found by CheckEnabledClientID gets the checked state. The two are set
                    // together so that they agree.
                    clientScript.Append("     $get('" + _ChkIFaxReceive.ControlID + "').value = '1';");
                    clientScript.Append("     $get('" + _ChkIFaxReceive.CheckEnabledClientID + "').checked = true;");
                    // onclick is raised so that the iFax receive control updates its own state
                    // after being set from script.
                    clientScript.Append("     $get('" + _ChkIFaxReceive.CheckEnabledClientID + "').onclick();");
                    
                    clientScript.Append(" }");
                    clientScript.Append(" else");
                    clientScript.Append(" {");
                    clientScript.Append("     $get('" + _ChkIFaxReceive.ControlID + "').value = '0';");
                    clientScript.Append("     $get('" + _ChkIFaxReceive.CheckEnabledClientID + "').checked = false;");
                    clientScript.Append("     $get('" + _ChkIFaxReceive.CheckEnabledClientID + "').onclick();");                
                    clientScript.Append(" }");

                }                
                clientScript.Append("}");
            }
            #endregion

            clientScript.Append("</script>");
            return clientScript.ToString();
        }

		// set the Label control according to the actual disable status
        private void SetLabelforInstallWizard()
        {
			
			// Called only from OnPreRender in DeviceProperties. It adds a read-only label to
			// _InstallWizardDisplay in place of an editable box.
			StyledLabel myLabel = new StyledLabel();
			myLabel.Type = LabelType.bodyReg;
			_InstallWizardDisplay.AddCtrlToCustomControl(myLabel);
		    
			// The box shows as enabled only when the device supports the install wizard setting,
			// and the label text is set only in that case.
			_InstallWizardDisplay.IsEnabled = SmartConfigSet.SmartSecurity.DisableServices.InstallWizardDisplaySupported;
			if (_InstallWizardDisplay.IsEnabled)
			{
                // A stored lock of true shows the SDE_ENABLED text and false shows SDE_DISABLED.
                // When the setting is not supported, the label stays empty.
                bool isDislacheck = SmartConfigSet.SmartSecurity.DisableServices.InstallWizardDispalyLocked;
				if (isDislacheck == true)
				{
					myLabel.Text = this.getString("SDE_ENABLED");
				}
				else if (isDislacheck == false)
				{
					myLabel.Text = this.getString("SDE_DISABLED");
				}
			}

			

		}

        /// <summary>
        /// /generate registration client js
        /// </summary>
        /// <returns></returns>
        private string ConfirmInstallWizardDisplay()
        {
            // Defines ConfirmInstallWizardDisplay. When the box is ticked, it asks for
            // confirmation with the localized SDE_WARNING_APPLYING_DISABLE text, placed inside a
            // single-quoted script string. Unticking the box raises no prompt.
            StringBuilder clientScript = new StringBuilder();
            clientScript.Append("<script language=\"javascript\" type=\"text/javascript\">");
            clientScript.Append("function ConfirmInstallWizardDisplay()");
            clientScript.Append("{");
            // When the box is ticked the user must confirm the warning; on cancel the tick and
            // label are reset.
            clientScript.Append(" if($get('" + _InstallWizardDisplay.CheckEnabledClientID + "').checked)");
            clientScript.Append(" {");
            clientScript.Append("if (window.confirm('" + this.getString("SDE_WARNING_APPLYING_DISABLE") + "') == false)");
            clientScript.Append("{");
            clientScript.Append("     $get('" + _InstallWizardDisplay.CheckEnabledClientID + "').checked = false;");
            // On cancel, the label element, found by the item's ClientID plus
            // "__InstallWizardDisplay_styleLabel", is set back to 'disable' so that it matches the
            // now unticked box.
            clientScript.Append("Label.Set('" + _InstallWizardDisplay.ClientID + "__InstallWizardDisplay_styleLabel','disable');");
            clientScript.Append("}");
            clientScript.Append("}");
            clientScript.Append("}");
            clientScript.Append("</script>");
            return clientScript.ToString();
        }

		/// <summary>
		/// Check if it`s a fx apeos device ,spec 54870
		/// </summary>
		/// <returns>Boolean</returns>
		public bool IsFxApeosDevice()
		{
			// Used by the DeviceEdit branch of GetValues to choose between the two sets of IPP and
			// Mopria lock rules.
			bool isFxApeosDevice = false;
			// In ConfigSetEdit mode there is no single device, so this always returns false there
			// and the config-set branches in GetValues keep their plain behaviour.
			if (this.ModeType != ModeType.ConfigSetEdit)
			{
				{
					if (!string.IsNullOrWhiteSpace(SmartConfigSet.Device.p_sysObjectID))
					{
						// A device counts as this kind only when its sysObjectID starts with one
						// of these two prefixes; an empty or whitespace ID is never a match.
						if (SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.297.1.11.93.1.35") || SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.297.1.11.93.1.39"))
						{
							isFxApeosDevice = true;
						}
					}
				}			
			}
			return isFxApeosDevice;
		}

		/// <summary>
		/// Script that navigates to the box given by the SelectedSubTabGroup query string value
		/// </summary>
		/// <returns></returns>
		private string NavigateToDisableService_SubTabGroup()
	{
		// Defines NavigateToDisableService. It reads SelectedSubTabGroup from the query string
		// and, for "1" to "5", sets the URL hash to the ClientID of the console lock, disable
		// services, remote console, lockdown or install wizard box, in that order.
		StringBuilder clientScript = new StringBuilder();
		clientScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
		clientScript.AppendLine(" function NavigateToDisableService() {");
		clientScript.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
		clientScript.AppendLine(" switch (SelectedSubTabGroup)");
		clientScript.AppendLine("{ ");
		clientScript.AppendLine(" case '1':");
		// The two-second delay lets the page finish rendering before the browser jumps to the
		// anchor.
		clientScript.AppendLine("setTimeout(function() { window.location.hash = '#" + lockConsoleBox.ClientID + "'; }, 2000); ");
		clientScript.AppendLine(" return; ");
		clientScript.AppendLine(" case '2':");
		clientScript.AppendLine("setTimeout(function() { window.location.hash = '#" + disableServiceBox.ClientID + "'; }, 2000); ");
		clientScript.AppendLine(" return; ");
		clientScript.AppendLine(" case '3':");
		clientScript.AppendLine("setTimeout(function() { window.location.hash = '#" + remoteConsoleBox.ClientID + "'; }, 2000); ");
		clientScript.AppendLine(" return; ");
		clientScript.AppendLine(" case '4':");
		clientScript.AppendLine("setTimeout(function() { window.location.hash = '#" + lockdownSecurityBox.ClientID + "'; }, 2000); ");
		clientScript.AppendLine(" return; ");
		clientScript.AppendLine(" case '5':");
		clientScript.AppendLine("setTimeout(function() { window.location.hash = '#" + InstallWizardDisplayBox.ClientID + "'; }, 2000); ");
		clientScript.AppendLine(" return; ");

		// A missing or unknown SelectedSubTabGroup value ends up here and leaves the scroll
		// position unchanged.
		clientScript.AppendLine(" default:");
		clientScript.AppendLine("return; ");
		clientScript.AppendLine("}");
		clientScript.AppendLine("}");
		clientScript.AppendLine("</script>");
		return clientScript.ToString();
	}
	#endregion





}
}
