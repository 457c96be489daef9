/*
 * Edits an asset's embedded-app action and weblet action inside a config set; outside config set
 * editing it shows only read-only boxes and a platform version label. OnInit picks the visible
 * boxes by ModeType and, in ConfigSetEdit, fills both action dropdowns and registers client
 * scripts that show one panel per chosen action. OnLoad copies the application selection into
 * SmartConfigSet.SmartAsset.EIP, the model the child controls also use, and hands the parsed
 * actions to those children. A server validator and a check in OnPreRender apply the same save
 * rules. SetValues and GetValues move data between model and dropdowns and rebuild the summary
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Asset_EIPCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Starts null, and only the SavedEIPWebletValues property reads or assigns it.
        /// </summary>
        private List<EIPWeblets> _SavedEIPWebletValues;

        /// <summary>
        /// Declared with no subscribers. The forwarding handlers raise it with ?.Invoke, so raising
        /// it while nobody is attached does nothing.
        /// </summary>
        public event System.EventHandler OnEditChange = null;

        /// <summary>
        /// Handle PageInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // The base init runs first, so everything below works on whatever the base class set
            // up during its own init.
            base.OnInit(e);
            // ASP.NET raises ServerValidate when the page is validated on a postback. That happens
            // before OnPreRender, so this check and ValidateOnPrerenderSave are two separate
            // passes over the same rules.
            ValidateSave.ServerValidate += new ServerValidateEventHandler(ValidateSave_ServerValidate);
            // Outside config set editing, only the read-only device boxes and the version label
            // are used. Inside it, only the action box is used.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                // SetValues writes this label's text only outside ConfigSetEdit, so in edit mode
                // the label would otherwise render with no text.
                _LblEIPVersionNumber.Visible = false;
            }
            /// EIP Action Box visibility: visible only for Edit mode control
            if (ModeType == ModeType.ConfigSetEdit)
            {
                this.BoundBox1.Visible = false;
                this.BoundBox3.Visible = false;

            }
            else
            {
                // From here on, the visibility of the action box is what OnInit, OnPreRender and
                // GetSetDisplayScript test instead of ModeType directly.
                this._EIPActions.Visible = false;
            }

            // Child edit events are passed up through this control's OnEditChange, with this
            // control as the sender.
            EipApplicationCtrl1.OnEditChange += new EventHandler(EipApplicationCtrl1_OnEditChange);
            EipEnableDisableWebletCtrl1.OnEditChange += new EventHandler(EipEnableDisableWebletCtrl1_OnEditChange);
            EipWebletUploadCtrl1.OnEditChange += new EventHandler(EipWebletUploadCtrl1_OnEditChange);
            EipRemoveWebletCtrl1.OnEditChange += new EventHandler(EipRemoveWebletCtrl1_OnEditChange);
            EipWebletConfigTemplateCtrl1.OnEditChange += new EventHandler(EipWebletConfigTemplateCtrl1_OnEditChange);

            // The dropdowns and their scripts are set up only when the action box is shown, that
            // is, only in ConfigSetEdit mode.
            if (this._EIPActions.Visible)
            {
                // Items are added during init on every request, before ASP.NET loads the posted
                // form data. That lets the posted selection be matched against them when it is
                // restored.
                FillDropdownEIPApplicationMode();
                FillDropdownEIPWebletMode();
                // Changing the selection runs the client-side panel logic emitted by
                // GetSetDisplayScript, so the application panel shows or hides without a postback.
                _DdEipApplication.AddControlAttrib("onchange", "SetDisplay()");
                _DdEipWeblets.AddControlAttrib("onchange", "SetWebletDisplay()");
                // The handler name gets ClientID appended so it matches the function emitted by
                // GetSetDisplayScript for this instance.
                this._DdEipApplication.ChkEnabledClientScript = "CheckUncheckEIPApplicationControl" + this.ClientID + "(this);";
                // The weblet checkbox handler gets the same per-instance name as the function that
                // GetSetWebletDisplayScript emits for it.
                this._DdEipWeblets.ChkEnabledClientScript = "CheckUncheckEIPWebletControl" + this.ClientID + "(this);";
                // Each script key includes ClientID, so every instance of this control registers
                // its own block and the per-instance checkbox handler names stay distinct.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
                // The last argument is false, so ScriptManager adds no script tags, and both
                // generators write their own opening and closing script tags. Registering the same
                // type and key again in one request keeps only the first block.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetWebletDisplay" + this.ClientID, GetSetWebletDisplayScript(), false);
            }
        }

        /// <summary>
        /// To Fill Dropdown EIP Weblet Mode
        /// </summary>
        private void FillDropdownEIPWebletMode()
        {
            /// Dropdown Model
            _DdEipWeblets.CWWDropDownList.Items.Add(new ListItem("SDE_NO_ACTION", ((int)WebletMode.None).ToString()));
            // Each item's text is a resource key that SetStringTranslation replaces in
            // OnPreRender. Each value is the WebletMode number as a string, which the validators,
            // OnLoad and the client script compare against. The None item must stay first, because
            // the client checkbox handler resets the list to index 0.
            _DdEipWeblets.CWWDropDownList.Items.Add(new ListItem("SDE_APP_CONFIGURATION_TEMPLATE", ((int)WebletMode.AppConfigTemplate).ToString()));
            _DdEipWeblets.CWWDropDownList.Items.Add(new ListItem("SDE_ADD_WORKPLACE_APPS", ((int)WebletMode.AddWebapps).ToString()));
            _DdEipWeblets.CWWDropDownList.Items.Add(new ListItem("SDE_REMOVE_WORKPLACE_APPS", ((int)WebletMode.RemoveWebapps).ToString()));
            _DdEipWeblets.CWWDropDownList.Items.Add(new ListItem("SDE_ENABLEDISABLE_WORKPLACE_APPS", ((int)WebletMode.EnableDisableWebapps).ToString()));
        }

        /// <summary>
        /// To Fill Dropdown EIP Application Mode
        /// </summary>
        private void FillDropdownEIPApplicationMode()
        {
            /// Dropdown Model
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_NO_ACTION", ((int)EIPMode.None).ToString()));
            // Item order here only sets display order. SetDisplay decides panel visibility by
            // comparing the numeric EIPMode values, not positions, and None must stay first for
            // the index-0 reset in the client script.
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_REMOVE_ALL_EIP", ((int)EIPMode.RemoveAllEipApps).ToString()));
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_DISABLE_ALL_EIP", ((int)EIPMode.DisableAllEipApps).ToString()));
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_ENABLE_ALL_EIP", ((int)EIPMode.EnableAllEipApps).ToString()));
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_DELETE_ALL_ADD", ((int)EIPMode.DeleteAllAppAdds).ToString()));
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_REMOVE_EIP_APPLICATIONS1", ((int)EIPMode.RemoveEipApps).ToString()));
            _DdEipApplication.CWWDropDownList.Items.Add(new ListItem("SDE_ADDUPDATE_EIP_APPLICATIONS", ((int)EIPMode.AddUpdateApps).ToString()));
        }

        /// <summary>
        /// Created on first read, so callers never see null unless null is assigned explicitly.
        /// </summary>
        public List<EIPWeblets> SavedEIPWebletValues
        {
            // The ?? assignment creates the list once. Later reads return that same instance, so
            // items added through the getter stay in the field.
            get { return _SavedEIPWebletValues ?? (_SavedEIPWebletValues = new List<EIPWeblets>()); }
            set { _SavedEIPWebletValues = value; }
        }
        /// <summary>
        /// Handle Save validation
        /// </summary>
        protected void ValidateOnPrerenderSave()
        {
            // When HitSave is false the whole method does nothing: no label, validator, HasError
            // or warning image is touched.
            if (this.HitSave)
            {
                // Each list stays null unless the selected action needs it. A null list means "not
                // checked", and only an empty list counts as an error.
                List<EIPApplication> eipAppList = null;
                List<EIPWeblets> eipWebletList = null;
                List<EIPWebletsList> eipWebletsList = null;
                List<EIPWebletsList> webletsToBeRemovedSaved = null;
                // Labels and validators are reset first, so errors from an earlier postback do not
                // stay on screen once the input has been corrected.
                this._LblError.Text = "";
                _LblRemoveWebletError.Text = "";
                _EnableDisableLblWebletError.Text = "";
                _LblWebletError.Text = "";

                this._eipAppCustomValidator.IsValid = true;
                this._WebletCustomValidator.IsValid = true;
                _RemoveWebletCustomValidator.IsValid = true;
                _EnableDisableWebletCustomValidator.IsValid = true;
                /// EIP Validation: Validate whether 'Enable EIP Action' is checked or not
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    // The app list is looked at only while the application action's checkbox is
                    // on. With it off, eipAppList stays null and the app check below is skipped.
                    if (_DdEipApplication.IsEnabled)
                    {
                        // Only these three application actions need a list of chosen embedded
                        // apps. The other actions act on all apps and need no list.
                        if (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.AddUpdateApps ||
                            Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.DeleteAllAppAdds ||
                            (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.RemoveEipApps))
                            eipAppList = this.SmartConfigSet.SmartAsset.EIP.EIPApplicationList;
                    }

                    // Uploaded weblets are filtered by the action they were uploaded for, so files
                    // uploaded under one weblet action are not counted for another.
                    if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AppConfigTemplate)
                        eipWebletList = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate);
                    else
                        if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AddWebapps)
                            eipWebletList = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AddWebapps);


                    if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.RemoveWebapps)
                    {
                        // The list saved for this action is preferred. If it is empty or null, the
                        // full list for the config set is used instead. Entries deleted for this
                        // action are then removed in either case.
                        webletsToBeRemovedSaved = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWebapps))).ToList();
                        if (webletsToBeRemovedSaved == null || (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count == 0))
                        {

                            webletsToBeRemovedSaved = (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).ToList();
                        }
                        // After this filter an empty list means every candidate was deleted. That
                        // case is reported below as "at least one app".
                        webletsToBeRemovedSaved = webletsToBeRemovedSaved.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList();
                    }
                    // Enable/disable builds its list the same way as remove, with the saved list
                    // first and the config set list as fallback. It drops entries marked
                    // IsDeletedForEnableDisable rather than those deleted for removal.
                    if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.EnableDisableWebapps)
                    {
                        eipWebletsList = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.EnableDisableWebapps))).ToList();
                        if (eipWebletsList == null || (eipWebletsList != null && eipWebletsList.Count == 0))
                        {
                            eipWebletsList = (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).ToList();
                        }
                        eipWebletsList = (eipWebletsList.FindAll(x => x.IsDeletedForEnableDisable == false)).ToList();

                    }
                }

                // An enabled add/update, delete-adds or remove action with no embedded apps in the
                // list blocks the save.
                if (eipAppList != null && eipAppList.Count == 0)
                {
                    // Each failing rule overwrites the image tooltip. If both the app rule and a
                    // weblet rule fail, the tooltip shows the weblet message, while each label
                    // keeps its own text.
                    this.HasError = true;
                    this.actionValidatorImage.ToolTip = getString("SDE_MIN1_EIP_APPLICATION1");
                    this._LblError.Text = genErrorText(getString("SDE_MIN1_EIP_APPLICATION1"), IconType.Warning);
                    this._eipAppCustomValidator.IsValid = false;
                }
                // This block sits outside the ConfigSetEdit test. The lists it reads are filled
                // only in that mode, and the config set counts are read afresh here.
                if (_DdEipWeblets.IsEnabled)
                {
                    // Remove mode checks three things in order: the config set has no weblets at
                    // all; every weblet is deleted for removal; or none is tagged for removal. The
                    // last case uses a different message key.
                    if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.RemoveWebapps)

                    {
                        // A config set with no weblets at all fails here first, whatever the saved
                        // list holds. Example: zero weblets for this EIPID gives the first
                        // message, and the later branches are not tried.
                        if (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID).Count == 0)
                        {
                            this.HasError = true;
                            this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP1");
                            this._LblRemoveWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP1"), IconType.Warning);
                            this._RemoveWebletCustomValidator.IsValid = false;
                        }
                        else if (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count == 0)
                        {
                            // Reached when the config set has weblets but the filtered list is
                            // empty. Example: two weblets, both marked IsDeletedForRemoveWeblet,
                            // leave nothing to remove.
                            this.HasError = true;
                            this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP1");
                            this._LblRemoveWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP1"), IconType.Warning);
                            this._RemoveWebletCustomValidator.IsValid = false;
                        }
                        else if (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count > 0)
                        {
                            // For example, three remaining weblets with none tagged for removal
                            // fails; one tagged passes.
                            if (webletsToBeRemovedSaved.FindAll(x => (x.TaggedForRemoval == true)).Count == 0)
                            {
                                this.HasError = true;
                                this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP2");
                                this._LblRemoveWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP2"), IconType.Warning);
                                this._RemoveWebletCustomValidator.IsValid = false;
                            }

                        }
                    }
                    else
                        if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AppConfigTemplate || Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AddWebapps)
                    {
                        // Both the config template and the add actions need at least one uploaded
                        // weblet of the matching mode.
                        if (_DdEipWeblets.IsEnabled && (eipWebletList != null && eipWebletList.Count == 0))
                        {
                            // The list is non-null only when it was built above for this same
                            // action. The IsEnabled test repeats the enclosing one, so a
                            // header-free upload list for the chosen mode is what fails.
                            this.HasError = true;
                            this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP1");
                            this._LblWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP1"), IconType.Warning);
                            this._WebletCustomValidator.IsValid = false;
                        }
                    }
                    else
                    {
                        // Enable/disable fails when no usable entries remain. The message is the
                        // same whether the config set has no weblets or all of them were deleted
                        // for this action.
                        if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.EnableDisableWebapps)
                        {
                            if (_DdEipWeblets.IsEnabled && (eipWebletsList != null && eipWebletsList.Count == 0))
                            {
                                if (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID).Count == 0)
                                {
                                    this.HasError = true;
                                    this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP1");
                                    this._EnableDisableLblWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP1"), IconType.Warning);
                                    this._EnableDisableWebletCustomValidator.IsValid = false;
                                }
                                else if (eipWebletsList != null && eipWebletsList.Count == 0)
                                {
                                    this.HasError = true;
                                    this.actionValidatorImage.ToolTip = getString("SDE_MIN1_WORKPLACE_APP1");
                                    this._EnableDisableLblWebletError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP1"), IconType.Warning);
                                    this._EnableDisableWebletCustomValidator.IsValid = false;
                                }
                            }
                        }
                    }

                }



                // The warning image is shown only when an error was found, and HasErrors then
                // pushes the apply result into the display.
                if (this.HasError)
                {
                    actionValidatorImage.Visible = true;
                    // HasErrors is called here for its SetResults call and its child checks. Its
                    // boolean result is not used by this method.
                    this.HasErrors();
                }
                else
                    actionValidatorImage.Visible = false;
            }
        }

        /// <summary>
        /// Server-side save check. It applies the same rules as ValidateOnPrerenderSave but reports
        /// through args and the individual validators instead of labels.
        /// </summary>
        protected void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // These lists are rebuilt here rather than shared with ValidateOnPrerenderSave. The
            // two methods run at different points of the page lifecycle and share no fields for
            // them.
            List<EIPApplication> eipAppList = null;
            List<EIPWeblets> eipWebletList = null;
            List<EIPWebletsList> eipWebletsList = null;
            List<EIPWebletsList> webletsToBeRemovedSaved = null;
            // Starts valid, and each failed rule only ever sets it to false, so a later rule
            // cannot undo an earlier failure.
            args.IsValid = true;
            // Outside ConfigSetEdit all four lists stay null. Only the weblet rules below that
            // read config set counts directly can then fail.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                if (_DdEipApplication.IsEnabled)
                {
                    if (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.AddUpdateApps ||
                        Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.DeleteAllAppAdds ||
                        (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.RemoveEipApps))
                        eipAppList = this.SmartConfigSet.SmartAsset.EIP.EIPApplicationList;
                }

                if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AppConfigTemplate)
                    eipWebletList = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate);
                else
                    if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AddWebapps)
                    eipWebletList = this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AddWebapps);


                if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.RemoveWebapps)
                {
                    webletsToBeRemovedSaved = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWebapps))).ToList();
                    if (webletsToBeRemovedSaved == null || (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count == 0))
                    {

                        webletsToBeRemovedSaved = (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).ToList();
                    }
                    webletsToBeRemovedSaved = (webletsToBeRemovedSaved.FindAll(x => x.IsDeletedForRemoveWeblet == false)).ToList();
                }
                if (_DdEipWeblets.IsEnabled && Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.EnableDisableWebapps)
                {
                    eipWebletsList = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.EnableDisableWebapps))).ToList();
                    if (eipWebletsList == null || (eipWebletsList != null && eipWebletsList.Count == 0))
                    {
                        eipWebletsList = (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).ToList();
                    }
                    eipWebletsList = (eipWebletsList.FindAll(x => x.IsDeletedForEnableDisable == false)).ToList();
                }
            }

            // Null means the selected action needs no app list, so only a present but empty list
            // fails.
            if (eipAppList != null && eipAppList.Count == 0)
            {
                args.IsValid = false;
                // HasError = !args.IsValid is always true at this point. A failure here therefore
                // also sets the flag that ValidateOnPrerenderSave tests when it decides to show
                // the warning image.
                this.HasError = !args.IsValid;
                this._eipAppCustomValidator.IsValid = false;
            }

            // As in the prerender check, the weblet rules sit outside the mode test and depend
            // only on the weblet checkbox and the selected action.
            if (_DdEipWeblets.IsEnabled)
            {
                if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.RemoveWebapps)

                {
                    // This count is read again from the config set, separately from the list built
                    // above.
                    if (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID).Count == 0)
                    {
                        args.IsValid = false;
                        this.HasError = !args.IsValid;
                        this._RemoveWebletCustomValidator.IsValid = false;
                    }
                    else
                        if (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count == 0)
                        {
                            args.IsValid = false;
                            this.HasError = !args.IsValid;
                            this._RemoveWebletCustomValidator.IsValid = false;
                        }
                        else if (webletsToBeRemovedSaved != null && webletsToBeRemovedSaved.Count >= 0)
                        {
                            // Only reached with a non-empty list, since the empty case was caught
                            // just above. The rule fails when none of the remaining weblets is
                            // tagged for removal, as in the prerender check.
                            if (webletsToBeRemovedSaved.FindAll(x => (x.TaggedForRemoval == true)).Count == 0)
                            {
                                args.IsValid = false;
                                this.HasError = !args.IsValid;
                                this._RemoveWebletCustomValidator.IsValid = false;
                            }
                        }
                }
                else
                {
                    // Config template and add actions share one rule: the uploaded list filtered
                    // to the chosen mode must not be empty. The list is null, and the rule
                    // skipped, only if the action changed since it was built.
                    if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AppConfigTemplate || Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AddWebapps)
                    {

                        if (_DdEipWeblets.IsEnabled && eipWebletList != null && eipWebletList.Count == 0)
                        {
                            args.IsValid = false;
                            this.HasError = !args.IsValid;
                            this._WebletCustomValidator.IsValid = false;
                        }
                    }
                    else
                    {
                        // The last weblet action with a rule is enable/disable. None, or any other
                        // value, passes without a check.
                        if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.EnableDisableWebapps)
                        {
                            if (_DdEipWeblets.IsEnabled && eipWebletsList != null && eipWebletsList.Count == 0)
                            {
                                if (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID).Count == 0)
                                {
                                    args.IsValid = false;
                                    this.HasError = !args.IsValid;
                                    this._EnableDisableWebletCustomValidator.IsValid = false;
                                }
                                else if (eipWebletsList != null && eipWebletsList.Count == 0)
                                {
                                    args.IsValid = false;
                                    this._EnableDisableWebletCustomValidator.IsValid = false;
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Handle Page Load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs before the dropdown selection is copied into the model.
            base.OnLoad(e);
            // Scans the items for the selected one instead of reading SelectedValue. When nothing
            // is selected, neither branch runs and the model keeps its earlier action. Outside
            // ConfigSetEdit the list has no items, because they are only added when the action box
            // is visible, so the loop does nothing.
            for (int i = 0; i < _DdEipApplication.CWWDropDownList.Items.Count; i++)
            {
                // A value of "-1" marks the action as not enabled, but it is still stored as
                // EIPAction.
                if (_DdEipApplication.CWWDropDownList.Items[i].Selected && _DdEipApplication.CWWDropDownList.Items[i].Value != "-1")
                {
                    // Any real action both enables the application action and records its number.
                    // Example: selecting the remove-all item stores its EIPMode number with the
                    // enabled flag true.
                    this.SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled = true;
                    this.SmartConfigSet.SmartAsset.EIP.EIPAction = Convert.ToInt32(_DdEipApplication.CWWDropDownList.Items[i].Value);
                }

                else if (_DdEipApplication.CWWDropDownList.Items[i].Selected && _DdEipApplication.CWWDropDownList.Items[i].Value == "-1")
                {
                    // The flag is cleared, but the action number is still overwritten with the
                    // selected value.
                    this.SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled = false;
                    this.SmartConfigSet.SmartAsset.EIP.EIPAction = Convert.ToInt32(_DdEipApplication.CWWDropDownList.Items[i].Value);
                }
            }
            // The child controls get the selected actions as enums. A missing selection becomes
            // None, and any other value must parse as a member of the enum or Enum.Parse throws.
            EipApplicationCtrl1.EipSelectedAction = _DdEipApplication.CWWDropDownList.SelectedItem == null ? EIPMode.None :
         (EIPMode)Enum.Parse(typeof(EIPMode), this._DdEipApplication.CWWDropDownList.SelectedValue);
            // The same parsed weblet action goes to both the upload control and the config
            // template control, and each of them receives it on every load.
            EipWebletUploadCtrl1.EIPUploadedWebletSelectedAction = _DdEipWeblets.CWWDropDownList.SelectedItem == null ? WebletMode.None :
         (WebletMode)Enum.Parse(typeof(WebletMode), this._DdEipWeblets.CWWDropDownList.SelectedValue);
            EipWebletConfigTemplateCtrl1.EIPUploadedWebletSelectedAction = _DdEipWeblets.CWWDropDownList.SelectedItem == null ? WebletMode.None :
        (WebletMode)Enum.Parse(typeof(WebletMode), this._DdEipWeblets.CWWDropDownList.SelectedValue);
        }

        /// <summary>
        /// All five child handlers raise the same event, so a listener cannot tell which child
        /// changed from the sender.
        /// </summary>
        private void EipApplicationCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange?.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// Same forwarding as the application handler: the sender is replaced by this control and
        /// the event args are always empty.
        /// </summary>
        private void EipEnableDisableWebletCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange?.Invoke(this, EventArgs.Empty);

        }
        private void EipWebletUploadCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange?.Invoke(this, EventArgs.Empty);

        }

        private void EipWebletConfigTemplateCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange?.Invoke(this, EventArgs.Empty);

        }

        private void EipRemoveWebletCtrl1_OnEditChange(object sender, EventArgs e)
        {
            OnEditChange?.Invoke(this, EventArgs.Empty);

        }

        /// <summary>
        /// Validation runs after base prerender and before the dropdown items are translated. The
        /// items still hold their numeric values, because translation changes only their text.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // The base prerender runs before validation, so anything the base does at this stage
            // is finished when the save rules are checked.
            base.OnPreRender(e);

            // Validation here runs after postback event handlers such as uploads or removals in
            // the child controls. The counts it reads therefore include changes made earlier in
            // the same request.
            if (this._EIPActions.Visible)
            {
                ValidateOnPrerenderSave();
                // Items are re-added with key text on every init, so translating them once per
                // request never translates already translated text.
                SetStringTranslation(_DdEipWeblets.CWWDropDownList.Items);
                SetStringTranslation(_DdEipApplication.CWWDropDownList.Items);
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {
                // The navigation script is registered only in config set editing, where the
                // sub-tab anchors exist.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEIP" + this.ClientID, NavigateToEIP_SubTabGroup(), false);
            }
        }

        #region CWWConfigSetBaseCtrl Methods
        /// <summary>
        /// Set UI values from member setting
        /// </summary>
        public override void SetValues()
        {
            // Everything from here to base.SetValues runs only in ConfigSetEdit. The read-only
            // version text is set at the end of the method.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                // The checkbox states come straight from the model flags that OnLoad and GetValues
                // write.
                this._DdEipApplication.IsEnabled = this.SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled;
                // The model action is written back as the dropdown value. If no item has that
                // value, the list control rejects it.
                this._DdEipApplication.CWWDropDownList.SelectedValue = this.SmartConfigSet.SmartAsset.EIP.EIPAction.ToString();
                this._DdEipWeblets.IsEnabled = this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled;
                this._DdEipWeblets.CWWDropDownList.SelectedValue = this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet.ToString();

                ///Enable and Disable dropdownlist
                if (this._DdEipApplication.CWWDropDownList.SelectedValue == ((int)EIPMode.RemoveEipApps).ToString())
                {
                    // This server-side disabling matches what SetDisplay does in the browser when
                    // the remove action is chosen. The page therefore starts in the same state the
                    // script would produce.
                    if (this.EipApplicationCtrl1?.GetEnableButton() != null)
                        this.EipApplicationCtrl1.GetEnableButton().Enabled = false;
                    if (this.EipApplicationCtrl1?.GetDisableButton() != null)
                        this.EipApplicationCtrl1.GetDisableButton().Enabled = false;
                }
                ///Show / Hide page
                if (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.None
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.RemoveAllEipApps
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.DisableAllEipApps
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.EnableAllEipApps)
                    this._EIPAppPanel.Attributes.Add("Style", "display:none");
                // This set of actions and the set just above do not overlap. Example:
                // DisableAllEipApps hides the panel, and RemoveEipApps shows it. A value in
                // neither set adds no style, so the markup's own display applies.
                if (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.AddUpdateApps
                   || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.DeleteAllAppAdds
                   || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.RemoveEipApps)
                    this._EIPAppPanel.Attributes.Add("Style", "display:inline");

                // Exactly one weblet panel is shown for each weblet action, and all are hidden for
                // no action or an unknown value.
                if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AppConfigTemplate)
                {
                    this._EipWebletConfigTemplatePanel.Attributes.Add("Style", "display:inline");
                    this._EIPEnableDisableWebletsPanel.Attributes.Add("Style", "display:none");
                    this._EIPWebletUploadPanel.Attributes.Add("Style", "display:none");
                    this._EIPRemoveWebletPanel.Attributes.Add("Style", "display:none");
                }
                else if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.AddWebapps)
                {
                    this._EipWebletConfigTemplatePanel.Attributes.Add("Style", "display:none");
                    this._EIPEnableDisableWebletsPanel.Attributes.Add("Style", "display:none");
                    this._EIPWebletUploadPanel.Attributes.Add("Style", "display:inline");
                    this._EIPRemoveWebletPanel.Attributes.Add("Style", "display:none");
                }
                else if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.EnableDisableWebapps)
                {
                    this._EipWebletConfigTemplatePanel.Attributes.Add("Style", "display:none");
                    this._EIPEnableDisableWebletsPanel.Attributes.Add("Style", "display:inline");
                    this._EIPWebletUploadPanel.Attributes.Add("Style", "display:none");
                    this._EIPRemoveWebletPanel.Attributes.Add("Style", "display:none");
                }
                else if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.RemoveWebapps)
                {
                    this._EipWebletConfigTemplatePanel.Attributes.Add("Style", "display:none");
                    this._EIPEnableDisableWebletsPanel.Attributes.Add("Style", "display:none");
                    this._EIPWebletUploadPanel.Attributes.Add("Style", "display:none");
                    this._EIPRemoveWebletPanel.Attributes.Add("Style", "display:inline");
                }

                else
                {
                    this._EipWebletConfigTemplatePanel.Attributes.Add("Style", "display:none");
                    this._EIPEnableDisableWebletsPanel.Attributes.Add("Style", "display:none");
                    this._EIPWebletUploadPanel.Attributes.Add("Style", "display:none");
                    this._EIPRemoveWebletPanel.Attributes.Add("Style", "display:none");
                }
                /// Summary Collection
                if (_DdEipApplication.IsEnabled)
                {
                    // These summary calls match those in GetValues except for the second argument,
                    // which is true here and false there.
                    this.AddToSummaryCollection(_DdEipApplication, true, "", null, "", false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdEipApplication);                    
                }
                if (_DdEipWeblets.IsEnabled)
                {

                    this.AddToSummaryCollection(_DdEipWeblets, true, "", null, "", false);
                    // With no weblet action selected, all four weblet summary groups are cleared.
                    // The model-driven branch below still runs afterwards.
                    if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.None)
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                    }

                    // This branch tests the model flag and action, not the dropdown. The two agree
                    // only after the assignments above.
                    if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled)
                    {
                        if (this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.AppConfigTemplate)
                        {
                            // All four weblet summary groups are cleared before the current
                            // action's entries are added, so switching actions leaves no lines
                            // from the previous one.
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            // The filtered upload list is loaded twice, once for the count and
                            // once for the loop. The count only decides between adding lines and
                            // clearing the group.
                            if (this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate).Count > 0)
                            {
                                foreach (var tmpWeblets in this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll
                                    (x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate).ToList())
                                {
                                    // One summary line per uploaded weblet of this mode, shown as
                                    // name:version, for example "Scan:2.1".
                                    this.AddToSummaryCollection(null, true, Common.GetString((tmpWeblets.Name + ":" + tmpWeblets.Version)), null, "Asset_EIP_EIPUploadedWebletsList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            }
                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.AddWebapps)
                        {
                            // Same pattern as the config template branch, but the lines go under
                            // the add group key.
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            if (this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AddWebapps).Count > 0)
                            {
                                foreach (var tmpWeblets in this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll
                                    (x => x.EIPActionMode == (int)WebletMode.AddWebapps).ToList())
                                {
                                    this.AddToSummaryCollection(null, true, Common.GetString((tmpWeblets.Name + ":" + tmpWeblets.Version)), null, "Asset_EIP_EIPAddWebletsList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            }

                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.RemoveWebapps)
                        {

                            // The four groups are cleared before the remove entries are added, as
                            // in the other actions.
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            List<EIPWebletsList> webletsToRemove = null;

                            // Only weblets tagged for removal are summarized. The saved-list
                            // fallback rule used in validation applies here too.
                            webletsToRemove = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWebapps))).FindAll(x => x.TaggedForRemoval == true);
                            if (webletsToRemove == null || (webletsToRemove != null && webletsToRemove.Count == 0))
                            {
                                webletsToRemove = (EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).FindAll(x=>x.TaggedForRemoval==true);
                            }
                            // Entries deleted for removal are dropped after the fallback,
                            // whichever list was used.
                            webletsToRemove = webletsToRemove.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList();
                            if (webletsToRemove != null && webletsToRemove.Count > 0)
                            {
                                foreach (var tmp in webletsToRemove)
                                {
                                    // Each line is the app name, the translated remove word and
                                    // the tag value.
                                    this.AddToSummaryCollection(null, true, Common.GetString(tmp.ApplicationName + ": " + Common.GetString("SDE_REMOVE") + " :" + tmp.TaggedForRemoval.ToString()), null, "Asset_EIP_EIPRemoveWebletList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            }

                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.EnableDisableWebapps)
                        {

                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            List<EIPWebletsList> webletsEnableDisableList = null;
                            // Unlike the remove branch, every non-deleted entry is listed here,
                            // each with its disabled flag, whether it changed or not.
                            webletsEnableDisableList = EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.EnableDisableWebapps));
                            // Here the emptiness test runs before the delete filter, unlike the
                            // remove branch, which filters by tag first.
                            if (webletsEnableDisableList == null || (webletsEnableDisableList != null && webletsEnableDisableList.Count == 0))
                            {
                                webletsEnableDisableList = EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID);
                            }
                            webletsEnableDisableList = webletsEnableDisableList.FindAll(x => x.IsDeletedForEnableDisable == false).ToList();
                            if (webletsEnableDisableList != null && webletsEnableDisableList.Count > 0)
                            {
                                foreach (var tmp in webletsEnableDisableList)
                                {
                                    // For an app named Scan that is disabled, the line is "Scan",
                                    // then ": ", then the translated disable word, then " :", then
                                    // "True".
                                    this.AddToSummaryCollection(null, true, Common.GetString(tmp.ApplicationName + ": " + Common.GetString("SDE_DISABLE") + " :" + tmp.IsDisabled.ToString()),
                                        null, "Asset_EIP_EIPWebletList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            }
                        }
                        else
                        {
                            // Any other weblet action, including None, leaves no weblet summary
                            // lines.
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                        }
                    }
                    else
                    {
                        // Reached when the dropdown checkbox is on but the model flag is off. The
                        // weblet dropdown itself is then removed from the summary together with
                        // all four groups.
                        this.RemoveFromSummaryCollection(_DdEipWeblets);
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                    }

                }
                else
                {
                    // With the weblet checkbox off, the dropdown entry and every weblet group are
                    // removed, so the summary shows nothing for weblets.
                    this.RemoveFromSummaryCollection(_DdEipWeblets);
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                }

                // The base class runs last, after the summary collection has been rebuilt.
                base.SetValues();
            }

            // Outside config set editing, the label shows the device's platform version, or a
            // not-supported text. The &nbsp sequences are written into the label as HTML spacing.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                // Runs in every mode except ConfigSetEdit. The model's IsSupported flag picks
                // between the platform version and the translated not-supported text.
                if (SmartConfigSet.SmartAsset.EIP.IsSupported)
                    _LblEIPVersionNumber.Text = "EIP &nbsp" + getString("SDE_VERSION") + ": &nbsp &nbsp" + SmartConfigSet.SmartAsset.EIP.EIPVersion;
                else
                    _LblEIPVersionNumber.Text = "EIP &nbsp" + getString("SDE_VERSION") + ": &nbsp &nbsp" + getString("SDE_NOT_SUPPORTED_BY");
            }
        }

        /// <summary>
        /// Set member values from UI
        /// </summary>
        public override void GetValues()
        {

            // In device editing the application action is always set to delete-adds, whatever the
            // dropdown shows.
            if (this.ModeType == ModeType.DeviceEdit)
            {
                this.SmartConfigSet.SmartAsset.EIP.EIPAction = (int)EIPMode.DeleteAllAppAdds;
            }
            if (this.ModeType == ModeType.ConfigSetEdit)
            {

                // Both flags are written before the summary logic below reads them. The model
                // tests there therefore agree with the dropdown tests that enclose them.
                this.SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled = this._DdEipApplication.IsEnabled;
                this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled = this._DdEipWeblets.IsEnabled;
                // Int32.Parse throws if the selected value is empty or not a number, so both lists
                // must have a selection by this point.
                this.SmartConfigSet.SmartAsset.EIP.EIPAction = Int32.Parse(this._DdEipApplication.CWWDropDownList.SelectedValue);
                // The weblet action is stored as its number even when the weblet checkbox is off.
                this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet = Int32.Parse(this._DdEipWeblets.CWWDropDownList.SelectedValue);
                if (_DdEipApplication.IsEnabled)
                {
                    // The application dropdown is added to the summary whenever its checkbox is
                    // on, whatever action is selected.
                    this.AddToSummaryCollection(_DdEipApplication, false, "", null, "",false);
                    // Actions that apply to all apps carry no app list, so that summary group is
                    // dropped.
                    if (Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.None
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.RemoveAllEipApps
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.DisableAllEipApps
                    || Convert.ToInt32(_DdEipApplication.CWWDropDownList.SelectedValue) == (int)EIPMode.EnableAllEipApps)
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                    // This flag was set from the same dropdown checkbox just above, so it matches
                    // the enclosing test.
                    if (this.SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled)
                    {
                        if (SmartConfigSet.SmartAsset.EIP.EIPAction == (int)EIPMode.AddUpdateApps ||
                            SmartConfigSet.SmartAsset.EIP.EIPAction == (int)EIPMode.DeleteAllAppAdds ||
                            SmartConfigSet.SmartAsset.EIP.EIPAction == (int)EIPMode.RemoveEipApps)
                        {
                            // An empty list for a list-based action only clears the group here.
                            // Blocking the save in that case is left to the validators.
                            if (SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0)
                            {
                                foreach (EIPApplication eipApp in SmartConfigSet.SmartAsset.EIP.EIPApplicationList)
                                {
                                    // One summary line per app, shown as name:enabled, for example
                                    // "Scan:True".
                                    this.AddToSummaryCollection(null, false, Common.GetString(eipApp.Name + ":" + eipApp.Enabled.ToString()), null, "Asset_EIP_EIPApplicationList",false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                            }
                        }
                        else
                        {
                            // An enabled action that is not one of the three list actions gets no
                            // app lines.
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                        }
                    }
                    else
                    {
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                    }
                }


                else
                {
                    // With the application checkbox off, its dropdown and its app list both leave
                    // the summary.
                    this.RemoveFromSummaryCollection(_DdEipApplication);
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                }

                // Mirrors the weblet block in SetValues, with false as the second argument.
                // Changing one copy without the other makes the summary differ between the load
                // path and the save path.
                if (_DdEipWeblets.IsEnabled)
                {
                    this.AddToSummaryCollection(_DdEipWeblets, false, "", null, "",false);
                    if (Convert.ToInt32(_DdEipWeblets.CWWDropDownList.SelectedValue) == (int)WebletMode.None)
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                        RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                    }

                    // IsEIPWebletEnabled was just set from this same checkbox, so this test
                    // matches the enclosing one.
                    if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled)
                    {
                        if (this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.AppConfigTemplate)
                        {
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            if (this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate).Count > 0)
                            {
                                foreach (var tmpWeblets in this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll
                                    (x => x.EIPActionMode == (int)WebletMode.AppConfigTemplate).ToList())
                                {
                                    this.AddToSummaryCollection(null, false, Common.GetString((tmpWeblets.Name + ":" + tmpWeblets.Version)), null, "Asset_EIP_EIPUploadedWebletsList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            }
                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.AddWebapps)
                        {
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            if (this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll(x => x.EIPActionMode == (int)WebletMode.AddWebapps).Count > 0)
                            {
                                foreach (var tmpWeblets in this.SmartConfigSet.SmartAsset.EIP.LoadUploadedWebletsList().FindAll
                                    (x => x.EIPActionMode == (int)WebletMode.AddWebapps).ToList())
                                {
                                    this.AddToSummaryCollection(null, false, Common.GetString((tmpWeblets.Name + ":" + tmpWeblets.Version)), null, "Asset_EIP_EIPAddWebletsList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            }

                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.RemoveWebapps)
                        {

                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            List<EIPWebletsList> webletsToRemove = null;

                            // As in SetValues, the tag filter runs before the fallback test, and
                            // deleted entries are dropped afterwards.
                            webletsToRemove = (EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWebapps))).FindAll(x => x.TaggedForRemoval == true);
                            if (webletsToRemove == null || (webletsToRemove != null && webletsToRemove.Count == 0))
                            {
                                webletsToRemove = ((EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID)).FindAll(x => x.TaggedForRemoval == true));
                            }
                            webletsToRemove = webletsToRemove.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList();
                            if (webletsToRemove != null && webletsToRemove.Count > 0)
                            {
                                foreach (var tmp in webletsToRemove)
                                {
                                    this.AddToSummaryCollection(null, false, Common.GetString(tmp.ApplicationName + ": " + Common.GetString("SDE_REMOVE") + " :" + tmp.TaggedForRemoval.ToString()), null, "Asset_EIP_EIPRemoveWebletList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            }

                        }
                        else if (this.SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && this.SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (int)WebletMode.EnableDisableWebapps)
                        {

                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                            List<EIPWebletsList> webletsEnableDisableList = null;
                            webletsEnableDisableList = EIPApplication.GetWebletsListfromWebletsSavedList(this.SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.EnableDisableWebapps));
                            if (webletsEnableDisableList == null || (webletsEnableDisableList != null && webletsEnableDisableList.Count == 0))
                            {
                                webletsEnableDisableList = EIPApplication.GetWebletsListByConfigSet(this.SmartConfigSet.SmartAsset.EIP.EIPID);
                            }
                            // Entries deleted for enable/disable are dropped after the fallback,
                            // so the summary lists only the remaining entries with their disabled
                            // flags.
                            webletsEnableDisableList = webletsEnableDisableList.FindAll(x => x.IsDeletedForEnableDisable == false).ToList();
                            if (webletsEnableDisableList != null && webletsEnableDisableList.Count > 0)
                            {
                                foreach (var tmp in webletsEnableDisableList)
                                {
                                    this.AddToSummaryCollection(null, false, Common.GetString(tmp.ApplicationName + ": " + Common.GetString("SDE_DISABLE") + " :" +
                                        tmp.IsDisabled.ToString()), null, "Asset_EIP_EIPWebletList", false);
                                }
                            }
                            else
                            {
                                this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            }
                        }

                        else
                        {
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                            this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                        }
                    }
                    else
                    {
                        this.RemoveFromSummaryCollection(_DdEipWeblets);
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                        this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                    }

                }

                else
                {
                    // Same clearing as in SetValues when the weblet checkbox is off.
                    this.RemoveFromSummaryCollection(_DdEipWeblets);
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPUploadedWebletsList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPAddWebletsList");
                    this.RemoveFromSummaryCollection("Asset_EIP_EIPRemoveWebletList");
                }
            }

            // The proxy child is read explicitly here, before the base class collects the rest.
            this.EIPProxyCtrl1.GetValues();
            // The base class collects its values last, after this control's model fields and
            // summary entries are in place.
            base.GetValues();
        }
        #endregion

        /// <summary>
        /// To set dropdown view Mode
        /// </summary>
        /// <returns></returns>
        private string GetSetDisplayScript()
        {
            // Builds one script block with two functions: a per-instance checkbox handler, and
            // SetDisplay, which shows or hides the application panel and its error label for the
            // selected action.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");
            // The ClientID suffix matches the handler name set on the checkbox in OnInit.
            sb.AppendLine("function CheckUncheckEIPApplicationControl" + this.ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine(" if(!ctrl.checked)");
            sb.AppendLine("{");
            // Clearing the checkbox selects index 0, the no-action item added first in
            // FillDropdownEIPApplicationMode. The panel is then refreshed.
            sb.AppendLine("document.getElementById('" + this._DdEipApplication.ClientID + "__DdEipApplication_DdValue').selectedIndex =0;");
            sb.AppendLine("SetDisplay()");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("SetDisplay()");
            sb.AppendLine("}");
            sb.AppendLine("}");
            // SetDisplay has no ClientID suffix. It is the name that both the onchange attribute
            // set in OnInit and the checkbox handler above call.
            sb.AppendLine("function SetDisplay()");
            sb.AppendLine("{");


            // The element is found by ControlID, while the checkbox handler above builds the id
            // from ClientID plus a fixed suffix. Both ids must still match the rendered markup.
            sb.AppendLine("var e = document.getElementById('" + this._DdEipApplication.ControlID + "');");
            // The option value is a string. Comparing it with a number in the checks below makes
            // JavaScript convert it first, so the string "2" compared with 3 is treated as 2 < 3.
            sb.AppendLine("var value = e.options[e.selectedIndex].value;");

            // This compares numeric enum values, so it depends on their order: values below
            // delete-adds hide the panel, and the range from delete-adds to remove shows it.
            // Reordering EIPMode changes which actions show the list.
            sb.AppendLine(" if(value < " + (int)EIPMode.DeleteAllAppAdds + " )");
            sb.AppendLine(" {");
            // $get is the ASP.NET AJAX shorthand for getElementById, so the page must load that
            // client library.
            sb.AppendLine("     $get('" + this._EIPAppPanel.ClientID + "').style.display = 'none';");

            // Actions that need no app list also hide the error label, so a warning from an
            // earlier selection does not stay visible.
            sb.AppendLine("     $get('" + this._LblError.ClientID + "').style.display = 'none';");

            sb.AppendLine(" }");
            sb.AppendLine(" else if(value >= " + (int)EIPMode.DeleteAllAppAdds + " && value <= " + (int)EIPMode.RemoveEipApps + ")");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EIPAppPanel.ClientID + "').style.display = 'inline';");
            // The grid id is the full rendered path of the child control. Moving this control in
            // the page hierarchy changes that id, and the check then quietly does nothing.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipApplicationCtrl1__EipAppGridview') !=null)");
            sb.AppendLine(" {");
            // More than one row means at least one data row besides the header, so the error label
            // can be hidden.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipApplicationCtrl1__EipAppGridview').rows.length > 1)");
            sb.AppendLine("     $get('" + this._LblError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            // This else belongs to the null check on the grid. If the grid is missing, the label
            // is shown. If the grid has only a header row, nothing changes and the label keeps its
            // current display.
            sb.AppendLine("     $get('" + this._LblError.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");

            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            // Values above RemoveEipApps hide both the panel and the error label.
            sb.AppendLine("     $get('" + this._EIPAppPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._LblError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");

            // The enable/disable button toggling is emitted only when the action box is visible,
            // and only for buttons that exist.
            if (this._EIPActions.Visible)
            {
                // Emitted inside SetDisplay, so the buttons are toggled each time the selection
                // changes, not only when the page loads.
                sb.AppendLine($"  if(value == {(int)EIPMode.RemoveEipApps})");
                sb.AppendLine("  {");

                if (this.EipApplicationCtrl1?.GetEnableButton() != null)
                {
                    // Each button supplies its own script text for disabling or enabling it, and
                    // that text is pasted in as it is.
                    string enablebtnScript = this.EipApplicationCtrl1.GetEnableButton().JavaScript_setDisabled();
                    sb.AppendLine(enablebtnScript);
                }

                if (this.EipApplicationCtrl1?.GetDisableButton() != null)
                {
                    string disablebtnScript = this.EipApplicationCtrl1.GetDisableButton().JavaScript_setDisabled();
                    sb.AppendLine(disablebtnScript);
                }
                sb.AppendLine("  }");
                sb.AppendLine("  else");
                sb.AppendLine("  {");
                if (this.EipApplicationCtrl1?.GetEnableButton() != null)
                {
                    // For every action other than remove, the buttons are re-enabled, undoing an
                    // earlier switch to remove.
                    string enablebtnScript = this.EipApplicationCtrl1.GetEnableButton().JavaScript_setEnabled();
                    sb.AppendLine(enablebtnScript);
                }

                if (this.EipApplicationCtrl1?.GetDisableButton() != null)
                {
                    string disablebtnScript = this.EipApplicationCtrl1.GetDisableButton().JavaScript_setEnabled();
                    sb.AppendLine(disablebtnScript);
                }
                sb.AppendLine("  }");
            }
            // Closes SetDisplay, whether or not the button toggling was emitted.
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits the checkbox handler and SetWebletDisplay for the weblet dropdown. Exactly one
        /// weblet panel and its own error label can be visible for each action.
        /// </summary>
        private string GetSetWebletDisplayScript()
        {
            // Builds the weblet counterpart: a per-instance checkbox handler and SetWebletDisplay,
            // which shows one of four weblet panels.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");
            // The ClientID suffix matches the handler name assigned to the weblet checkbox in
            // OnInit.
            sb.AppendLine("function CheckUncheckEIPWebletControl" + this.ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine(" if(!ctrl.checked)");
            sb.AppendLine("{");
            // Clearing the checkbox selects index 0, the no-action item added first in
            // FillDropdownEIPWebletMode.
            sb.AppendLine("document.getElementById('" + this._DdEipWeblets.ClientID + "__DdEipWeblets_DdValue').selectedIndex =0;");
            sb.AppendLine("SetWebletDisplay()");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("SetWebletDisplay()");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("function SetWebletDisplay()");
            sb.AppendLine("{");


            // Like SetDisplay, the list is found by ControlID, while the checkbox handler uses
            // ClientID with a fixed suffix.
            sb.AppendLine("var e = document.getElementById('" + this._DdEipWeblets.ControlID + "');");
            sb.AppendLine("var value = e.options[e.selectedIndex].value;");

            // Unlike SetDisplay, each action is matched by equality, so this logic does not depend
            // on the order of the WebletMode values.
            sb.AppendLine("if (value == " + (int)WebletMode.AppConfigTemplate + " )");

            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EipWebletConfigTemplatePanel.ClientID + "').style.display = 'inline';");
            sb.AppendLine("     $get('" + this._EIPEnableDisableWebletsPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPWebletUploadPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPRemoveWebletPanel.ClientID + "').style.display = 'none';");
            // Each action checks the grid of its own child control by full rendered id. The config
            // template and upload children each have their own upload grid id.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipWebletConfigTemplateCtrl1__EIPWebletUploadGridview')!=null)");
            sb.AppendLine(" {");
            // A header-only grid (one row) leaves the "at least one" warning visible.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipWebletConfigTemplateCtrl1__EIPWebletUploadGridview').rows.length >1)");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");
            // The remove and enable/disable labels are hidden, so only the label belonging to this
            // action can show.
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine("else if (value == " + (int)WebletMode.AddWebapps + " )");

            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EipWebletConfigTemplatePanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPEnableDisableWebletsPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPWebletUploadPanel.ClientID + "').style.display = 'inline';");
            sb.AppendLine("     $get('" + this._EIPRemoveWebletPanel.ClientID + "').style.display = 'none';");
            // The add action uses the upload control's grid, and its result drives the same shared
            // weblet error label as the config template action.
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipWebletUploadCtrl1__EIPWebletUploadGridview')!=null)");
            sb.AppendLine(" {");
            sb.AppendLine("if(document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipWebletUploadCtrl1__EIPWebletUploadGridview').rows.length >1)");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else if(value == " + (int)WebletMode.RemoveWebapps + " )");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EipWebletConfigTemplatePanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPEnableDisableWebletsPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPWebletUploadPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPRemoveWebletPanel.ClientID + "').style.display = 'inline';");
            // The remove action has its own grid and its own error label, separate from the shared
            // upload label.
            sb.AppendLine("if( document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipRemoveWebletCtrl1__EIPRemoveWebletGridview') !=null)");
            sb.AppendLine(" {");
            sb.AppendLine("if (document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipRemoveWebletCtrl1__EIPRemoveWebletGridview').rows.length > 1)");
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'none';");

            sb.AppendLine(" }");
            sb.AppendLine(" else if(value == " + (int)WebletMode.EnableDisableWebapps + " )");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EipWebletConfigTemplatePanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPEnableDisableWebletsPanel.ClientID + "').style.display = 'inline';");
            sb.AppendLine("     $get('" + this._EIPWebletUploadPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPRemoveWebletPanel.ClientID + "').style.display = 'none';");
            // Enable/disable likewise uses its own grid and label. The other two labels are hidden
            // at the end of this branch.
            sb.AppendLine("if( document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipEnableDisableWebletCtrl1__EIPEnableDisableWebletGridview') !=null)");
            sb.AppendLine(" {");
            sb.AppendLine("if (document.getElementById('ConfigSetTabCtrl1_DTabs_EIPCtrl1_EipEnableDisableWebletCtrl1__EIPEnableDisableWebletGridview').rows.length > 1)");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            // No action, or any unlisted value, hides every weblet panel and every error label.
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + this._EipWebletConfigTemplatePanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._LblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._LblRemoveWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPEnableDisableWebletsPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPWebletUploadPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EIPRemoveWebletPanel.ClientID + "').style.display = 'none';");
            sb.AppendLine("     $get('" + this._EnableDisableLblWebletError.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine(" }");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// The apply result is set before the checks. Because of short-circuit evaluation, the
        /// remaining child checks are skipped once one of them reports an error.
        /// </summary>
        public override bool HasErrors()
        {
            // The apply result is pushed into the display on every call, including calls whose
            // return value is ignored.
            this.SetResults(this.SmartConfigSet.SmartAsset.EIP.ConfigSetApplyResult);
            // The base check comes first, so a base error means no child control is asked.
            return base.HasErrors() || this.EipApplicationCtrl1.HasErrors() || this.EipEnableDisableWebletCtrl1.HasErrors() || this.EipRemoveWebletCtrl1.HasErrors()
                || this.EipWebletUploadCtrl1.HasErrors() || this.EipWebletConfigTemplateCtrl1.HasErrors();
        }
        /// <summary>
        /// Emits NavigateToEIP, which reads the SelectedSubTabGroup query value and jumps to the
        /// matching section. Values 1, 2 and 4, and unknown values, do nothing.
        /// </summary>
        private string NavigateToEIP_SubTabGroup()
        {

            // The registered script only defines NavigateToEIP; nothing in this control calls it.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");
            sb.AppendLine("function NavigateToEIP()");
            sb.AppendLine("{");
            // Relies on a page-level getQuerystringByName function to read the query value.
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");

            // The switch compares strings strictly, so the query value must be exactly the digit
            // text, for example '3', with no spaces.
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");

            // Cases with only a return do nothing, and each case ends with return, so none falls
            // through to the next.
            sb.AppendLine(" case '1':");
            sb.AppendLine(" return ");

            sb.AppendLine("case '2':");
            sb.AppendLine(" return ");

            sb.AppendLine(" case '3':");
            // The target ids come from the child controls' rendered ClientIDs, computed on the
            // server when the script is built.
            sb.AppendLine("if(document.getElementById('" + this.EipApplicationCtrl1._NewEditEIPAppBox.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            // The hash is set after a two-second delay, and only if the target element exists when
            // the script runs.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EipApplicationCtrl1._NewEditEIPAppBox.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '4':");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '5':");
            // Case 5 targets the proxy child's web services element, using the same existence
            // check and delay as case 3.
            sb.AppendLine("if(document.getElementById('" + this.EIPProxyCtrl1.EipWebServices.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPProxyCtrl1.EipWebServices.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '6':");
            // Cases 6 to 9 all target elements of the web services child: its web services element
            // and then three of its boxes.
            sb.AppendLine("if(document.getElementById('" + this.EIPWebServicesCtrl1.EipWebServices.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPWebServicesCtrl1.EipWebServices.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '7':");
            sb.AppendLine("if(document.getElementById('" + this.EIPWebServicesCtrl1.BoundBox1.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPWebServicesCtrl1.BoundBox1.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '8':");
            sb.AppendLine("if(document.getElementById('" + this.EIPWebServicesCtrl1.BoundBox2.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPWebServicesCtrl1.BoundBox2.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '9':");
            sb.AppendLine("if(document.getElementById('" + this.EIPWebServicesCtrl1.BoundBox3.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPWebServicesCtrl1.BoundBox3.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");

            sb.AppendLine(" case '10':");
            // Case 10 targets the cross-origin child's element.
            sb.AppendLine("if(document.getElementById('" + this.EIPCrossOriginCtrl1.EipCrossOrigin.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.EIPCrossOriginCtrl1.EipCrossOrigin.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine("  return ");
            // Any value not listed, including an empty one, returns without moving the page.
            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

    }
}
