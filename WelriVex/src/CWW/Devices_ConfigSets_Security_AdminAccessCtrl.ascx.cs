/*
 * Edits how a device's administrator credentials are handled: a set of radio buttons picks one
 * access mode (no change/auto, user-specified, commit-specified or random password), and SetValues
 * and GetValues move data between those fields and SmartConfigSet.SmartSecurity.AdminAccess.
 * OnInit sets the layout from ModeType and ControlMode. OnPreRender adds server-side disabled
 * attributes for the groups whose radio is not selected and registers client scripts that do the
 * same in the browser when a radio is clicked. The scripts find elements by ids built from
 * ClientID, so renaming child controls breaks them. ControlMode is read in OnInit, so it must be
 * assigned before initialisation runs.
 */
using System;
using System.Text;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Security_AdminAccessCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Picks between the full configuration-set layout and the reduced task layout. OnInit
        /// hides the random-password and commit options for ConfigSetTask, and GetValues writes to
        /// SmartConfigSet only for ConfigsSet.
        /// </summary>
        public enum AccessControlMode : int
        {
            ConfigsSet = 1,
                ConfigSetTask = 2,
        }

        // Controls
        protected BoundBox adminAccessBoxReadOnly;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        /// <summary>
        /// Read-only display of the admin user name in the DeviceProperties box; SetValues fills it
        /// either from the stored settings or by asking the device.
        /// </summary>
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtAdminNameProps;
        /// <summary>
        /// Editable box, shown for every ModeType except DeviceProperties. The navigation script
        /// also uses its ClientID as the default anchor target.
        /// </summary>
        protected BoundBox adminAccessBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table AdminPasswordTable;
        protected System.Web.UI.WebControls.RadioButton _RdoNoChange;
        protected System.Web.UI.WebControls.Table Table1;
        protected StyledLabel _LblNoChange;
        protected StyledButton _btnDecrypt;
        /// <summary>
        /// Holds the device admin password that SetValues decrypts for administrators in
        /// DeviceEdit. The ShowDecrypt client function reads it.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField _hdnPassword;
        protected System.Web.UI.WebControls.RadioButton _RdoUseNewSettings;
        protected StyledLabel _LblUseNewSettings;
        protected System.Web.UI.WebControls.Table _NewSettingsTable;
        protected StyledLabel _LblAdminSettingsUsed;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtAdminUserName;
        /// <summary>
        /// Password field for the user-specified mode. In task mode OnInit turns it into a plain
        /// password text box with password validation switched off.
        /// </summary>
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCurrentAdminCodeword;
        protected System.Web.UI.WebControls.RadioButton _RdoCommitSettings;
        protected StyledLabel _LblCommitSettings;
        protected StyledLabel _LblCommitSettingsNotSupported;
        protected System.Web.UI.WebControls.TableCell _TcCommitSettings;
        protected System.Web.UI.WebControls.Table _CommitTable;
        protected StyledLabel _LblNewAdminSettings;
        protected System.Web.UI.WebControls.Table _Autosettingdevice;
        /// <summary>
        /// _RdoAuto and _RdoSpecific form a sub-choice inside the commit section in DeviceEdit. The
        /// MethodAuto client function switches the commit user name and current password fields
        /// between them.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButton _RdoAuto;
        protected StyledLabel _LblAuto;
        protected System.Web.UI.WebControls.RadioButton _RdoSpecific;
        protected StyledLabel _LblSpecific;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCommitAdminUserName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCommitCurrentAdminPass;
        protected StyledLabel _ChangeAdminUserLabel;
        /// <summary>
        /// New password for the commit mode. GetValues stores its value in AdminCodeword, the same
        /// property the user-specified mode uses.
        /// </summary>
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtNewAdminPassword;
        protected System.Web.UI.WebControls.RadioButton _RdoRandomPassword;
        protected StyledLabel _lblNewRandomPassword;
        protected StyledLabel _lblNewRandomPasswordNotSupported;
        protected System.Web.UI.WebControls.Table _RandomTable;
        protected StyledLabel _LblUseRandomPasswordSettings;
        /// <summary>
        /// Nested password-reset control. Its GetValues runs from this control's GetValues in
        /// ConfigsSet mode, and its box is the anchor for sub tab group 3.
        /// </summary>
        protected Devices_ConfigSets_Security_AdminAccess_PassResetCtrl PassResetCtrl1;

        // Variables
        AccessControlMode _ControlMode = AccessControlMode.ConfigsSet;

        // Properties
        public int AccessMode
        {
            // Checks the radios in a fixed order: user-specified, then commit, then random. If
            // none of these three is checked it returns Auto, whether or not _RdoNoChange is
            // checked, so the getter always yields one of the four modes.
            get
            {
                if (_RdoUseNewSettings.Checked)
                    return (int)AdminAccessBase.AdminAccessModeType.UserSpecified;
                else if (_RdoCommitSettings.Checked)
                    return (int)AdminAccessBase.AdminAccessModeType.CommitSpecified;
                else if (_RdoRandomPassword.Checked)
                    return (int)AdminAccessBase.AdminAccessModeType.RandomPwd;
                else
                    return (int)AdminAccessBase.AdminAccessModeType.Auto;
            }
            // Only sets the matching radio to checked and clears no other radio here. Any value
            // that is not one of the four modes leaves every radio as it was.
            set
            {
                switch (value)
                {
                    case (int)AdminAccessBase.AdminAccessModeType.Auto:
                        _RdoNoChange.Checked = true;
                        break;
                    case (int)AdminAccessBase.AdminAccessModeType.UserSpecified:
                        _RdoUseNewSettings.Checked = true;
                        break;
                    case (int)AdminAccessBase.AdminAccessModeType.CommitSpecified:
                        _RdoCommitSettings.Checked = true;
                        break;
                    case (int)AdminAccessBase.AdminAccessModeType.RandomPwd:
                        _RdoRandomPassword.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Passes straight through to the value of _TxtAdminUserName in the user-specified section.
        /// </summary>
        public string AdminUserName
        {
            get
            {
                return _TxtAdminUserName.Value;
            }
            set
            {
                _TxtAdminUserName.Value = value;
            }
        }
        public string CurrentAdminPassword
        {
            get
            {
                return _TxtCurrentAdminCodeword.Value;
            }
            // The setter never stores the given text. A non-empty value only renders a masked
            // placeholder into the field's value attribute, so the real password is never written
            // to the page. A null value would throw at the Length check.
            set
            {
                if (value.Length > 0)
                {
                    _TxtCurrentAdminCodeword.AddControlAttrib("value", "********");
                }
            }
        }
        /// <summary>
        /// Defaults to ConfigsSet. Besides OnInit, GetValues and the script builders read it, so
        /// changing it after initialisation leaves the layout and the scripts out of step.
        /// </summary>
        public AccessControlMode ControlMode
        {
            get
            {
                return _ControlMode;
            }
            set
            {
                _ControlMode = value;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so the flag is already in place while the base initialisation
            // runs.
            IgnoreCommunicationError = true;
            base.OnInit(e);
            //DeviceProperties view setting.
            adminAccessBoxReadOnly.Visible = ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties;
            // Exactly one of the two boxes is visible: the read-only one for DeviceProperties and
            // the editable one for every other mode.
            adminAccessBox.Visible = (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties);

            // Each radio input carries its mode number in an itemValue attribute. The SetDisplay
            // client function compares ctrl.getAttribute('itemValue') with the same enum values
            // formatted into the script, so these four values and the script must stay in step.
            _RdoNoChange.InputAttributes.Add("itemValue", ((int)AdminAccessBase.AdminAccessModeType.Auto).ToString());
            _RdoUseNewSettings.InputAttributes.Add("itemValue", ((int)AdminAccessBase.AdminAccessModeType.UserSpecified).ToString());
            _RdoCommitSettings.InputAttributes.Add("itemValue", ((int)AdminAccessBase.AdminAccessModeType.CommitSpecified).ToString());
            _RdoRandomPassword.InputAttributes.Add("itemValue", ((int)AdminAccessBase.AdminAccessModeType.RandomPwd).ToString());

            // Task mode offers no random password, and the user name and codeword controls get a
            // disabled attribute from the start.
            if (_ControlMode == AccessControlMode.ConfigSetTask)
            {
                // There are no Random Pwds for tasks.
                _RdoRandomPassword.Visible = false;
                _lblNewRandomPassword.Visible = false;
                _LblUseRandomPasswordSettings.Visible = false;
                _TxtAdminUserName.Attributes.Add("disabled", "disabled");
                _TxtCurrentAdminCodeword.Attributes.Add("disabled", "disabled");
            }

            if (_ControlMode == AccessControlMode.ConfigSetTask)
            {
                // In task mode the no-change label is restyled, and its text is built from
                // localized strings with bold markup, so the text must stay valid HTML.
                _LblNoChange.Type = LabelType.bodyError;
                ((WidgetWithSkin_Text)_LblNoChange).Text = "<B>" + getString("SDE_AUTO") + "</B> (" + getString("SDE_USE_VALUE_STORED") + ")";
                ((WidgetWithSkin_Text)_LblUseNewSettings).Text = getString("SDE_SPECIFIED");

                _LblAdminSettingsUsed.Visible = false;
                _RdoCommitSettings.Visible = false;
                _LblCommitSettings.Visible = false;
                _CommitTable.Visible = false;

                // Switches the codeword to a masked text box with validation off. This is why the
                // display script later skips the verify-password box in task mode.
                _TxtCurrentAdminCodeword.ControlType = Obrefen.CWW.Controls.ControlType.TextBox;
                _TxtCurrentAdminCodeword.IgnorePasswordValidation = true;
                _TxtCurrentAdminCodeword.ControlTextBoxMode = System.Web.UI.WebControls.TextBoxMode.Password;
            }
            else if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                // Required is set only if the user-specified radio is already checked when OnInit
                // runs.
                if (_RdoUseNewSettings.Checked)
                {
                    _TxtCurrentAdminCodeword.Required = true;
                }
                _LblAuto.Type = LabelType.bodyError;
                ((WidgetWithSkin_Text)_LblAuto).Text = "<B>" + getString("SDE_AUTO") + "</B> (" + getString("SDE_USE_VALUE_STORED") + ")";
                ((WidgetWithSkin_Text)_LblSpecific).Text = getString("SDE_SPECIFIED");
                // Auto is checked by default every time the control initialises in DeviceEdit.
                // Specific becomes active only through the client MethodAuto(0) call.
                _RdoAuto.Checked = true;
                _RdoAuto.Visible = true;
                _LblAuto.Visible = true;
                // The decrypt button is shown only when IsAdministrator returns true. SetValues
                // applies the same check before it fills the hidden password.
                if (CWWLib.Common.IsAdministrator(LangObject, LangID, true))
                {
                    _btnDecrypt.Visible = true;
                }
                _LblSpecific.Visible = true;
                _RdoSpecific.Visible = true;
                // Looks up the manufacture type of PrinterID. For the type compared here, both
                // commit password fields are capped at 16 characters and allowed to stay empty.
                ManfType val = new Device(GS).getManufactureType(PrinterID);
                if (val == ManfType.ObrefenHFSv3)
                {
                    _TxtCommitCurrentAdminPass.ControlMaxLength = _TxtNewAdminPassword.ControlMaxLength = 16;

                    _TxtCommitCurrentAdminPass.IgnoreEmptyValue=_TxtNewAdminPassword.IgnoreEmptyValue = true;
                }
            }
            // The user name field is visible only in DeviceEdit or in task mode. The other server
            // code and the scripts test this visibility before they touch it.
            _TxtAdminUserName.Visible = ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) || (_ControlMode == AccessControlMode.ConfigSetTask));
        }

        protected override void OnPreRender(EventArgs e)
        {

           // Saves the current HideCheckBox values so the else branch writes them back unchanged.
           // The random and commit modes force both checkboxes hidden for this render.
           bool hidecheckboxCurrent= _TxtCommitCurrentAdminPass.HideCheckBox;
           bool hidecheckboxNew = _TxtNewAdminPassword.HideCheckBox;
           if (_RdoRandomPassword.Checked || _RdoCommitSettings.Checked)
           {
               _TxtCommitCurrentAdminPass.HideCheckBox = true;
               _TxtNewAdminPassword.HideCheckBox = true;
           }
           else
           {
               _TxtCommitCurrentAdminPass.HideCheckBox = hidecheckboxCurrent;
               _TxtNewAdminPassword.HideCheckBox = hidecheckboxNew;
           }
          
            // register the script
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToAdminAccess" + this.ClientID, NavigateToAdminAccess_SubTabGroup(), false);

            // Called after the navigation startup script is registered and before the onclick
            // attributes and disabled states are added below.
            base.OnPreRender(e);

            //Readonly view should NOT have enabling script logic.
            if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                // Each function name includes ClientID, so several instances on one page call
                // their own SetDisplay and MethodAuto. The handlers are skipped in
                // DeviceProperties, which matches the SetDisplay registration further down.
                _RdoNoChange.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                _RdoUseNewSettings.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                _RdoCommitSettings.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                _RdoRandomPassword.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                _RdoAuto.InputAttributes.Add("OnClick", "MethodAuto" + this.ClientID + "(1)");
                // ShowDecrypt always returns false, so "return ShowDecrypt…()" stops the button
                // from posting back and only the alert is shown.
                _btnDecrypt.OnClientClick = "return ShowDecrypt" + this.ClientID + "()";
                _RdoSpecific.InputAttributes.Add("OnClick", "MethodAuto" + this.ClientID + "(0)");
            }

            // Disables on the server every group whose radio is not selected, so the first render
            // matches what SetDisplay produces after a click. The Visible checks keep attributes
            // off controls that are not rendered.
            if (!_RdoUseNewSettings.Checked)
            {
                _NewSettingsTable.Attributes.Add("disabled", "disabled");
                if (_TxtAdminUserName.Visible)
                    _TxtAdminUserName.AddControlAttrib("disabled", "disabled");
                if (_TxtCurrentAdminCodeword.Visible)
                    _TxtCurrentAdminCodeword.AddControlAttrib("disabled", "disabled");
            }
            if (!_RdoCommitSettings.Checked)
            {
                _CommitTable.Attributes.Add("disabled", "disabled");

                if (_TxtCommitAdminUserName.Visible)
                    _TxtCommitAdminUserName.AddControlAttrib("disabled", "disabled");
                if (_TxtCommitCurrentAdminPass.Visible)
                    _TxtCommitCurrentAdminPass.AddControlAttrib("disabled", "disabled");
                if (_TxtNewAdminPassword.Visible)
                    _TxtNewAdminPassword.AddControlAttrib("disabled", "disabled");
            }

            // Even when commit is selected, the commit user name and current password stay
            // disabled unless Specific is checked, so in Auto mode only the new password is
            // editable.
            if (!_RdoSpecific.Checked)
            {
                if (_TxtCommitAdminUserName.Visible)
                    _TxtCommitAdminUserName.AddControlAttrib("disabled", "disabled");
                if (_TxtCommitCurrentAdminPass.Visible)
                    _TxtCommitCurrentAdminPass.AddControlAttrib("disabled", "disabled");
            }

            if (!_RdoRandomPassword.Checked)
            {
                _RandomTable.Attributes.Add("disabled", "disabled");
            }

            // In DeviceEdit, if the stored AdminAccess reports no password support, the commit and
            // random options are hidden or disabled and their "not supported" labels are shown.
            // Setting _TcCommitSettings.Visible here, before GetSetDisplayScript runs, makes the
            // display script leave out the commit lines.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                if (!SmartConfigSet.SmartSecurity.AdminAccess.IsPasswordSupported)
                {
                    _TcCommitSettings.Visible = false;
                    _RdoCommitSettings.Enabled = false;
                    _LblCommitSettingsNotSupported.Visible = true;
                    _RandomTable.Visible=false;
                    _RdoRandomPassword.Enabled = false;
                    _lblNewRandomPasswordNotSupported.Visible = true;
                }
            }

            ////Readonly view should NOT have enabling script logic.
            if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                // Register EnabledPrefference client side script
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(string),
                    "SetDisplay" + this.ClientID,
                    GetSetDisplayScript(),
                    false
                );
            }
            // The MethodAuto and ShowDecrypt functions from GetAutoScript are registered only in
            // DeviceEdit.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                // Register EnabledPrefference client side script
                ScriptManager.RegisterClientScriptBlock(
                    this,
                    typeof(string),
                    "MethodAuto" + this.ClientID,
                    GetAutoScript(),
                    false
                );
            }

            // The change-user label appears only in DeviceEdit.
            _ChangeAdminUserLabel.Visible = ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit;
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                // While commit is selected, Auto is checked again on every render, so a Specific
                // choice is reset to Auto after each postback.
                if (_RdoCommitSettings.Checked)
                    _RdoAuto.Checked = true;

                // When random is selected and the new-password validator has message text, both
                // Auto and Specific are disabled.
                if (_RdoRandomPassword.Checked)
                {
                    if (!string.IsNullOrEmpty(_TxtNewAdminPassword._CustomValidator.Text))
                    {
                        _RdoAuto.Enabled = false;
                        _RdoSpecific.Enabled = false;
                    }
                }
            }

            // Register EnabledPrefference client side script
            ScriptManager.RegisterClientScriptBlock(
                this,
                typeof(string),
                "Set" + this.ClientID,
                Startup(),
                false
            );
        }

        public override void SetValues()
        {
            // The base values are set first. The branches below then override the fields from the
            // AdminAccess settings.
            base.SetValues();


            // The read-only view shows the stored admin user name when it is non-empty. Otherwise
            // it asks the device by the printer address for its user name.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                Device Getdevice = new Device(GS);
                // Device returns Obrefen.SchemaProps.TXRX_SYSADMINNAME as null or empty string when databse does not have value of adminusername .
                if (SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName.Length > 0)
                {
                    _TxtAdminNameProps.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName;
                }
                else
                {
                    _TxtAdminNameProps.Value = Getdevice.GetDeviceUsernameByIpAddress(getPrinterAddress());
                }
            }
            else if (_ControlMode == AccessControlMode.ConfigsSet)
            {
            // Each case checks one radio and explicitly unchecks the others. An unknown stored
            // mode falls to default, which only checks no-change.
            switch (SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode)
            {
                case (int)AdminAccessBase.AdminAccessModeType.Auto:
                    _RdoNoChange.Checked = true;
                    _RdoUseNewSettings.Checked = false;
                    _RdoCommitSettings.Checked = false;
                    break;
                case (int)AdminAccessBase.AdminAccessModeType.UserSpecified:
                    _RdoUseNewSettings.Checked = true;
                    _RdoNoChange.Checked = false;
                    _RdoCommitSettings.Checked = false;
                    // When a codeword is stored, only an asterisk placeholder is rendered, not the
                    // stored value. The commit case does the same for CurrentAdminPassword.
                    if (SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword.Length > 0)
                    {
                        _TxtCurrentAdminCodeword.AddControlAttrib("value", "********");
                    }
                    break;
                case (int)AdminAccessBase.AdminAccessModeType.CommitSpecified:
                    _RdoCommitSettings.Checked = true;
                    _RdoNoChange.Checked = false;
                    _RdoUseNewSettings.Checked = false;
                    if (SmartConfigSet.SmartSecurity.AdminAccess.CurrentAdminPassword.Length > 0)
                    {
                        _TxtCommitCurrentAdminPass.AddControlAttrib("value", "********");
                    }
                    break;
                case (int)AdminAccessBase.AdminAccessModeType.RandomPwd:
                        //Random Pwds are new, so no values should exist
                    _RdoRandomPassword.Checked = true;
                    _RdoNoChange.Checked = false;
                    _RdoUseNewSettings.Checked = false;
                    _RdoCommitSettings.Checked = false;
                    break;
                default:
                    _RdoNoChange.Checked = true;
                    break;
            }

            // Both user name fields get the same stored name whatever mode is selected, so
            // switching radios in the browser shows a prefilled name.
            _TxtAdminUserName.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName;

            _TxtCommitAdminUserName.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName;

            // Fills the commit current-password field from AdminCodeword only when a codeword
            // exists and Specific is checked.
            if (!string.IsNullOrEmpty(SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword) && _RdoSpecific.Checked)
            {
                _TxtCommitCurrentAdminPass.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword;
            }
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // In ConfigSetEdit, the new-password field gets the stored codeword only when one
                // exists and the stored mode equals 2.
                if (!string.IsNullOrEmpty(SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword) && SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode == 2)
                {
                    _TxtNewAdminPassword.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword;
                }
            }
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit && CWWLib.Common.IsAdministrator(LangObject, LangID, true))
            {
                // For administrators in DeviceEdit, fetches the stored admin password for the
                // printer address, decrypts it with Common.Decrypt and places it in the hidden
                // field that ShowDecrypt shows.
                _hdnPassword.Value = CWWLib.Common.Decrypt(new AdminAccessBase().GetAdminAccessPassword(getPrinterAddress()));
            }
        }
           
            // Keeps the summary in step with the selection. No-change removes both password
            // entries. Random adds a blank "  " entry and the other modes add a masked "*******"
            // entry under the key Security_AdminAccess_AdminPW, so the summary never carries a
            // real password.
            if (_RdoNoChange.Checked)
            {
                RemoveFromSummaryCollection(_TxtCommitCurrentAdminPass);
                RemoveFromSummaryCollection(_TxtNewAdminPassword);
            }
            else
            {
                if (_RdoRandomPassword.Checked)
                {
                    AddToSummaryCollection(null, true, "  ", null, "Security_AdminAccess_AdminPW", false);
                }
                else
                {
                    AddToSummaryCollection(null, true, "*******", null, "Security_AdminAccess_AdminPW", false);
                }
            }
        }// end of setvalues

        public override void GetValues()
        {            
           

            // Same summary update as in SetValues, except that the second argument is false here
            // rather than true.
            if (_RdoNoChange.Checked)
            {
                RemoveFromSummaryCollection(_TxtCommitCurrentAdminPass);
                RemoveFromSummaryCollection(_TxtNewAdminPassword);
            }
            else
            {
                if (_RdoRandomPassword.Checked)
                {
                    AddToSummaryCollection(null, false, "  ", null, "Security_AdminAccess_AdminPW", false);
                }
                else
                {
                    AddToSummaryCollection(null, false, "*******", null, "Security_AdminAccess_AdminPW", false);
                }
            }

            if (_ControlMode == AccessControlMode.ConfigsSet)
            {
                // Same HideCheckBox save-and-restore as in OnPreRender, so the commit and random
                // modes also hide the checkboxes while values are read.
                bool hidecheckboxCurrent = _TxtCommitCurrentAdminPass.HideCheckBox;
                bool hidecheckboxNew = _TxtNewAdminPassword.HideCheckBox;
                if (_RdoRandomPassword.Checked || _RdoCommitSettings.Checked)
                {
                    _TxtCommitCurrentAdminPass.HideCheckBox = _TxtNewAdminPassword.HideCheckBox = true;
                }
                else
                {
                    _TxtCommitCurrentAdminPass.HideCheckBox = hidecheckboxCurrent;
                    _TxtNewAdminPassword.HideCheckBox = hidecheckboxNew;
                }

                // User-specified mode stores the name and codeword from the new-settings fields.
                // Validation on both commit password fields is switched off so empty commit fields
                // cannot block the save.
                if (_RdoUseNewSettings.Checked)
                {
                    SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode = (int)AdminAccessBase.AdminAccessModeType.UserSpecified;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName = _TxtAdminUserName.Value;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword = _TxtCurrentAdminCodeword.Value;

                    //  dont check these fields
                    _TxtNewAdminPassword.IgnorePasswordValidation = true;
                    _TxtCommitCurrentAdminPass.IgnorePasswordValidation = true;
                }
                else if (_RdoCommitSettings.Checked)
                {
                    // Commit mode stores the commit user name, puts the current password into
                    // CurrentAdminPassword and the new password into AdminCodeword. Only the
                    // commit fields are validated.
                    SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode = (int)AdminAccessBase.AdminAccessModeType.CommitSpecified;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName = _TxtCommitAdminUserName.Value;
                    SmartConfigSet.SmartSecurity.AdminAccess.CurrentAdminPassword = _TxtCommitCurrentAdminPass.Value;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword = _TxtNewAdminPassword.Value;

                    _TxtNewAdminPassword.IgnorePasswordValidation = false;
                    _TxtCommitCurrentAdminPass.IgnorePasswordValidation = false;
                    _TxtCurrentAdminCodeword.IgnorePasswordValidation = true;
                }
                else if (_RdoRandomPassword.Checked)
                {
                    // Random mode clears only the user name. CurrentAdminPassword and
                    // AdminCodeword keep whatever they held before.
                    SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode = (int)AdminAccessBase.AdminAccessModeType.RandomPwd;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName = "";
                    // dont check these fields
                    _TxtNewAdminPassword.IgnorePasswordValidation = true;
                    _TxtCommitCurrentAdminPass.IgnorePasswordValidation = true;
                    _TxtCurrentAdminCodeword.IgnorePasswordValidation = true;
                }
                else
                {
                    // Auto mode clears the user name and both passwords and switches off every
                    // password validation, so nothing entered under another radio is saved.
                    SmartConfigSet.SmartSecurity.AdminAccess.UserAccessMode = (int)AdminAccessBase.AdminAccessModeType.Auto;
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName = "";
                    SmartConfigSet.SmartSecurity.AdminAccess.CurrentAdminPassword = "";
                    SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword = "";
                    //  dont check these fields
                    _TxtNewAdminPassword.IgnorePasswordValidation = true;
                    _TxtCommitCurrentAdminPass.IgnorePasswordValidation = true;
                    _TxtCurrentAdminCodeword.IgnorePasswordValidation = true;
                }
                // The nested reset control collects its values only in ConfigsSet mode, and before
                // base.GetValues runs.
                PassResetCtrl1.GetValues();

            }// mode config set

            //  now set the mode at the end
            base.GetValues();

        }

        // Helper methods
        string Startup()
        {
            // Builds an inline script that is not wrapped in a function, so it runs wherever the
            // browser reaches it. It enables Auto and Specific only when the commit radio is
            // checked, and enables the user-specified user name and codeword fields only when that
            // radio is checked. The ids are hard-coded as ClientID plus child suffixes such as
            // "__TxtCurrentAdminCodeword_ctl03", so they depend on the child control structure.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");

            // The outer null check skips the whole commit block when the commit radio is not
            // rendered.
            sb.AppendLine(@"if(document.getElementById('" + this._RdoCommitSettings.ClientID + @"')!=null){");
            sb.AppendLine(" if (document.getElementById('" + this._RdoCommitSettings.ClientID + @"').checked == true)");
            sb.AppendLine(@"{ ");
            sb.AppendLine(@"        if(document.getElementById('" + this._RdoAuto.ClientID + @"')!=null){");
            sb.AppendLine(@"document.getElementById('" + this._RdoAuto.ClientID + @"').disabled =false;");
            sb.AppendLine(@"document.getElementById('" + this._RdoSpecific.ClientID + @"').disabled =false; }");
            sb.AppendLine(@"}");
            sb.AppendLine(@"else");
            sb.AppendLine(@"{");
            sb.AppendLine(@"        if(document.getElementById('" + this._RdoAuto.ClientID + @"')!=null){");
            sb.AppendLine(@"document.getElementById('" + this._RdoAuto.ClientID + @"').disabled =true;");
            sb.AppendLine(@"document.getElementById('" + this._RdoSpecific.ClientID + @"').disabled =true;}");
            sb.AppendLine(@"}");
            sb.AppendLine(@"}");



            // Enables or disables the codeword box and its verify box together. The user name box
            // is null-checked because it can be hidden.
            sb.AppendLine(@"if(document.getElementById('" + this._RdoUseNewSettings.ClientID + @"')!=null){");
            sb.AppendLine(" if (document.getElementById('" + this._RdoUseNewSettings.ClientID + @"').checked == true)");
            sb.AppendLine(@"{ ");
            sb.AppendLine(@"document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword_ctl03').disabled =false;");
            sb.AppendLine(@"document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled =false;");
            sb.AppendLine(@"        if(document.getElementById('" + this.ClientID + @"__TxtAdminUserName_ctl02')!=null){ ");
            sb.AppendLine(@"document.getElementById('" + this.ClientID + @"__TxtAdminUserName_ctl02').disabled =false; }");
            sb.AppendLine(@"                 document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword_ctl03').disabled = false; ");
            sb.AppendLine(@"                 document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled = false; ");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{ ");
            sb.AppendLine("document.getElementById('" + this.ClientID + "__TxtCurrentAdminCodeword_ctl03').disabled =true;");
            sb.AppendLine("document.getElementById('" + this.ClientID + "__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled =true;");
            sb.AppendLine(@"        if(document.getElementById('" + this.ClientID + @"__TxtAdminUserName_ctl02')!=null){ ");
            sb.AppendLine(@"document.getElementById('" + this.ClientID + @"__TxtAdminUserName_ctl02').disabled =true; }");
            sb.AppendLine(@"                 document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword_ctl03').disabled = true; ");
            sb.AppendLine(@"                 document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled = true; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");


            return sb.ToString();
        }

        string GetAutoScript()
        {
            // currentpwd is a page-global variable shared between calls. For example: the commit
            // current-password field holds X, and the user clicks Specific (flg 0), so currentpwd
            // becomes X and both fields are cleared and enabled. The user then clicks Auto (flg
            // 1), so both fields get X back and are disabled.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");
            sb.AppendLine("var currentpwd = '';");

            // Script for Auto Radio button
            sb.AppendLine("function MethodAuto" + ClientID + "(flg)");
            sb.AppendLine("{");
            sb.AppendLine(" if (flg) {");
            sb.AppendLine(" document.getElementById('" + this.ClientID + "__TxtCommitCurrentAdminPass_ctl03').value = currentpwd; ");
            sb.AppendLine(@"document.getElementById('" + this.ClientID + @"__TxtCommitCurrentAdminPass__TxtCommitCurrentAdminPass_VerPass').value = currentpwd;");
            // Whether a line is emitted depends on the control's Visible state when the script is
            // built, because hidden controls render no element for $get to find.
            if (_TxtCommitAdminUserName.Visible)
            {
                sb.AppendLine(@"            $get('" + _TxtCommitAdminUserName.ControlID + @"').disabled = true;");
            }
            if (_TxtCommitCurrentAdminPass.Visible)
            {
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.CheckEnabledClientID + @"').checked = false;");
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.ControlID + @"').disabled = true;");
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.VerifyPasswordControlID + @"').disabled = true;");
            }
            sb.AppendLine(" }");
            sb.AppendLine("else {");
            sb.AppendLine("currentpwd = document.getElementById('" + this.ClientID + "__TxtCommitCurrentAdminPass_ctl03').value;");
            sb.AppendLine(" document.getElementById('" + this.ClientID + "__TxtCommitCurrentAdminPass_ctl03').value =''");
            sb.AppendLine(" document.getElementById('" + this.ClientID + "__TxtCommitCurrentAdminPass__TxtCommitCurrentAdminPass_VerPass').value = '';");
            if (_TxtCommitAdminUserName.Visible)
            {
                sb.AppendLine(@"            $get('" + _TxtCommitAdminUserName.ControlID + @"').disabled = false;");
            }
            if (_TxtCommitCurrentAdminPass.Visible)
            {
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.CheckEnabledClientID + @"').checked = true;");
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.ControlID + @"').disabled = false;");
                sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.VerifyPasswordControlID + @"').disabled = false;");
            }

            sb.AppendLine(" }");
            sb.AppendLine("}");
            // Shows a localized message followed by the decrypted password when the hidden field
            // is non-empty, and another message otherwise. It always returns false.
            sb.AppendLine("function ShowDecrypt" + ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine("if(document.getElementById('" + _hdnPassword.ClientID + "').value!='')");
            // Replaces two HTML character entities with literal letters so the alert shows the
            // characters rather than the entity text.
            sb.AppendLine(" alert('" + LangObject.getString(LangID, "SDE_PASSWORD_DEVICE_IS").Replace("&#228;", "ä").Replace("&#233;", "é") + " '+ document.getElementById('" + _hdnPassword.ClientID + "').value)");
            sb.AppendLine("else");
            sb.AppendLine(" alert('"+LangObject.getString(LangID, "SDE_PASSWORD_DEVICE_EITHER").Replace("&#228;", "ä").Replace("&#233;", "é")+"')");
            sb.AppendLine("return false;");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
        // This script will control the the Enabled (true/false) property for the various field.
        string GetSetDisplayScript()
        {
            // The generated SetDisplay function first disables every group, then enables the group
            // whose itemValue matches the clicked radio, and finally syncs Auto and Specific with
            // the commit radio. Each server-side Visible check decides which statements are
            // emitted, so the script depends on the visibility set in OnInit and OnPreRender.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");

            sb.AppendLine(@"function SetDisplay" + this.ClientID + "(ctrl)");
            sb.AppendLine(@"{");

            if (_NewSettingsTable.Visible)
            {

                sb.AppendLine(@"        $get('" + _NewSettingsTable.ClientID + @"').disabled = true;");
            }

            // These reset lines need the commit cell to be visible, which OnPreRender turns off in
            // DeviceEdit when passwords are not supported.
            if (_TcCommitSettings.Visible)
            {
                if (_TxtCurrentAdminCodeword.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtCurrentAdminCodeword.CheckEnabledClientID + @"').checked = false;");
                    sb.AppendLine(@"        $get('" + _TxtCurrentAdminCodeword.ControlID + @"').disabled = true;");
                    // The verify-password box is left alone in task mode, where OnInit has made
                    // the codeword a plain masked text box.
                    if (_ControlMode != AccessControlMode.ConfigSetTask)
                    {
                        sb.AppendLine(@"        $get('" + _TxtCurrentAdminCodeword.VerifyPasswordControlID + @"').disabled = true;");
                    }
                }
                if (_TxtAdminUserName.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtAdminUserName.ControlID + @"').disabled = true;");
                }

            }
            if (_ControlMode != AccessControlMode.ConfigSetTask && _TcCommitSettings.Visible)
            {
                // This is the default

                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                {
                    // In DeviceEdit every radio click checks Auto again, just as OnPreRender does
                    // on the server.
                    sb.AppendLine(@"document.getElementById('" + this._RdoAuto.ClientID + "').checked =true;");
                }

                if (_CommitTable.Visible)
                {
                    sb.AppendLine(@"        $get('" + _CommitTable.ClientID + @"').disabled = true;");
                }
                if (_TxtCommitAdminUserName.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtCommitAdminUserName.ControlID + @"').disabled = true;");
                }
                if (_TxtCommitCurrentAdminPass.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtCommitCurrentAdminPass.CheckEnabledClientID + @"').checked = false;");
                    sb.AppendLine(@"        $get('" + _TxtCommitCurrentAdminPass.ControlID + @"').disabled = true;");
                    sb.AppendLine(@"        $get('" + _TxtCommitCurrentAdminPass.VerifyPasswordControlID + @"').disabled = true;");
                }
                if (_TxtNewAdminPassword.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtNewAdminPassword.CheckEnabledClientID + @"').checked = false;");
                    sb.AppendLine(@"        $get('" + _TxtNewAdminPassword.ControlID + @"').disabled = true;");
                    sb.AppendLine(@"        $get('" + _TxtNewAdminPassword.VerifyPasswordControlID + @"').disabled = true;");
                }
            }

            // AppendFormat adds no newline, so the "{" from the next line follows on the same
            // script line. For a UserSpecified value n this emits
            // if(ctrl.getAttribute('itemValue') == 'n').
            sb.AppendFormat(@"        if(ctrl.getAttribute('itemValue') == '{0}')", ((int)AdminAccessBase.AdminAccessModeType.UserSpecified).ToString());
            sb.AppendLine(@"        {");
            if (_NewSettingsTable.Visible)
            {
                sb.AppendLine(@"            $get('" + _NewSettingsTable.ClientID + @"').disabled = false;");
                // Enables the user name box together with the codeword box and its verify box,
                // using the ClientID-based id for the verify box.
                if (_TxtAdminUserName.Visible)
                {
                    sb.AppendLine(@"        $get('" + _TxtAdminUserName.ControlID + @"').disabled = false;");
                    sb.AppendLine(@"        document.getElementById('" + _TxtCurrentAdminCodeword.ControlID + @"').disabled = false; ");
                    sb.AppendLine(@"        document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled = false; ");
                }
            }

            // Enables the codeword box and ticks its enable checkbox when the commit cell is
            // visible.
            if (_TcCommitSettings.Visible)
            {
                if (_TxtCurrentAdminCodeword.Visible)
                {
                    sb.AppendLine(@"            $get('" + _TxtCurrentAdminCodeword.CheckEnabledClientID + @"').checked = true;");
                    sb.AppendLine(@"            $get('" + _TxtCurrentAdminCodeword.ControlID + @"').disabled = false;");
                    if (_ControlMode != AccessControlMode.ConfigSetTask)
                    {
                        sb.AppendLine(@"            $get('" + _TxtCurrentAdminCodeword.VerifyPasswordControlID + @"').disabled = false;");
                    }
                }
                if (_TxtAdminUserName.Visible)
                {
                    sb.AppendLine(@"            $get('" + _TxtAdminUserName.ControlID + @"').disabled = false;");
                    sb.AppendLine(@"            document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword_ctl03').disabled = false; ");
                    sb.AppendLine(@"            document.getElementById('" + this.ClientID + @"__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_VerPass').disabled = false; ");
                }
            }

            sb.AppendLine(@"        }");

            // The commit branch is emitted only when the commit lines above were emitted too. In
            // task mode or when passwords are unsupported, the generated chain ends after the
            // user-specified branch.
            if (_ControlMode != AccessControlMode.ConfigSetTask && _TcCommitSettings.Visible)
            {
                sb.AppendFormat(@"        else if(ctrl.getAttribute('itemValue') == '{0}')", ((int)AdminAccessBase.AdminAccessModeType.CommitSpecified).ToString());
                sb.AppendLine(@"        {");
                if (_CommitTable.Visible)
                {
                    sb.AppendLine(@"            $get('" + _CommitTable.ClientID + @"').disabled = false;");
                }
                if (_TxtCommitAdminUserName.Visible)
                {
                    sb.AppendLine(@"            $get('" + _TxtCommitAdminUserName.ControlID + @"').disabled = false;");
                }
                if (_TxtCommitCurrentAdminPass.Visible)
                {
                    sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.CheckEnabledClientID + @"').checked = true;");
                    sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.ControlID + @"').disabled = false;");
                    sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.VerifyPasswordControlID + @"').disabled = false;");
                }
                if (_TxtNewAdminPassword.Visible)
                {
                    sb.AppendLine(@"            $get('" + _TxtNewAdminPassword.CheckEnabledClientID + @"').checked = true;");
                    sb.AppendLine(@"            $get('" + _TxtNewAdminPassword.ControlID + @"').disabled = false;");
                    sb.AppendLine(@"            $get('" + _TxtNewAdminPassword.VerifyPasswordControlID + @"').disabled = false;");
                }
                // In DeviceEdit the commit user name and current password are disabled again right
                // after being enabled, because Auto is checked on each click. Enabling them is
                // left to MethodAuto(0).
                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                {
                    if (_TxtCommitAdminUserName.Visible)
                    {
                        sb.AppendLine(@"            $get('" + _TxtCommitAdminUserName.ControlID + @"').disabled = true;");
                    }
                    if (_TxtCommitCurrentAdminPass.Visible)
                    {
                        sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.CheckEnabledClientID + @"').checked = false;");
                        sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.ControlID + @"').disabled = true;");
                        sb.AppendLine(@"            $get('" + _TxtCommitCurrentAdminPass.VerifyPasswordControlID + @"').disabled = true;");
                    }
                }
                sb.AppendLine(@"        }");
            }

            // Repeats the Auto and Specific sync from Startup after every radio click. The last
            // closing brace ends the SetDisplay function.
            sb.AppendLine(@"        if(document.getElementById('" + this._RdoCommitSettings.ClientID + @"')!=null){");
            sb.AppendLine(" if (document.getElementById('" + this._RdoCommitSettings.ClientID + @"').checked == true)");
            sb.AppendLine(@"{ ");
            sb.AppendLine(@"        if(document.getElementById('" + this._RdoAuto.ClientID + @"')!=null){");
            sb.AppendLine(@"document.getElementById('" + this._RdoAuto.ClientID + @"').disabled =false;");
            sb.AppendLine(@"document.getElementById('" + this._RdoSpecific.ClientID + @"').disabled =false; }");
            sb.AppendLine(@"}");
            sb.AppendLine(@"else");
            sb.AppendLine(@"{");
            sb.AppendLine(@"        if(document.getElementById('" + this._RdoAuto.ClientID + @"')!=null){");
            sb.AppendLine(@"document.getElementById('" + this._RdoAuto.ClientID + @"').disabled =true;");
            sb.AppendLine(@"document.getElementById('" + this._RdoSpecific.ClientID + @"').disabled =true;}");
            sb.AppendLine(@"}");
            sb.AppendLine(@"}");
            sb.AppendLine(@"}");
            sb.AppendLine("</script>");
            
            return sb.ToString();
        }


        /// <summary>
        /// Pushes the AdminAccess apply result into SetResults before the base class decides
        /// whether there are errors.
        /// </summary>
        public override bool HasErrors()
        {
            // Apply Status
            SetResults(SmartConfigSet.SmartSecurity.AdminAccess.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// Defines NavigateToAdminAccess but does not call it. It reads SelectedSubTabGroup from
        /// the query string; "3" jumps to the password-reset box, and "2" or any other value jumps
        /// to adminAccessBox. Each jump runs after a 2000 ms setTimeout by setting
        /// window.location.hash to the box's ClientID.
        /// </summary>
        private string NavigateToAdminAccess_SubTabGroup()
        {
            System.Text.StringBuilder javaScriptString = new System.Text.StringBuilder();

            javaScriptString.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");
            javaScriptString.AppendLine(" function NavigateToAdminAccess() {");
            javaScriptString.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            javaScriptString.AppendLine(" switch (SelectedSubTabGroup)");
            javaScriptString.AppendLine("{ ");
            javaScriptString.AppendLine(" case '2':");
            javaScriptString.AppendLine(@"setTimeout(function() { window.location.hash = '#" + this.adminAccessBox.ClientID + @"'; }, 2000); ");
            javaScriptString.AppendLine(" return; ");
            javaScriptString.AppendLine(" case '3':");
            javaScriptString.AppendLine(@"setTimeout(function() { window.location.hash = '#" + this.PassResetCtrl1.PassResetBox.ClientID + @"'; }, 2000); ");
            javaScriptString.AppendLine(" return; ");
            javaScriptString.AppendLine(" default:");
            javaScriptString.AppendLine(@"setTimeout(function() { window.location.hash = '#" + this.adminAccessBox.ClientID + @"'; }, 2000); ");
            javaScriptString.AppendLine("return; ");
            javaScriptString.AppendLine("}");
            javaScriptString.AppendLine("}");
            javaScriptString.AppendLine("</script>");
            return javaScriptString.ToString();
        }

    }
}
