using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ConfigurationSet = Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.VELVELIN;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_Default_AlertNotification : CWW.CWWConfigSetBaseCtrl
    {
        #region Private Members

        private CustomValidator ScanDiskPageQty = new CustomValidator();
        private CustomValidator emailValidator = new CustomValidator();

        #endregion

        #region Override Methods
        /// <summary>
        /// The list items, defaults and dependency links are built on every request in OnInit. That
        /// runs before view state and postback data are applied, so the posted selections can be
        /// restored onto these items.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Initialise drop down list items for toner level criteria combo list boxes for printer device
            SetupDropdownList();

            // These defaults only apply until SetValues copies the stored values over them. They
            // must be values added by SetupDropdownList, which here are 0 to 20.
            _DdToner.DdValue.SelectedValue = "8";
            _DdDrumCatridges.DdValue.SelectedValue = "10";
            _DdSecondBiasTransferRoll.DdValue.SelectedValue = "10";
            _DdTransferBeltCleaner.DdValue.SelectedValue = "10";

            _DdDisplayScanDiskWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_10_SCANNED_PAGES", "10"),true);
            _DdDisplayScanDiskWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_30_SCANNED_PAGES", "30"), true);
            _DdDisplayScanDiskWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_CUSTOM", "0"), true);
            _DdDisplayScanDiskWarnings.DdValue.SelectedValue = "30";

            // The custom page text box is enabled only while the list holds "0", the custom item.
            // The browser script from GetScanDiskCustomWarningOnJS applies the same rule on
            // change.
            _DdDisplayScanDiskWarnings.ControlTestValue = "0";
            _DdDisplayScanDiskWarnings.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
            _DdDisplayScanDiskWarnings.DependChildCtrls.Add(_TxtCustomWarning);

            ScanDiskPageQty.ServerValidate += new ServerValidateEventHandler(ScanDiskPageQty_ServerValidate);
            // Each validator must be in the control tree, or its ServerValidate event never fires
            // during page validation.
            Controls.Add(ScanDiskPageQty);



            emailValidator.ServerValidate += new ServerValidateEventHandler(emailValidator_ServerValidate);
            Controls.Add(emailValidator);

            _DdDisplayStatusLED.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "2"), true);
            _DdDisplayStatusLED.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);

            _DdEnableSounds.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "2"), true);
            _DdEnableSounds.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);

            // The six volume lists depend on sounds being "1", which is YES. Any other value
            // disables them.
            _DdEnableSounds.ControlTestValue = "1";
            _DdEnableSounds.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
            _DdEnableSounds.DependChildCtrls.Add(_DdTouch);
            _DdEnableSounds.DependChildCtrls.Add(_DdJobCompletion);
            _DdEnableSounds.DependChildCtrls.Add(_DdLogin);
            _DdEnableSounds.DependChildCtrls.Add(_DdFaultAlert);
            _DdEnableSounds.DependChildCtrls.Add(_DdPower);
            _DdEnableSounds.DependChildCtrls.Add(_DdEnergySaver);

            // The volume levels run from 0 to 5 inclusive, six items per list, with value equal to
            // text.
            for (int loopindex = 0; (loopindex <= 5); loopindex++)
            {
                _DdTouch.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                _DdJobCompletion.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                _DdLogin.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                _DdFaultAlert.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                _DdPower.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                _DdEnergySaver.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
            }

        }

        /// <summary>
        /// Validate user input in the custom warning page qty field so that it is not left empty
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void ScanDiskPageQty_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Operator precedence makes this (ConfigSetEdit AND checkbox ticked) OR DeviceEdit, so
            // in device edit the custom page quantity is checked even when no checkbox is ticked.
            // In every other mode nothing is checked here.
            if ((ModeType == ModeType.ConfigSetEdit) && (_DdDisplayScanDiskWarnings.CheckBoxChecked) || ModeType == ModeType.DeviceEdit)
            {
                // "0" is the value of the SDE_CUSTOM item added in OnInit. The text box only
                // matters when that item is selected.
                if ((_DdDisplayScanDiskWarnings.Value == "0"))
                {
                    // "-1" counts as empty because SetValues reads -1 as the stored value meaning
                    // no custom quantity. Only an empty or "-1" entry is rejected here. Range or
                    // numeric checks are not made in this handler.
                    if ((_TxtCustomWarning.Value.Length == 0) || _TxtCustomWarning.Value == "-1")
                    {
                        _TxtCustomWarning._CustomValidator.Text = getString("SDE_REQUIRED");
                        // The failure is set on the field's own validator, not on args, so this
                        // CustomValidator's own args.IsValid stays true.
                        _TxtCustomWarning._CustomValidator.IsValid = false;
                        _TxtCustomWarning.ShowError = true;
                    }
                }

            }
        }

        /// <summary>
        /// Validate user input in the email address text boxes to make sure each is
        /// 1) Not empty
        /// 2) In valid email format
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void emailValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // In config set edit a field is validated only when its checkbox is ticked. In device
            // edit the flag is read from the stored config set instead. The same pattern repeats
            // for the three software update addresses below.
            if ((ModeType == ModeType.ConfigSetEdit && _ReplyEMailAddress.CheckBoxChecked) || (ModeType == ModeType.DeviceEdit && ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ReplyToEmailEnabled))
            {
                if (_ReplyEMailAddress.Value.Length == 0)
                {
                    _ReplyEMailAddress._CustomValidator.Text = getString("SDE_REQUIRED");
                    _ReplyEMailAddress._CustomValidator.IsValid = false;
                    _ReplyEMailAddress.ShowError = true;
                }
                else
                {      
                    // ShowError is set before IsValid, so a valid address also clears an error
                    // flag left from an earlier postback.
                    _ReplyEMailAddress.ShowError = !ValidateEMailAddress(_ReplyEMailAddress.Value);
                    // This test is always true inside the outer condition, since only those two
                    // modes can reach it. It is kept so the reply address behaves exactly like the
                    // other three.
                    if ((ModeType == ModeType.DeviceEdit) || (ModeType == ModeType.ConfigSetEdit))
                    {
                        if (_ReplyEMailAddress.ShowError)
                        {
                            _ReplyEMailAddress._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS3");
                            _ReplyEMailAddress._CustomValidator.IsValid = false;
                        }
                    }
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _SUEmailAddress1.CheckBoxChecked) || (ModeType == ModeType.DeviceEdit && ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress1Enabled))
            {
                if (_SUEmailAddress1.Value.Length == 0)
                {
                    _SUEmailAddress1._CustomValidator.Text = getString("SDE_REQUIRED");
                    _SUEmailAddress1._CustomValidator.IsValid = false;
                    _SUEmailAddress1.ShowError = true;
                }
                else
                {
                    _SUEmailAddress1.ShowError = !ValidateEMailAddress(_SUEmailAddress1.Value);
                    if (_SUEmailAddress1.ShowError)
                    {
                        _SUEmailAddress1._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS3");
                        _SUEmailAddress1._CustomValidator.IsValid = false;
                    }
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _SUEmailAddress2.CheckBoxChecked) || (ModeType == ModeType.DeviceEdit && ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress2Enabled))
            {
                if (_SUEmailAddress2.Value.Length == 0)
                {
                    _SUEmailAddress2._CustomValidator.Text = getString("SDE_REQUIRED");
                    _SUEmailAddress2._CustomValidator.IsValid = false;
                    _SUEmailAddress2.ShowError = true;
                }
                else
                {
                    _SUEmailAddress2.ShowError = !ValidateEMailAddress(_SUEmailAddress2.Value);
                    if (_SUEmailAddress2.ShowError)
                    {
                        _SUEmailAddress2._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS3");
                        _SUEmailAddress2._CustomValidator.IsValid = false;
                    }
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _SUEmailAddress3.CheckBoxChecked) || (ModeType == ModeType.DeviceEdit && ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress3Enabled))
            {
                if (_SUEmailAddress3.Value.Length == 0)
                {
                    _SUEmailAddress3._CustomValidator.Text = getString("SDE_REQUIRED");
                    _SUEmailAddress3._CustomValidator.IsValid = false;
                    _SUEmailAddress3.ShowError = true;
                }
                else
                {
                    _SUEmailAddress3.ShowError = !ValidateEMailAddress(_SUEmailAddress3.Value);
                    if (_SUEmailAddress3.ShowError)
                    {
                        _SUEmailAddress3._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS3");
                        _SUEmailAddress3._CustomValidator.IsValid = false;
                    }
                }
            }
        }


      
        #endregion

        #region Entry And Exit Stub
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
            // The hint shows the allowed custom range as 0 to 75 pages. It is left off in device
            // properties, which is read only.
            if (ModeType != ModeType.DeviceProperties)
            {
                _TxtCustomWarning.ControlHint = String.Format(getString("SDE_FMTSTRFMTSTR_PAGES"), 0, 75);
            }
            base.OnPreRender(e);


            // The key includes ClientID so that several instances of this control on one page each
            // register their own script.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetScanDiskCustomWarningOnJS" + this.ClientID, this.GetScanDiskCustomWarningOnJS(), false);

            // "return false" stops the change event from doing anything further once the text box
            // has been enabled or disabled.
            _DdDisplayScanDiskWarnings.AddControlAttrib("onchange", "EnableDisableScanDiskCustomWarningOnChange" + this.ClientID + "();return false;");

            // Literal "\n" sequences in the resource text are removed for single-line display in
            // the foot note.
            FootNote1.Text = getString("SDE_LOW_SUPPLY_WARNING").Replace("\\n", "");

            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupAlertNotification" + this.ClientID, NavigateToGroupAlertNotification_SubTabGroup(), false);
        }

        #endregion

        #region Implementation Stubs
        /// <summary>
        /// Fills the supply level and low supply warning drop down lists with their selectable values.
        /// </summary>
        private void SetupDropdownList()
        {
            // For a printer a supply list gets its 0 to 20 items only when the stored config set
            // enables that supply. A disabled supply list keeps no items, so setting its Value to
            // a number later may find no matching item. Non-printers always get every list.
            if (IsPrinter)
            {
                if (((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DrumCartridgesEnabled)
                {
                    // The condition loopindex < 21 gives thresholds 0 to 20.
                    for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdDrumCatridges.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                    }
                }
                if (((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TonerEnabled)
                {
                    for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdToner.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                    }
                }
                if (((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TransferBeltCleanerEnabled)
                {
                    for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdTransferBeltCleaner.AddItem(new System.Web.UI.WebControls.ListItem((loopindex.ToString()), loopindex.ToString()), true);
                    }
                }
                if (((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SecondBiasTransferRollEnabled)
                {
                    for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdSecondBiasTransferRoll.AddItem(new System.Web.UI.WebControls.ListItem((loopindex.ToString()), loopindex.ToString()), true);
                    }
                }
                if (((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).LowSupplyWarningAlertEnabled)
                {
                    // The list is cleared before filling so that any items already present do not
                    // show up twice. The values are 0 for do not suppress, 1 for suppress
                    // warnings, and 2 for toner only.
                    _DdDisplayLowTonerWarnings.DdValue.Items.Clear();
                    _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DO_NOT_SUPPRESS1", "0"), true);
                    _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SUPPRESS_WARNINGS", "1"), true);
                    _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SUPPRESS_TONER_ONLY", "2"), true);
                }
            }
            else
            {
               
                for (int loopindex = 0; (loopindex < 21); loopindex++)
                {
                    _DdDrumCatridges.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
               }
                for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdToner.AddItem(new System.Web.UI.WebControls.ListItem(loopindex.ToString(), loopindex.ToString()), true);
                    }
                for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdTransferBeltCleaner.AddItem(new System.Web.UI.WebControls.ListItem((loopindex.ToString()), loopindex.ToString()), true);
                    }
                for (int loopindex = 0; (loopindex < 21); loopindex++)
                    {
                        _DdSecondBiasTransferRoll.AddItem(new System.Web.UI.WebControls.ListItem((loopindex.ToString()), loopindex.ToString()), true);
                    }
                _DdDisplayLowTonerWarnings.DdValue.Items.Clear();
                _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DO_NOT_SUPPRESS1", "0"), true);
                _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SUPPRESS_WARNINGS", "1"), true);
                _DdDisplayLowTonerWarnings.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SUPPRESS_TONER_ONLY", "2"), true);
              
            }
        }


        public override void SetValues()
        {
            // When there is no config set, only base.SetValues runs, and the controls keep their
            // OnInit defaults.
            if (SmartConfigSet != null)
            {
               

                _DdToner.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TonerEnabled;
                _DdToner.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TonerValue.ToString();

                _DdSecondBiasTransferRoll.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SecondBiasTransferRollEnabled;
                _DdSecondBiasTransferRoll.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SecondBiasTransferRollValue.ToString();

                _DdTransferBeltCleaner.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TransferBeltCleanerEnabled;
                _DdTransferBeltCleaner.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TransferBeltCleanerValue.ToString();

                _DdDrumCatridges.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DrumCartridgesEnabled;
                _DdDrumCatridges.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DrumCartridgesValue.ToString();

                _DdDisplayLowTonerWarnings.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).LowSupplyWarningAlertEnabled;
                _DdDisplayLowTonerWarnings.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).LowSupplyWarningAlert.ToString();

                _ReplyEMailAddress.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ReplyToEmailEnabled;
                _ReplyEMailAddress.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ReplyToEmailAddress.ToString();

                _DdDisplayScanDiskWarnings.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningEnabled;
                _DdDisplayScanDiskWarnings.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningPages.ToString();

                // Only 10 and 30 are preset list values. Any other stored number is a custom
                // quantity and goes down the final branch, with the list set to the custom item.
                if (_DdDisplayScanDiskWarnings.Value == "10" || _DdDisplayScanDiskWarnings.Value == "30")
                {
                    _DdDisplayScanDiskWarnings.DdValue.SelectedValue = _DdDisplayScanDiskWarnings.Value;
                    if (ModeType == ModeType.DeviceProperties)
                    {
                        _TxtCustomWarning.Visible = false;
                    }
                    if (ModeType == ModeType.DeviceEdit)
                    {
                        _TxtCustomWarning.Disabled = true;
                    }
                }
                else if (_DdDisplayScanDiskWarnings.Value == "-1")
                {
                    _DdDisplayScanDiskWarnings.DdValue.SelectedValue = "30";
                    if (ModeType != ModeType.ConfigSetEdit)
                    {
                        // Outside config set edit the custom text box is shown only when the scan
                        // disk setting itself is enabled on the device.
                        _TxtCustomWarning.Visible = _DdDisplayScanDiskWarnings.IsEnabled;
                    }
                    else
                    {
                        _TxtCustomWarning.Value = "30";
                    }

                }
                else
                {
                    _DdDisplayScanDiskWarnings.DdValue.SelectedValue = "0";

                    // This holds the stored custom page count. For example, 50 selects
                    // "SDE_CUSTOM" (value "0") and shows 50 in the text box.
                    _TxtCustomWarning.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningPages.ToString();
                }
                _DdDisplayStatusLED.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DisplayStatusLEDEnabled;
                _DdDisplayStatusLED.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DisplayStatusLED.ToString();

                _DdEnableSounds.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).EnableSoundsEnabled;
                _DdEnableSounds.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).EnableSounds.ToString();

                _DdTouch.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundTouchEnabled;
                _DdTouch.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundTouch.ToString();

                _DdJobCompletion.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundJobCompletionEnabled;
                _DdJobCompletion.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundJobCompletion.ToString();

                _DdLogin.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundLoginEnabled;
                _DdLogin.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundLogin.ToString();

                _DdFaultAlert.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundFaultAlertEnabled;
                _DdFaultAlert.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundFaultAlert.ToString();


                _DdPower.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundPowerEnabled;
                _DdPower.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundPower.ToString();

                _DdEnergySaver.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundEnergySaverEnabled;
                _DdEnergySaver.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundEnergySaver.ToString();

                _SUEmailAddress1.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress1Enabled;
                _SUEmailAddress1.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress1Value.ToString();

                _SUEmailAddress2.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress2Enabled;
                _SUEmailAddress2.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress2Value.ToString();

                _SUEmailAddress3.IsEnabled = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress3Enabled;
                _SUEmailAddress3.Value = ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress3Value.ToString();
                
                AddToSummaryCollection(_DdToner, true, "", null, "", false);
                AddToSummaryCollection(_DdSecondBiasTransferRoll, true, "", null, "", false);
                AddToSummaryCollection(_DdTransferBeltCleaner, true, "", null, "", false);
                AddToSummaryCollection(_DdDrumCatridges, true, "", null, "", false);
                AddToSummaryCollection(_DdDisplayLowTonerWarnings, true, "", null, "", false);
                AddToSummaryCollection(_ReplyEMailAddress, true, "", null, "", false);
                AddToSummaryCollection(_SUEmailAddress1, true, "", null, "", false);
                AddToSummaryCollection(_SUEmailAddress2, true, "", null, "", false);
                AddToSummaryCollection(_SUEmailAddress3, true, "", null, "", false);
                // This compares the item text, not its value, so it depends on the resource key
                // "SDE_CUSTOM" staying the raw item text. If SelectedItem is null, this throws.
                if (_DdDisplayScanDiskWarnings.DdValue.SelectedItem.Text == "SDE_CUSTOM")
                {
                    AddToSummaryCollection(_DdDisplayScanDiskWarnings, true, getString("SDE_CUSTOM_PAGE_QTY") + ": " + _TxtCustomWarning.Value, null, "", false);
                }
                else
                {
                    AddToSummaryCollection(_DdDisplayScanDiskWarnings, true, "", null, "", false);
                }
                AddToSummaryCollection(_DdDisplayStatusLED, true, "", null, "", false);


                AddToSummaryCollection(_DdEnableSounds, true, "", null, "", false);

                // "1" is the YES value of _DdEnableSounds. The six volume rows appear in the
                // summary only while sounds are on and are removed otherwise, so stale rows do not
                // stay.
                if (_DdEnableSounds.DdValue.SelectedValue == "1")
                {
                    AddToSummaryCollection(_DdTouch, true, "", _DdEnableSounds, "", false);
                    AddToSummaryCollection(_DdJobCompletion, true, "", _DdEnableSounds, "", false);
                    AddToSummaryCollection(_DdLogin, true, "", _DdEnableSounds, "", false);
                    AddToSummaryCollection(_DdFaultAlert, true, "", _DdEnableSounds, "", false);
                    AddToSummaryCollection(_DdPower, true, "", _DdEnableSounds, "", false);
                    AddToSummaryCollection(_DdEnergySaver, true, "", _DdEnableSounds, "", false);
                }
                else
                {
                    RemoveFromSummaryCollection(_DdTouch);
                    RemoveFromSummaryCollection(_DdJobCompletion);
                    RemoveFromSummaryCollection(_DdLogin);
                    RemoveFromSummaryCollection(_DdFaultAlert);
                    RemoveFromSummaryCollection(_DdPower);
                    RemoveFromSummaryCollection(_DdEnergySaver);
                }
            }
            base.SetValues();
        }

        public override void GetValues()
        {
            // This is the same text-based test as in SetValues. The custom quantity is shown in
            // the summary line only when the custom item is selected.
            if (_DdDisplayScanDiskWarnings.DdValue.SelectedItem.Text == "SDE_CUSTOM")
            {
                AddToSummaryCollection(_DdDisplayScanDiskWarnings, false, getString("SDE_CUSTOM_PAGE_QTY") + ": " + _TxtCustomWarning.Value, null, "", false);
            }
            else
            {
                AddToSummaryCollection(_DdDisplayScanDiskWarnings, false, "", null, "", false);
            }
            AddToSummaryCollection(_DdToner, false, "", null, "", false);
            AddToSummaryCollection(_DdSecondBiasTransferRoll, false, "", null, "", false);
            AddToSummaryCollection(_DdTransferBeltCleaner, false, "", null, "", false);
            AddToSummaryCollection(_DdDrumCatridges, false, "", null, "", false);
            AddToSummaryCollection(_DdDisplayLowTonerWarnings, false, "", null, "", false);
            AddToSummaryCollection(_ReplyEMailAddress, false, "", null, "", false);
            AddToSummaryCollection(_DdDisplayStatusLED, false, "", null, "", false);
            AddToSummaryCollection(_DdEnableSounds, false, "", null, "", false);
            AddToSummaryCollection(_SUEmailAddress1, false, "", null, "", false);
            AddToSummaryCollection(_SUEmailAddress2, false, "", null, "", false);
            AddToSummaryCollection(_SUEmailAddress3, false, "", null, "", false);

           

            // This repeats the SetValues rule on read-back, so the summary follows the current
            // sound choice.
            if (_DdEnableSounds.DdValue.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdTouch, false, "", _DdEnableSounds, "", false);
                AddToSummaryCollection(_DdJobCompletion, false, "", _DdEnableSounds, "", false);
                AddToSummaryCollection(_DdLogin, false, "", _DdEnableSounds, "", false);
                AddToSummaryCollection(_DdFaultAlert, false, "", _DdEnableSounds, "", false);
                AddToSummaryCollection(_DdPower, false, "", _DdEnableSounds, "", false);
                AddToSummaryCollection(_DdEnergySaver, false, "", _DdEnableSounds, "", false);
            }
            else
            {
                RemoveFromSummaryCollection(_DdTouch);
                RemoveFromSummaryCollection(_DdJobCompletion);
                RemoveFromSummaryCollection(_DdLogin);
                RemoveFromSummaryCollection(_DdFaultAlert);
                RemoveFromSummaryCollection(_DdPower);
                RemoveFromSummaryCollection(_DdEnergySaver);
            }

            // Values are written only when a config set exists. The summary entries above are
            // still refreshed either way.
            if (SmartConfigSet != null)
            {
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TonerEnabled = _DdToner.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TonerValue = Int32.Parse(_DdToner.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SecondBiasTransferRollEnabled = _DdSecondBiasTransferRoll.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SecondBiasTransferRollValue = Int32.Parse(_DdSecondBiasTransferRoll.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TransferBeltCleanerEnabled = _DdTransferBeltCleaner.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).TransferBeltCleanerValue = Int32.Parse(_DdTransferBeltCleaner.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DrumCartridgesEnabled = _DdDrumCatridges.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DrumCartridgesValue = Int32.Parse(_DdDrumCatridges.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).LowSupplyWarningAlertEnabled = _DdDisplayLowTonerWarnings.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).LowSupplyWarningAlert = Int32.Parse(_DdDisplayLowTonerWarnings.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ReplyToEmailEnabled = _ReplyEMailAddress.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ReplyToEmailAddress = Convert.ToString( _ReplyEMailAddress.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningEnabled = _DdDisplayScanDiskWarnings.IsEnabled;
                // This mirrors SetValues: 10 and 30 are saved straight from the list, and anything
                // else is taken from the custom text box. If "0" is selected, the box value is
                // parsed. Int32.Parse throws if the box is empty or not numeric, so the validator
                // above must reject those first.
                if (_DdDisplayScanDiskWarnings.Value == "10" || _DdDisplayScanDiskWarnings.Value == "30")
                {
                    ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningPages = Int32.Parse(_DdDisplayScanDiskWarnings.Value);
                }
                else
                {
                    ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).ScanDiskMemoryWarningPages = Int32.Parse(_TxtCustomWarning.Value);
                }

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DisplayStatusLEDEnabled = _DdDisplayStatusLED.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).DisplayStatusLED = Int32.Parse(_DdDisplayStatusLED.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).EnableSoundsEnabled = _DdEnableSounds.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).EnableSounds = Int32.Parse(_DdEnableSounds.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundTouchEnabled = _DdTouch.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundTouch = Int32.Parse(_DdTouch.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundJobCompletionEnabled = _DdJobCompletion.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundJobCompletion = Int32.Parse(_DdJobCompletion.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundLoginEnabled = _DdLogin.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundLogin = Int32.Parse(_DdLogin.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundFaultAlertEnabled = _DdFaultAlert.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundFaultAlert = Int32.Parse(_DdFaultAlert.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundPowerEnabled = _DdPower.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundPower = Int32.Parse(_DdPower.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundEnergySaverEnabled = _DdEnergySaver.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoundEnergySaver = Int32.Parse(_DdEnergySaver.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress1Enabled = _SUEmailAddress1.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress1Value=Convert .ToString(_SUEmailAddress1.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress2Enabled = _SUEmailAddress2.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress2Value = Convert.ToString(_SUEmailAddress2.Value);

                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress3Enabled = _SUEmailAddress3.IsEnabled;
                ((ConfigurationSet.Default.AlertNotificationBase)SmartConfigSet.SmartDefault.AlertNotification).SoftwareUpdateEmailAddress3Value = Convert.ToString(_SUEmailAddress3.Value);
            }
            base.GetValues();
        }
        /// <summary>
        /// This builds three browser functions. One unticks and disables the custom page box when
        /// its parent checkbox is cleared. One enables that box only for the custom value "0". One
        /// unticks and disables the six sound rows when sounds are cleared.
        /// </summary>
        private String GetScanDiskCustomWarningOnJS()
        {

            System.Text.StringBuilder onScanDiskCustomWarningchangejs = new System.Text.StringBuilder();


            onScanDiskCustomWarningchangejs.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            onScanDiskCustomWarningchangejs.AppendLine("function EnableDisableScanDiskCustomWarning(ctrl)");
            onScanDiskCustomWarningchangejs.AppendLine("{");
            onScanDiskCustomWarningchangejs.AppendLine("if (ctrl.checked == false) {");
            // Each item element carries a CheckBoxID attribute naming its own checkbox. That
            // checkbox is unticked along with the item.
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _TxtCustomWarning.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCustomWarning.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine("}}");

            onScanDiskCustomWarningchangejs.AppendLine("function EnableDisableScanDiskCustomWarningOnChange" + this.ClientID + "()");
            onScanDiskCustomWarningchangejs.AppendLine("{");
            onScanDiskCustomWarningchangejs.AppendLine("var e = document.getElementById('" + _DdDisplayScanDiskWarnings.ControlID + "');");
            onScanDiskCustomWarningchangejs.AppendLine("var SelValue = e.options[e.selectedIndex].value;");
            // Option values are compared loosely, so "0" equals 0. Only the custom item enables
            // the text box.
            onScanDiskCustomWarningchangejs.AppendLine("if(SelValue != 0)");
            onScanDiskCustomWarningchangejs.AppendLine("{\n");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCustomWarning.ClientID + "'),false);");
            onScanDiskCustomWarningchangejs.AppendLine("}");
            onScanDiskCustomWarningchangejs.AppendLine("else");
            onScanDiskCustomWarningchangejs.AppendLine("{");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCustomWarning.ClientID + "'),true);");
            onScanDiskCustomWarningchangejs.AppendLine("}");
            onScanDiskCustomWarningchangejs.AppendLine("}");

            onScanDiskCustomWarningchangejs.AppendLine("function EnableDisableSoundChilds(ctrl)");
            onScanDiskCustomWarningchangejs.AppendLine("{");
            onScanDiskCustomWarningchangejs.AppendLine("if (ctrl.checked == false) {");

            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdTouch.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdTouch.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdJobCompletion.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdJobCompletion.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdLogin.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdLogin.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdFaultAlert.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdFaultAlert.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdPower.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdPower.ClientID + "'),ctrl.checked);");
            onScanDiskCustomWarningchangejs.AppendLine(" $get($get('" + _DdEnergySaver.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            onScanDiskCustomWarningchangejs.AppendLine(" EnableConfigSetItemCtrl( $get('" + _DdEnergySaver.ClientID + "'),ctrl.checked);");




            onScanDiskCustomWarningchangejs.AppendLine("}}");
            onScanDiskCustomWarningchangejs.AppendLine("</script>");
            return onScanDiskCustomWarningchangejs.ToString();
        }

        /// <summary>
        /// Results from applying the config set are copied to the fields before the base class
        /// reports errors. SmartConfigSet must be non-null here, because it is not checked.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartDefault.AlertNotification.ConfigSetApplyResult);
            return base.HasErrors();
        }

        #endregion

        /// <summary>
        /// This builds a script that scrolls to one group, chosen by the SelectedSubTabGroup query
        /// value 1 to 6. Any other value does nothing.
        /// </summary>
        private string NavigateToGroupAlertNotification_SubTabGroup()
        {
           
            System.Text.StringBuilder NavigateToGroupAlertNotification_SubTabGroupjs = new System.Text.StringBuilder();
          

            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("function NavigateToGroupAlertNotification()");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("{");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" switch (SelectedSubTabGroup)");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("{ ");
           
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" case '1':");
            // The 2000 ms delay leaves time for the page to finish rendering before the hash jump,
            // so the target box can be found.
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxAlertNotification.ClientID + "'; }, 2000); ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" return "); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("case '2':"); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxDisplayLowTonerWarnings.ClientID + "'; }, 2000); "); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" return "); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" case '3':"); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxScanDiskMemoryWarning.ClientID + "'; }, 2000); ");  
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("  return "); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" case '4':"); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxEMailNotification.ClientID + "'; }, 2000); "); 
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("  return ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" case '5':");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxStatusLEDAndSound.ClientID + "'; }, 2000); ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("  return ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" case '6':");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("setTimeout(function() { window.location.hash = '#" + boxSUEmailNotification.ClientID + "'; }, 2000); ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("  return ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine(" default:");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("return; ");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("}");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("}");
            NavigateToGroupAlertNotification_SubTabGroupjs.AppendLine("</script>");
            return NavigateToGroupAlertNotification_SubTabGroupjs.ToString(); 
 
        }
    }
}
