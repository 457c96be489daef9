using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib.ConfigurationSet.Security;


namespace Obrefen.CWW
{
    /// <summary>
    /// Admin section for the scan-to-home service. SetValues loads the config set into the
    /// controls, GetValues writes them back, and the emitted scripts keep dependent fields enabled
    /// or disabled in the browser without a postback.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToHome_ScanToHomeCtrl : CWWConfigSetBaseCtrl
    {
        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected BoundBox boxScanToHome;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tableSettings;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnabled;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table SetupTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtFriendlyName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTemplateName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDetermineHomeDirectory;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtNetworkHomePath;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAutoCreateSubdirectory;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSubdirectory;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAppendUsernameToPath;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAutoCreateUsernameDirectory;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table DirectoryStructureTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDirectoryStructure;

        /// <summary>
        /// Lists every field that depends on the service switch _DdEnabled. Its order sets the
        /// order of the comma-separated client ID lists the scripts walk; _DdEnabled itself is not
        /// in it.
        /// </summary>
        private List<Obrefen.CWW.Controls.ConfigSetItemCtrl> _ctrlList = new List<Obrefen.CWW.Controls.ConfigSetItemCtrl>();


        /// <summary>
        /// Created in code rather than markup, so it must be added to Controls in OnInit. Otherwise
        /// it never takes part in page validation and ServerValidate never fires.
        /// </summary>
        private System.Web.UI.WebControls.CustomValidator _CustomValidator = new System.Web.UI.WebControls.CustomValidator();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The handler is attached before the validator joins the control tree, so it is in
            // place for the first validation pass.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            this.Controls.Add(_CustomValidator);

            // Filled in OnInit, after base.OnInit, so the markup-declared fields are already set.
            // Every later step that builds a client ID list reads this list.
            _ctrlList.Add(_TxtFriendlyName);
            _ctrlList.Add(_TxtTemplateName);
            _ctrlList.Add(_DdDetermineHomeDirectory);
            _ctrlList.Add(_TxtNetworkHomePath);
            _ctrlList.Add(_DdAutoCreateSubdirectory);
            _ctrlList.Add(_TxtSubdirectory);
            _ctrlList.Add(_DdAppendUsernameToPath);
            _ctrlList.Add(_DdAutoCreateUsernameDirectory);
            _ctrlList.Add(_DdDirectoryStructure);

            // Value "0" means the home folder is not looked up in LDAP, so a network path must be
            // typed. The label is joined from two resource strings at run time.
            _DdDetermineHomeDirectory.AddItem(new ListItem(getStringUncoded("SDE_NO") + " " + getStringUncoded("SDE_LDAP_DIRECTORY"), "0"), false);
            // Value "1" means LDAP supplies the home folder, so the network path field does not
            // apply.
            _DdDetermineHomeDirectory.AddItem(new ListItem("SDE_LDAP_DIRECTORY", "1"), true);

            // The two layouts differ only in the order of the subdirectory and user-name levels.
            // Their values "0" and "1" are parsed back to an int in GetValues.
            _DdDirectoryStructure.AddItem(new ListItem("SDE_NETWORKSUBDIRECTORYUSER", "0"), true);
            _DdDirectoryStructure.AddItem(new ListItem("SDE_NETWORKUSERSUBDIRECTORY", "1"), true);

            // With DisableIfNotControlTestValue, the network path child is enabled only while this
            // dropdown reads "0". For example, choosing LDAP ("1") disables the path.
            _DdDetermineHomeDirectory.ControlTestValue = "0";
            _DdDetermineHomeDirectory.ControlTestValueAction = Obrefen.CWW.Controls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
            _DdDetermineHomeDirectory.DependChildCtrls.Add(_TxtNetworkHomePath);

            // Dependent children are indented four steps under their parent. Their own check boxes
            // are hidden, because the parent's value governs whether they apply.
            _TxtNetworkHomePath.Indent = true;
            _TxtNetworkHomePath.IndentCount = 4;
            _TxtNetworkHomePath.HideCheckBox = true;

            // Uses the default test-value action. The Yes/No pairings below ("1" enables the
            // child) are kept by SetValues and by the client scripts.
            _DdAutoCreateSubdirectory.ControlTestValue = "0";
            _DdAutoCreateSubdirectory.DependChildCtrls.Add(_TxtSubdirectory);
            _TxtSubdirectory.Indent = true;
            _TxtSubdirectory.IndentCount = 4;
            _TxtSubdirectory.HideCheckBox = true;

            // The user-name folder option depends on appending the user name to the path. It only
            // matters once the name is appended.
            _DdAppendUsernameToPath.ControlTestValue = "0";
            _DdAppendUsernameToPath.DependChildCtrls.Add(_DdAutoCreateUsernameDirectory);
            _DdAutoCreateUsernameDirectory.Indent = true;
            _DdAutoCreateUsernameDirectory.IndentCount = 4;
            _DdAutoCreateUsernameDirectory.HideCheckBox = true;
        }

        /// <summary>
        /// Required-path checks. They run only when the service switch is both applied and set on.
        /// A switched-off service saves with empty paths.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if ((_DdEnabled.IsEnabled) && (_DdEnabled.BoolValue)) 
            {
                // A typed network path is required only when the home-folder choice is applied and
                // set to "not from LDAP" ("0"). An empty string fails; the value is not trimmed,
                // so a single space passes.
                if ((_DdDetermineHomeDirectory.IsEnabled) && (_DdDetermineHomeDirectory.Value == "0"))
                {
                    _TxtNetworkHomePath.ShowError = (_TxtNetworkHomePath.Value.Length == 0);
                    if (_TxtNetworkHomePath.ShowError)
                    {
                        _TxtNetworkHomePath._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtNetworkHomePath._CustomValidator.IsValid = false;
                    }
                }

                // ShowError is recomputed on every validation, so an error from an earlier
                // postback clears once the condition no longer holds.
                _TxtSubdirectory.ShowError =
                    (_DdAutoCreateSubdirectory.IsEnabled) &&
                    (_DdAutoCreateSubdirectory.BoolValue) &&
                    (_TxtSubdirectory.Value.Length == 0);
                // Marking the field's own validator invalid makes Page.IsValid false. The message
                // then shows beside that field, not at the section's validator.
                if (_TxtSubdirectory.ShowError)
                {
                    _TxtSubdirectory._CustomValidator.Text = getString("SDE_BAD_VALUE");
                    _TxtSubdirectory._CustomValidator.IsValid = false;
                }
            }
        }

        #region SetValues/GetValues

        /// <summary>
        /// Copies the config set into the controls. It also decides per field whether its check box
        /// is shown, sets the enabled state, registers the client scripts and fills the summary.
        /// </summary>
        public override void SetValues()
        {
            // The service switch is loaded first. Every field below takes Disabled from its
            // BoolValue, so changing this order would grey fields out against a stale value.
            _DdEnabled.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.ScanToHomeStatusEnabled;
            _DdEnabled.BoolValue = SmartConfigSet.SmartScanService.ScanToHome.ScanToHomeStatusValue;

            _TxtFriendlyName.Disabled = !_DdEnabled.BoolValue;
            // Outside config-set editing a field is always applied, so there is no "apply this
            // setting" check box to show.
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _TxtFriendlyName.HideCheckBox = true;
            _TxtFriendlyName.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.FriendlyNameEnabled;
            _TxtFriendlyName.Value = SmartConfigSet.SmartScanService.ScanToHome.FriendlyNameValue;

            _TxtTemplateName.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _TxtTemplateName.HideCheckBox = true;
            _TxtTemplateName.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.TemplateNameEnabled;
            _TxtTemplateName.Value = SmartConfigSet.SmartScanService.ScanToHome.TemplateNameValue;

            _DdDetermineHomeDirectory.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _DdDetermineHomeDirectory.HideCheckBox = true;
            _DdDetermineHomeDirectory.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryDeterminationEnabled;
            // The stored setting is an enum-like int. It is shown as its number string so it
            // matches the dropdown item values "0" and "1".
            _DdDetermineHomeDirectory.Value = SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryDeterminationValue.ToString();

            _TxtNetworkHomePath.Disabled = !_DdEnabled.BoolValue;
            // Outside ConfigSetEdit, the path is disabled when the service is off, when the
            // home-folder choice is disabled, or when that choice is LDAP ("1").
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _TxtNetworkHomePath.HideCheckBox = true;
                _TxtNetworkHomePath.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryEnabled;
                if (_TxtNetworkHomePath.IsEnabled)
                    _TxtNetworkHomePath.Disabled = (!(_DdEnabled.BoolValue) || _DdDetermineHomeDirectory.Disabled ||
                        (!(_DdDetermineHomeDirectory.Disabled) && (_DdDetermineHomeDirectory.Value == "1"))
                        );
            }
            else
            {
                // In config-set editing, whether the path is applied follows the parent: applied
                // only when the parent is applied and set to "0". The stored HomeDirectoryEnabled
                // flag is not used here.
                _TxtNetworkHomePath.IsEnabled = _DdDetermineHomeDirectory.IsEnabled && (_DdDetermineHomeDirectory.Value == "0");
                _TxtNetworkHomePath.CheckBoxChecked = _TxtNetworkHomePath.IsEnabled;
            }
            // The value is loaded even when the field is disabled, so a saved path survives
            // switching LDAP on and off.
            _TxtNetworkHomePath.Value = SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryValue;

            _DdAutoCreateSubdirectory.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _DdAutoCreateSubdirectory.HideCheckBox = true;
            _DdAutoCreateSubdirectory.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.AutoSubdirectoryCreationEnabled;
            _DdAutoCreateSubdirectory.BoolValue = SmartConfigSet.SmartScanService.ScanToHome.AutoSubdirectoryCreationValue;

            _TxtSubdirectory.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _TxtSubdirectory.HideCheckBox = true;
                _TxtSubdirectory.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.SubdirectoryEnabled;
                if (_TxtSubdirectory.IsEnabled)
                {
                    _TxtSubdirectory.Disabled = (!(_DdEnabled.BoolValue) || _DdAutoCreateSubdirectory.Disabled ||
                        (!(_DdAutoCreateSubdirectory.Disabled) && (_DdAutoCreateSubdirectory.Value == "0")));
                }
            }
            else
            {
                // In config-set editing, the subdirectory text applies only when auto-create is
                // applied and set to Yes.
                _TxtSubdirectory.IsEnabled = _DdAutoCreateSubdirectory.IsEnabled && _DdAutoCreateSubdirectory.BoolValue;
            }
            _TxtSubdirectory.Value = SmartConfigSet.SmartScanService.ScanToHome.SubdirectoryValue;

            _DdAppendUsernameToPath.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _DdAppendUsernameToPath.HideCheckBox = true;
            _DdAppendUsernameToPath.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.AppendUserNameEnabled;
            _DdAppendUsernameToPath.BoolValue = SmartConfigSet.SmartScanService.ScanToHome.AppendUserNameValue;

            _DdAutoCreateUsernameDirectory.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _DdAutoCreateUsernameDirectory.HideCheckBox = true;
                _DdAutoCreateUsernameDirectory.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.AutoUsernameDirectoryCreationEnabled;
                if (_DdAutoCreateUsernameDirectory.IsEnabled)
                    _DdAutoCreateUsernameDirectory.Disabled = (!(_DdEnabled.BoolValue) || 
                        _DdAppendUsernameToPath.Disabled || 
                        (!(_DdAppendUsernameToPath.Disabled) && !(_DdAppendUsernameToPath.BoolValue)));
            }
            else
            {
                // In config-set editing, the user-name folder option applies only when
                // append-user-name is applied and set to Yes.
                _DdAutoCreateUsernameDirectory.IsEnabled = _DdAppendUsernameToPath.IsEnabled && _DdAppendUsernameToPath.BoolValue;
            }
            _DdAutoCreateUsernameDirectory.BoolValue = SmartConfigSet.SmartScanService.ScanToHome.AutoUsernameDirectoryCreationValue;

            _DdDirectoryStructure.Disabled = !_DdEnabled.BoolValue;
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                _DdDirectoryStructure.HideCheckBox = true;
            _DdDirectoryStructure.IsEnabled = SmartConfigSet.SmartScanService.ScanToHome.DirectoryStructureEnabled;
            _DdDirectoryStructure.Value = SmartConfigSet.SmartScanService.ScanToHome.DirectoryStructureValue.ToString();

            // The onchange handler name carries this control's ClientID, so two instances of the
            // section on one page call their own functions. return false stops any further default
            // handling.
            _DdEnabled.AddControlAttrib("Onchange", "SetOnChangeDisplay" + this.ClientID + "(this);return false;");
            // Only the two edit modes get an onchange script, and each gets its own variant. The
            // registration key repeats the function name, so a postback never adds a second copy.
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetOnChangeDisplay" + this.ClientID, GetOnChangeScript(), false);
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetOnChangeDisplay" + this.ClientID, GetOnChangeScriptForDeviceEdit(), false);

            // Script run when the switch's apply check box is toggled. It enables or disables the
            // whole dependent list.
            _DdEnabled.ChkEnabledClientScript = GetCheckEnabledScriptEnabled();
            
            // Script run when the home-folder choice's apply check box is toggled. It re-derives
            // only the network path field.
            _DdDetermineHomeDirectory.ChkEnabledClientScript = GetCheckEnabledDetermineHomeDirectoryScript();

            #region MCF Beacon Tag
            // The summary is filled in the same field order as the page. Dependent fields name
            // their parent, so the summary can tie each child to its switch.
            AddToSummaryCollection(_DdEnabled, true, "", null, "", false);
            AddToSummaryCollection(_TxtFriendlyName, true, "", null, "", false);
            AddToSummaryCollection(_TxtTemplateName, true, "", null, "", false);
            AddToSummaryCollection(_DdDetermineHomeDirectory, true, "", null, "", false);
            AddToSummaryCollection(_TxtNetworkHomePath, true, "", _DdDetermineHomeDirectory, "", false);
            AddToSummaryCollection(_DdAutoCreateSubdirectory, true, "", null, "", false);
            AddToSummaryCollection(_TxtSubdirectory, true, "", _DdAutoCreateSubdirectory, "", false);
            AddToSummaryCollection(_DdAppendUsernameToPath, true, "", null, "", false);
            // The summary lists the user-name folder option only while append-user-name reads "1".
            // Otherwise it is removed, so a stale entry from an earlier pass does not stay.
            if (_DdAppendUsernameToPath.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdAutoCreateUsernameDirectory, true, "", _DdAppendUsernameToPath, "", false); 
            }
            else
            {
                RemoveFromSummaryCollection(_DdAutoCreateUsernameDirectory);
            }
            AddToSummaryCollection(_DdDirectoryStructure, true, "", null, "", false); 
            #endregion

           

            // Called last, so the base class sees controls that already hold their final values
            // and states.
            base.SetValues();
        }


        /// <summary>
        /// Rebuilds the summary from the posted state, then copies every control back into the
        /// config set. The int.Parse calls expect the dropdown values to stay "0" or "1".
        /// </summary>
        public override void GetValues()
        {            
            // The false flag matches the true flag used in SetValues. The same field order and the
            // same conditional rule for the user-name folder entry are kept.
            AddToSummaryCollection(_DdEnabled, false, "", null, "", false);
            AddToSummaryCollection(_TxtFriendlyName, false, "", null, "", false);
            AddToSummaryCollection(_TxtTemplateName, false, "", null, "", false);
            AddToSummaryCollection(_DdDetermineHomeDirectory, false, "", null, "", false);
            AddToSummaryCollection(_TxtNetworkHomePath, false, "", _DdDetermineHomeDirectory, "", false);
            AddToSummaryCollection(_DdAutoCreateSubdirectory, false, "", null, "", false);
            AddToSummaryCollection(_TxtSubdirectory, false, "", _DdAutoCreateSubdirectory, "", false);
            AddToSummaryCollection(_DdAppendUsernameToPath, false, "", null, "", false);
            if (_DdAppendUsernameToPath.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdAutoCreateUsernameDirectory, false, "", _DdAppendUsernameToPath, "", false);
            }
            else
            {
                RemoveFromSummaryCollection(_DdAutoCreateUsernameDirectory);
            }
            AddToSummaryCollection(_DdDirectoryStructure, false, "", null, "", false); 

            SmartConfigSet.SmartScanService.ScanToHome.ScanToHomeStatusEnabled = _DdEnabled.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.ScanToHomeStatusValue = _DdEnabled.BoolValue;
            // In device editing, turning the service off also locks it in the disabled-services
            // security settings, and turning it on unlocks it. This happens only where the device
            // supports that lock.
            if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) && SmartConfigSet.SmartSecurity.DisableServices.ScanToHomeSupported)
                ((Obrefen.CWW.CWWLib.ConfigurationSet.Security.DisableServiceBase)SmartConfigSet.SmartSecurity.DisableServices).ScanToHomeLocked =
                        !_DdEnabled.BoolValue;

            SmartConfigSet.SmartScanService.ScanToHome.FriendlyNameEnabled = _TxtFriendlyName.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.FriendlyNameValue = _TxtFriendlyName.Value;

            SmartConfigSet.SmartScanService.ScanToHome.TemplateNameEnabled = _TxtTemplateName.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.TemplateNameValue = _TxtTemplateName.Value;

            SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryDeterminationEnabled = _DdDetermineHomeDirectory.IsEnabled;
            // Throws FormatException if the posted value is not an integer. The dropdown items
            // only offer "0" and "1".
            SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryDeterminationValue = int.Parse(_DdDetermineHomeDirectory.Value);

            // The enabled flag is saved as shown on the page. In config-set editing SetValues
            // derived it from the parent dropdown.
            SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryEnabled = _TxtNetworkHomePath.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.HomeDirectoryValue = _TxtNetworkHomePath.Value;

            SmartConfigSet.SmartScanService.ScanToHome.AutoSubdirectoryCreationEnabled = _DdAutoCreateSubdirectory.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.AutoSubdirectoryCreationValue = _DdAutoCreateSubdirectory.BoolValue;

            SmartConfigSet.SmartScanService.ScanToHome.SubdirectoryEnabled = _TxtSubdirectory.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.SubdirectoryValue = _TxtSubdirectory.Value;

            SmartConfigSet.SmartScanService.ScanToHome.AppendUserNameEnabled = _DdAppendUsernameToPath.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.AppendUserNameValue = _DdAppendUsernameToPath.BoolValue;

            SmartConfigSet.SmartScanService.ScanToHome.AutoUsernameDirectoryCreationEnabled = _DdAutoCreateUsernameDirectory.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToHome.AutoUsernameDirectoryCreationValue = _DdAutoCreateUsernameDirectory.BoolValue;

            SmartConfigSet.SmartScanService.ScanToHome.DirectoryStructureEnabled = _DdDirectoryStructure.IsEnabled;
            // Same parse rule as the home-folder choice: only "0" or "1" come from the items added
            // in OnInit.
            SmartConfigSet.SmartScanService.ScanToHome.DirectoryStructureValue = int.Parse(_DdDirectoryStructure.Value);
            
            base.GetValues();
        }

        /// <summary>
        /// Apply results must be loaded before reading _DdEnabled.ShowError. SetResults is what
        /// marks the fields with errors.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToHome.ConfigSetApplyResult);

            HasError = _DdEnabled.ShowError;

            return base.HasErrors();
        }


        /// <summary>
        /// A client snippet that mirrors the rule "path enabled only while the choice is enabled
        /// and '0'". It toggles the wrapper, the inner input and the label together, so they never
        /// disagree.
        /// </summary>
        private string GetCheckEnabledDetermineHomeDirectoryScript()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(@"{
                                              var ctrl = $get('" + _DdDetermineHomeDirectory.ControlID + @"');
                                              var childCtrl = $get('" + _TxtNetworkHomePath.ClientID + @"');    
                                               
                                        
                                              if(ctrl && childCtrl)
                                              {                                                  
                                                    if(ctrl.disabled == false && ctrl.value == '0')
                                                    {
                                                        childCtrl.disabled = false;
                                                        $get(childCtrl.getAttribute('ControlID')).disabled = false;
                                                        Label.Set(childCtrl.getAttribute('LabelID'), 'enable'); 
                                                    }
                                                    else
                                                    {
                                                        childCtrl.disabled = true;     
                                                        $get(childCtrl.getAttribute('ControlID')).disabled = true;
                                                        Label.Set(childCtrl.getAttribute('LabelID'), 'disable');   
                                                    }                                           
                                                    
                                              }
                                                
                                          }");

            return sb.ToString();

        }

        /// <summary>
        /// Builds the snippet for the service switch's apply check box. Read-only fields are left
        /// out, so the script never re-enables them.
        /// </summary>
        private string GetCheckEnabledScriptEnabled()
        {
            string ctrlList = "";
            foreach (Obrefen.CWW.Controls.ConfigSetItemCtrl c in _ctrlList)
            {
                if (!c.IsReadOnly)
                {
                    // Only the two edit modes collect IDs. In any other mode the list stays empty
                    // and the method returns an empty string, so no script is attached.
                    if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) ||
                        (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
                        ctrlList += c.ClientID + ",";
                    else
                        continue;
                }
                else
                {
                    continue;
                }
            }

            StringBuilder sb1 = new StringBuilder();
            if (ctrlList.Length > 0)
            {
                // Drops the trailing comma. For example, "a,b," becomes "a,b", so split(',')
                // yields no empty last entry.
                ctrlList = ctrlList.Remove(ctrlList.Length - 1);
                sb1.AppendLine(@"{
                                                  var ctrl = $get('" + _DdEnabled.ControlID + @"');

                                                  var ctrlList = '" + ctrlList + @"';
                                                  var splitCtrlList = ctrlList.split(',');

                                                  if( ((ctrl.disabled == false && ctrl.value == '0')||(ctrl.disabled)))
                                                  {
                                                        var splitCtrlList = ctrlList.split(',');
                                                        RenderChildControlStateDisabled(splitCtrlList);
                                                  }
                                                  else
                                                  {                                                  
                                                        RenderChildControlStateEnabled(splitCtrlList);
                                                  }");
                sb1.AppendLine(@"}");
            }

            return sb1.ToString();

        }

        /// <summary>
        /// Emits SetOnChangeDisplay&lt;ClientID&gt; for config-set editing. It runs whenever the
        /// service switch changes.
        /// </summary>
        private string GetOnChangeScript()
        {
            StringBuilder sb = new StringBuilder();
            string ctrlList = "";
            Obrefen.CWW.Controls.ConfigSetItemCtrl ConfigSetCtrl = _DdEnabled as Obrefen.CWW.Controls.ConfigSetItemCtrl;
            foreach (Obrefen.CWW.Controls.ConfigSetItemCtrl c in _ctrlList)
            {
                if (!c.IsReadOnly)
                {
                    if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) || (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
                    {
                        ctrlList += c.ClientID + ",";
                        // While the switch is not applied, each listed field is also disabled on
                        // the server, so the first render already matches what the script would
                        // do.
                        if (ConfigSetCtrl != null && ConfigSetCtrl.IsEnabled == false)
                        {
                            c.Disabled = true;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            // An empty list stays empty. The script then splits it into one blank entry, which the
            // trim-length check skips.
            if (ctrlList.Length > 0)
            {
                ctrlList = ctrlList.Remove(ctrlList.Length - 1);
            }

            // The script text carries its own script tags, which is why registration passes false
            // for addScriptTags.
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetOnChangeDisplay" + this.ClientID + "(ctrl)");
            sb.AppendLine(@"{
                               var ctrlList = '" + ctrlList + @"';
                               var splitCtrlList = ctrlList.split(',');

                               if(ctrl.value == '1')
                               {
                                    for (i = 0; i < splitCtrlList.length; i++)
                                    {
                                        if(splitCtrlList[i].trim().length > 0)
                                        {
                                            dependCtrl = document.getElementById(splitCtrlList[i].trim()); 
                                            if(dependCtrl != null)
                                            {
                                                dependCtrl.disabled = false;
                                                var checkEnabled = document.getElementById(dependCtrl.getAttribute('checkboxid'));
                                                checkEnabled.disabled = false;
                                                if(!checkEnabled.checked)
                                                {
                                                    Label.Set(dependCtrl.getAttribute('LabelID'),'disable');
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                }
                                                else
                                                {
                                                    Label.Set(dependCtrl.getAttribute('LabelID'),'enable'); 
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = false;
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).checked = true;                                                  
                                                }

       
                                                if(dependCtrl.getAttribute('HideCheckBox') == 'true')
                                                {                  
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = false;
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).checked = true;
                                                    Label.Set(dependCtrl.getAttribute('LabelID'), 'enable');                    
                                                }                                              
                                            }
                                        }
                                    }
                                }
                                else
                                { 
                                    for (i = 0; i < splitCtrlList.length; i++)
                                    {
                                        if(splitCtrlList[i].trim().length > 0)
                                        {
                                            dependCtrl = document.getElementById(splitCtrlList[i].trim());
                                            if(dependCtrl != null)
                                            {
                                                dependCtrl.disabled = true;
                                                document.getElementById(dependCtrl.getAttribute('checkboxid')).disabled = true;
                                                document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                Label.Set(dependCtrl.getAttribute('LabelID'),'disable');
                                               
                                                if(dependCtrl.getAttribute('HideCheckBox') == 'true')
                                                {                       
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                    Label.Set(dependCtrl.getAttribute('LabelID'), 'disable');                        
                                                }
                                                
                                            }
                                        }
                                    }
                                }");

            //For Parental Dependence
            sb.AppendLine("   parentCtrl = $get('" + _DdDetermineHomeDirectory.ControlID + @"');");
            // After the service switch changes, each parent/child pair is re-checked. This stops a
            // child that its parent turned off from being left enabled.
            sb.AppendLine("   childCtrl = $get('" + _TxtNetworkHomePath.ClientID + @"');");
            // Reads the child's ControlID attribute without a null check. The guard below only
            // covers parentCtrl and childCtrl.
            sb.AppendLine("   childCtrlTextBox = $get(childCtrl.getAttribute('ControlID'))");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               { 
                                    if(parentCtrl.disabled == false && parentCtrl.value == '0')
                                    {  
                                        childCtrl.disabled = false;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'enable'); 
                                        childCtrlTextBox.disabled = false;
                                        if(childCtrl.getAttribute('HideCheckBox') == 'true')
                                            document.getElementById(childCtrl.getAttribute('ControlID')).checked = true;
                                        
                                    }
                                    else
                                        { 
                                        childCtrl.disabled = true;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'disable'); 
                                        childCtrlTextBox.disabled = true;
                                        }
                                 
                               }");
            // for AutoCreate SubDirectory
            sb.AppendLine("   parentCtrl = $get('" + _DdAutoCreateSubdirectory.ControlID + @"');");
            // Subdirectory text is enabled only while auto-create is enabled and "1".
            sb.AppendLine("   childCtrl = $get('" + _TxtSubdirectory.ClientID + @"');");
            sb.AppendLine("   childCtrlTextBox = $get(childCtrl.getAttribute('ControlID'))");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               {
                                    if(parentCtrl.disabled == false && parentCtrl.value == '1')
                                    {
                                        childCtrl.disabled = false;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'enable'); 
                                        childCtrlTextBox.disabled = false;
                                    }
                                    else
                                    {
                                        childCtrl.disabled = true;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'disable'); 
                                        childCtrlTextBox.disabled = true;
                                    }
                               }");
            //for Append UserName
            sb.AppendLine("   parentCtrl = $get('" + _DdAppendUsernameToPath.ControlID + @"');");
            // The user-name folder option is enabled only while append-user-name is enabled and
            // "1".
            sb.AppendLine("   childCtrl = $get('" + _DdAutoCreateUsernameDirectory.ClientID + @"');");
            sb.AppendLine("   childCtrlTextBox = $get(childCtrl.getAttribute('ControlID'))");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               {
                                    if(parentCtrl.disabled == false && parentCtrl.value == '1')
                                    {
                                        childCtrl.disabled = false;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'enable'); 
                                        childCtrlTextBox.disabled = false;
                                    }
                                    else
                                    {   
                                        childCtrl.disabled = true;
                                        Label.Set(childCtrl.getAttribute('LabelID'), 'disable'); 
                                        childCtrlTextBox.disabled = true;
                                    }
                                    
                               }");
            // Closes the function opened before the pair checks. Those checks run inside it on
            // every change.
            sb.AppendLine("}");

            sb.AppendLine("</script>");

            return sb.ToString();

        }

        /// <summary>
        /// Device-edit variant of the onchange script. Fields have no apply check boxes here, so it
        /// sets the path and subdirectory fields directly from their parents' values when the
        /// service is turned on.
        /// </summary>
        private string GetOnChangeScriptForDeviceEdit()
        {
            StringBuilder sb = new StringBuilder();
            string ctrlList = "";
            Obrefen.CWW.Controls.ConfigSetItemCtrl ConfigSetCtrl = _DdEnabled as Obrefen.CWW.Controls.ConfigSetItemCtrl;
            foreach (Obrefen.CWW.Controls.ConfigSetItemCtrl c in _ctrlList)
            {
                if (!c.IsReadOnly)
                {
                    if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) || (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
                    {
                        // Same rule as in config-set editing: read-only fields are skipped, and
                        // all fields are disabled on the server while the switch is not applied.
                        ctrlList += c.ClientID + ",";
                        if (ConfigSetCtrl != null && ConfigSetCtrl.IsEnabled == false)
                        {
                            c.Disabled = true;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            if (ctrlList.Length > 0)
            {
                ctrlList = ctrlList.Remove(ctrlList.Length - 1);
            }

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetOnChangeDisplay" + this.ClientID + "(ctrl)");
            sb.AppendLine(@"{
                               var ctrlList = '" + ctrlList + @"';
                               var ParentalNetworkHomePathCtrl = $get('" + _DdDetermineHomeDirectory.ControlID + @"');
                               var NetworkHomePathCtrl = $get('" + _TxtNetworkHomePath.ClientID + @"'); 
                               var ParentalSubdirectoryCtrl = $get('" + _DdAutoCreateSubdirectory.ControlID + @"');
                               var SubdirectoryCtrl = $get('" + _TxtSubdirectory.ClientID + @"'); 
                               var splitCtrlList = ctrlList.split(',');

                               if(ctrl.value == '1')
                               {
                               
                                    for (i = 0; i < splitCtrlList.length; i++)
                                    {

                                        if(splitCtrlList[i].trim().length > 0)
                                        {
                                            dependCtrl = document.getElementById(splitCtrlList[i].trim()); 
                                            if(dependCtrl != null)
                                            {
                                                dependCtrl.disabled = false;
   
                                                if(!ctrl.checked)
                                                {
                                                    Label.Set(dependCtrl.getAttribute('LabelID'),'disable');
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                }
                                                else
                                                {
                                                    Label.Set(dependCtrl.getAttribute('LabelID'),'enable'); 
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = false;
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).checked = true;                                                   
                                                }

       
                                                if(dependCtrl.getAttribute('HideCheckBox') == 'true')
                                                {                       
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = false;
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).checked = true;
                                                    Label.Set(dependCtrl.getAttribute('LabelID'), 'enable');                        
                                                }                                              
                                            }
                                        }
                                    }
                                    if(ParentalNetworkHomePathCtrl.value == '0')
                                    {
                                        NetworkHomePathCtrl.disabled = false;
                                        $get(NetworkHomePathCtrl.getAttribute('ControlID')).disabled = false; 
                                    }
                                    else
                                    {
                                        NetworkHomePathCtrl.disabled = true;
                                        $get(NetworkHomePathCtrl.getAttribute('ControlID')).disabled = true; 
                                    }
                                    if(ParentalSubdirectoryCtrl.value == '0')
                                    {
                                        SubdirectoryCtrl.disabled = true;
                                        $get(SubdirectoryCtrl.getAttribute('ControlID')).disabled = true; 
                                    }
                                    else
                                    {
                                        SubdirectoryCtrl.disabled = false;
                                        $get(SubdirectoryCtrl.getAttribute('ControlID')).disabled = false; 
                                    }
                                }
                                else
                                { 
                                    for (i = 0; i < splitCtrlList.length; i++)
                                    {
                                        if(splitCtrlList[i].trim().length > 0)
                                        {
                                            dependCtrl = document.getElementById(splitCtrlList[i].trim());
                                            if(dependCtrl != null)
                                            {
                                                dependCtrl.disabled = true;
                                                document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                Label.Set(dependCtrl.getAttribute('LabelID'),'disable');
                                               
                                                if(dependCtrl.getAttribute('HideCheckBox') == 'true')
                                                {                       
                                                    document.getElementById(dependCtrl.getAttribute('ControlID')).disabled = true;
                                                    Label.Set(dependCtrl.getAttribute('LabelID'), 'disable');                        
                                                }
                                                
                                            }
                                        }
                                    }
                                }");

            //for Parental Dependence
            sb.AppendLine("   parentCtrl = $get('" + _DdDetermineHomeDirectory.ControlID + @"');");
            // Here only the child wrapper is toggled; the inner input is set by the block inside
            // the function above.
            sb.AppendLine("   childCtrl = $get('" + _TxtNetworkHomePath.ClientID + @"');");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               { 
                                    if(parentCtrl.disabled == false && parentCtrl.value == '0')
                                    {
                                        childCtrl.disabled = false;
                                        if(childCtrl.getAttribute('HideCheckBox') == 'true')
                                            document.getElementById(childCtrl.getAttribute('ControlID')).checked = true;
                                        
                                    }
                                    else
                                        childCtrl.disabled = true;
                                 
                               }");
            // for AutoCreate SubDirectory
            sb.AppendLine("   parentCtrl = $get('" + _DdAutoCreateSubdirectory.ControlID + @"');");
            sb.AppendLine("   childCtrl = $get('" + _TxtSubdirectory.ClientID + @"');");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               {
                                    if(parentCtrl.disabled == false && parentCtrl.value == '1')
                                        childCtrl.disabled = false;
                                    else
                                        childCtrl.disabled = true;
                               }");
            //for Append UserName
            sb.AppendLine("   parentCtrl = $get('" + _DdAppendUsernameToPath.ControlID + @"');");
            sb.AppendLine("   childCtrl = $get('" + _DdAutoCreateUsernameDirectory.ClientID + @"');");

            sb.AppendLine(@"   if(parentCtrl && childCtrl) 
                               {
                                    if(parentCtrl.disabled == false && parentCtrl.value == '1')
                                        childCtrl.disabled = false;
                                    else
                                        childCtrl.disabled = true;
                                    
                               }");
            sb.AppendLine("}");

            sb.AppendLine("</script>");

            return sb.ToString();

        }

        #endregion

        /// <summary>
        /// The startup script is registered on every render, keyed by ClientID, so it is emitted
        /// once per section instance.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Registering the Script for Action On Load. 
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToScanToHome" + this.ClientID, NavigateToScanToHome_SubTabGroup(), false);
            base.OnPreRender(e);
        }


        /// <summary>
        /// Defines NavigateToScanToHome, which scrolls to a box according to the
        /// SelectedSubTabGroup query value: "1" goes to the applicable-settings box and "2" to the
        /// scan-to-home box. Any other value, or none, does nothing.
        /// </summary>
        private string NavigateToScanToHome_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine(" function NavigateToScanToHome() {");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            // The jump waits 2000 ms, so the target box is rendered before the hash is set. A
            // shorter delay may scroll to a box that is not there yet.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxScanToHome.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");

            sb.AppendLine("</script>");
            return sb.ToString();

        }
    }
}
