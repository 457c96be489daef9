using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.Gardetra.WidgetsServerControls;
using System.DirectoryServices;
using System.Resources;
using System.Text;
using System.Web.Compilation;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_ScanService_ScanToMailbox_ScanToMailboxCtrl : CWWConfigSetBaseCtrl
    {
        #region Page controls
        protected Devices_ConfigSets_ScanService_ApplicableSettingsCtrl ApplicableSettings;
        protected BoundBox boxScanToMailbox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tableSettings;
        protected Controls.ConfigSetItemCtrl _DdEnabled;
        protected Controls.ConfigSetItemCtrl _DdPrintFromMailboxEnabled;
        protected Controls.ConfigSetItemCtrl Spacer1;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table SetupTable;
        protected Controls.ConfigSetItemCtrl _DdViewMailboxesScanTab;
        protected Controls.ConfigSetItemCtrl Spacer2;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table ScheduleCleanupFolderFilesTable;
        protected Controls.ConfigSetItemCtrl _DeleteDefaultPublicFolder;
        protected System.Web.UI.WebControls.Table _DeleteDefaultPublicFolderTable;
        protected Controls.CWWTextBox _NTxtNumberDefaultPublicFolder;
        protected Controls.CWWDropDownList _DdTimeUnitsDefaultPublicFolder;
        protected StyledLabel StyledLabel3;
        protected Controls.ConfigSetItemCtrl _DeleteCreatedFolder;
        protected System.Web.UI.WebControls.Table _DeleteCreatedFolderTable;
        protected StyledLabel StyledLabel1;
        protected Controls.CWWTextBox _NTxtNumberCreatedFolder;
        protected Controls.CWWDropDownList _DdTimeUnitsCreatedFolder;
        protected StyledLabel StyledLabel6;
        protected Controls.ConfigSetItemCtrl _CleanupTime;
        protected System.Web.UI.WebControls.Table _CleanupTimeTable;
        protected RadioButtonList _RdoCleanupTime;
        protected Panel _PnlDailyCleanupTime;
        protected StyledLabel StyledLabel2;
        protected DropDownList _DdHours;
        protected StyledLabel StyledLabel4;
        protected DropDownList _DdMinutes;
        protected Controls.CWWDropDownList _DdCleanupAMPM;
        protected Controls.ConfigSetItemCtrl _DummyForUsingDeviceProperty;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table1;
        protected Controls.ConfigSetItemCtrl _DdAllowToDefaultPublicFolder;
        protected Controls.ConfigSetItemCtrl _DdRequirePerJobCodeword;
        protected Controls.ConfigSetItemCtrl _DdAllowAdditionalFolderCreation;
        protected Controls.ConfigSetItemCtrl _DdRequireFolderCreationCodeword;
        protected Controls.ConfigSetItemCtrl _DdPromptForPrivateFolderCodeword;
        protected Controls.ConfigSetItemCtrl _DdJobLogDataFileAccess;
        protected BoundBox _boxPasswordManagement;
        protected Controls.ConfigSetItemCtrl _TxtMinimumCodewordLength;
        protected Controls.ConfigSetItemCtrl _TxtMaximumCodewordLength;
        protected Controls.ConfigSetItemCtrl _DdContainNumber;
        protected Controls.ConfigSetItemCtrl _DdContainNonAlphaNumeric;
        protected Controls.ConfigSetItemCtrl _DdContainUppercase;
        protected Controls.ConfigSetItemCtrl _DdContainLowercase;
        #endregion

        #region Local variables
        // Add a CustomValidator control to use in validation
        private CustomValidator _CustomValidator = new CustomValidator();
        #endregion

        #region Initialization Code
        /// <summary>
        /// Sets up the validator, the cleanup sub-tables, the list choices and the on/off
        /// dependencies. The validator is wired up and added before base.OnInit so it exists when
        /// the base class sets up the page.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            Controls.Add(_CustomValidator);

            base.OnInit(e);

            _DeleteDefaultPublicFolder.AddCtrlToCustomControl(_DeleteDefaultPublicFolderTable);
            _DeleteCreatedFolder.AddCtrlToCustomControl(_DeleteCreatedFolderTable);
            _CleanupTime.AddCtrlToCustomControl(_CleanupTimeTable);

            // Each list item value is the unit length in seconds, 3600 for an hour and 86400 for a
            // day. GetValues compares against these strings and stores them as the unit, so the
            // text and values must stay in step.
            _DdTimeUnitsDefaultPublicFolder.Items.Add(new ListItem("SDE_HOURS1", 3600.ToString()));
            _DdTimeUnitsDefaultPublicFolder.Items.Add(new ListItem("SDE_DAYS1", 86400.ToString()));

            _DdTimeUnitsCreatedFolder.Items.Add(new ListItem("SDE_HOURS1", 3600.ToString()));
            _DdTimeUnitsCreatedFolder.Items.Add(new ListItem("SDE_DAYS1", 86400.ToString()));

            _DdCleanupAMPM.Items.Add(new ListItem("SDE_AM", "AM"));
            _DdCleanupAMPM.Items.Add(new ListItem("SDE_PM", "PM"));


            // A control value of "0" turns scanning to mailboxes off, and each control added below
            // as a dependent child follows that state.
            _DdEnabled.ControlTestValue = "0";
            _DdEnabled.DependChildCtrls.Add(_DdPrintFromMailboxEnabled);
            _DdEnabled.DependChildCtrls.Add(_DdViewMailboxesScanTab);
            _DdEnabled.DependChildCtrls.Add(_DeleteDefaultPublicFolder);
            _DdEnabled.DependChildCtrls.Add(_DeleteCreatedFolder);
            _DdEnabled.DependChildCtrls.Add(_CleanupTime);
            _DdEnabled.DependChildCtrls.Add(_DdAllowToDefaultPublicFolder);
            _DdEnabled.DependChildCtrls.Add(_DdRequirePerJobCodeword);
            _DdEnabled.DependChildCtrls.Add(_DdAllowAdditionalFolderCreation);
            _DdEnabled.DependChildCtrls.Add(_DdRequireFolderCreationCodeword);
            _DdEnabled.DependChildCtrls.Add(_DdPromptForPrivateFolderCodeword);
            _DdEnabled.DependChildCtrls.Add(_DdJobLogDataFileAccess);

            _DdPrintFromMailboxEnabled.ControlTestValue = "0";

            _RdoCleanupTime.Items.Add(new ListItem("SDE_DAILY", "0"));
            _RdoCleanupTime.Items.Add(new ListItem("SDE_HOURLY_TOP_HOUR", "1"));

            // Only an English page shows the AM/PM list; every other language uses a 24-hour
            // clock. This one flag decides which hours are loaded, how the stored time is read and
            // written, and what the client script toggles.
            _DdCleanupAMPM.Visible = LangID.ToLower() == "en";

            // In 24-hour mode the list holds 0 to 23; in English it holds 1 to 12 with no zero,
            // since midnight shows as 12 AM. Text is zero-padded to two digits while values are
            // not, so hour 5 shows "05" with value "5".
            for (int i = 0; i < 24; i++)
            {
                if (false == _DdCleanupAMPM.Visible)
                {
                    //If not in english load 0,1,2...
                    _DdHours.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((i <= 9 ? "0" : "") + i), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
                }
                else if (i <= 12 && i > 0)
                {
                    //If in english show hours from 1-12.
                    _DdHours.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((i <= 9 ? "0" : "") + i), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
                }
            }
            for (int i = 0; i < 60; i++)
            {
                _DdMinutes.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((i <= 9 ? "0" : "") + i), SanitizerCenter.GetSafeHtmlFragment(i.ToString())));
            }
        }

        /// <summary>
        /// Server check for the cleanup ages and codeword lengths. It runs when scanning to
        /// mailboxes is on, or always while a configuration set is being edited, since those values
        /// are saved there even when the feature is off.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_DdEnabled.BoolValue || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                if (_DeleteDefaultPublicFolder.IsEnabled)
                {
                    int tempValue = 0;
                   
                    //Only check if the value is empty when cleanup is enabled
                    if(Int32.TryParse(_NTxtNumberDefaultPublicFolder.Text, out tempValue))
                    {
                        // A number outside the text box's own MinValue..MaxValue range is
                        // rejected, and so is any text that is empty or not a whole number.
                        _DeleteDefaultPublicFolder.ShowError = tempValue < _NTxtNumberDefaultPublicFolder.MinValue || tempValue > _NTxtNumberDefaultPublicFolder.MaxValue;
                    }
                    else
                    {
                        _DeleteDefaultPublicFolder.ShowError = true;
                    }
                    if (_DeleteDefaultPublicFolder.ShowError)
                    {
                        _DeleteDefaultPublicFolder._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _DeleteDefaultPublicFolder._CustomValidator.IsValid = false;
                    }
                }

                if (_DeleteCreatedFolder.IsEnabled)
                {
                    int tempValue = 0;

                    //Only check if the value is empty when cleanup is enabled
                    if (Int32.TryParse(_NTxtNumberCreatedFolder.Text, out tempValue))
                    {
                        _DeleteCreatedFolder.ShowError = tempValue < _NTxtNumberCreatedFolder.MinValue || tempValue > _NTxtNumberCreatedFolder.MaxValue;
                    }
                    else
                    {
                        _DeleteCreatedFolder.ShowError = true;
                    }
                    if (_DeleteCreatedFolder.ShowError)
                    {
                        _DeleteCreatedFolder._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _DeleteCreatedFolder._CustomValidator.IsValid = false;
                    }

                }
                // Min and max are compared only when both limits are in use; a minimum larger than
                // the maximum marks both fields so the error shows next to each.
                if (_TxtMinimumCodewordLength.IsEnabled && _TxtMaximumCodewordLength.IsEnabled)
                {                     
                    if (Convert.ToInt32(_TxtMinimumCodewordLength.Value) > Convert.ToInt32(_TxtMaximumCodewordLength.Value))
                    {
                        _TxtMinimumCodewordLength.ShowError = true;
                        _TxtMinimumCodewordLength._CustomValidator.Text = getString("SDE_MAXIMUM_VALUE_MUST");
                        _TxtMinimumCodewordLength._CustomValidator.IsValid = false;

                        _TxtMaximumCodewordLength.ShowError = true;
                        _TxtMaximumCodewordLength._CustomValidator.Text = getString("SDE_MAXIMUM_VALUE_MUST");
                        _TxtMaximumCodewordLength._CustomValidator.IsValid = false;
                    }                    
                }

            }

        }
        #endregion

        /// <summary>
        /// Registers the scroll-to-tab script and the cleanup-schedule toggle script. On device
        /// property pages it turns the cleanup inputs into read-only text, and it hides the daily
        /// time inputs when hourly cleanup is chosen.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToMailbox" + this.ClientID, NavigateToMailbox_SubTabGroup(), false);

            // The item texts are resource keys and are translated here after the base class has
            // run, just before rendering.
            base.OnPreRender(e);

            SetStringTranslation(_DdTimeUnitsDefaultPublicFolder.Items);
            SetStringTranslation(_DdTimeUnitsCreatedFolder.Items);
            SetStringTranslation(_DdCleanupAMPM.Items);
            SetStringTranslation(_RdoCleanupTime.Items);

            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                if (_DeleteDefaultPublicFolder.IsEnabled)
                {
                    if (String.IsNullOrEmpty(_NTxtNumberDefaultPublicFolder.Text))
                    {
                        // An empty age shows as a dash between non-breaking spaces, so the
                        // read-only cell is not blank.
                        _NTxtNumberDefaultPublicFolder.Text = SecurityCommon.DecodeHTML("&nbsp;-&nbsp;");
                    }
                    _NTxtNumberDefaultPublicFolder.IsDisplayMode = true;
                    _DdTimeUnitsDefaultPublicFolder.IsDisplayMode = true;
                }

                if (_DeleteCreatedFolder.IsEnabled)
                {
                    if (String.IsNullOrEmpty(_NTxtNumberCreatedFolder.Text))
                    {
                        _NTxtNumberCreatedFolder.Text = SecurityCommon.DecodeHTML("&nbsp;-&nbsp;");
                    }
                    _NTxtNumberCreatedFolder.IsDisplayMode = true;
                    _DdTimeUnitsCreatedFolder.IsDisplayMode = true;
                }
                if(_CleanupTime.IsEnabled)
                {
                    // On a property page the schedule shows as one label in place of the radio
                    // list and time inputs, built from the stored daily time and not from the list
                    // selections.
                    _CleanupTimeTable.Visible = false;
                    StyledLabel labelStr = new StyledLabel();
                    labelStr.Type = Gardetra.WidgetsServerControls.LabelType.Type8;
                    if (_RdoCleanupTime.SelectedValue == "0") // Daily
                    {
                        labelStr.Text = SecurityCommon.DecodeHTML(getString("SDE_DAILY") + "&nbsp;" + getString("SDE_AT") + "&nbsp;" + SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeDailyValue.ToString(_DdCleanupAMPM.Visible ? "hh:mm tt" : "HH:mm").ToUpper());
                        _CleanupTime.AddCtrlToCustomControl(labelStr);
                    }
                    else
                    {
                        labelStr.Text = getString("SDE_HOURLY_TOP_HOUR");
                        _CleanupTime.AddCtrlToCustomControl(labelStr);
                    }
                    
                }
               
                
            }

            // Sets the display state when the page first renders; clicking a radio item later
            // calls the script from GetSetDisplayScript to change it on the client. The AM/PM list
            // gets its own style only when it is shown.
            if (_RdoCleanupTime.SelectedValue != "0")
            {
                _PnlDailyCleanupTime.Attributes.Add("style", "display:none;");
                if (_DdCleanupAMPM.Visible)
                {
                    _DdCleanupAMPM.Attributes.Add("style", "display:none;");
                }
            }
            foreach (ListItem li in _RdoCleanupTime.Items)
            {
                // The function name carries this control's ClientID, so two copies of the control
                // on one page each call their own toggle script.
                li.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "('" + li.Value + "');");
            }
           
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
        }

        /// <summary>
        /// Loads stored settings into the controls and records each one's starting value for the
        /// summary; passing true marks these as the stored values, and GetValues passes false for
        /// the edited ones.
        /// </summary>
        public override void SetValues()
        {
            _DdEnabled.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ScanToMailboxEnabled;
            _DdEnabled.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ScanToMailboxValue;

            _DdPrintFromMailboxEnabled.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.PrintFromMailboxEnable;
            _DdPrintFromMailboxEnabled.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.PrintFromMailboxValue;
            _DdViewMailboxesScanTab.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ViewMailboxesScanTabEnabled;
            _DdViewMailboxesScanTab.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ViewMailboxesScanTabValue;

            _DeleteDefaultPublicFolder.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteDefaultPublicFolderFilesEnabled;
            // While editing a configuration set the age and unit are loaded even if cleanup is
            // off, so turning it on starts from the stored values; elsewhere a disabled rule hides
            // its inputs.
            if (_DeleteDefaultPublicFolder.IsEnabled || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // Only a positive stored age is shown; zero leaves the box empty rather than
                // showing 0.
                if(SmartConfigSet.SmartScanService.ScanToMailbox.DeleteDefaultPublicFolderFilesOlderThanValue > 0)
                {
                    _NTxtNumberDefaultPublicFolder.Text = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteDefaultPublicFolderFilesOlderThanValue.ToString();
                }

                _DdTimeUnitsDefaultPublicFolder.SelectedValue = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteDefaultPublicFolderFilesOlderThanUom.ToString();
            }
            else
            {
                _DeleteDefaultPublicFolderTable.Visible = false;
            }
            _DeleteCreatedFolder.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteCreatedFolderFilesEnabled;

            if (_DeleteCreatedFolder.IsEnabled || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                if(SmartConfigSet.SmartScanService.ScanToMailbox.DeleteCreatedFolderFilesOlderThanValue > 0)
                {
                    _NTxtNumberCreatedFolder.Text = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteCreatedFolderFilesOlderThanValue.ToString();
                }
                _DdTimeUnitsCreatedFolder.SelectedValue = SmartConfigSet.SmartScanService.ScanToMailbox.DeleteCreatedFolderFilesOlderThanUom.ToString();
            }
            else
            {
                _DeleteCreatedFolderTable.Visible = false;
            }

            _CleanupTime.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeEnabled;
            // Any selection other than 1 is treated as daily, value "0".
            _RdoCleanupTime.SelectedValue = (SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeSelection == 1) ? "1" : "0";
            if (_CleanupTime.IsEnabled)
            {
                DateTime tempTime = SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeDailyValue;
                if (_RdoCleanupTime.SelectedValue == "0")  //Daily
                {
                    string summaryValue = String.Empty;
                    // In 12-hour mode the "%h" format gives the hour without a leading zero, 1 to
                    // 12, which matches the hour list values loaded in OnInit; in 24-hour mode
                    // Hour gives 0 to 23. For 14:05 this selects "2" in English and "14"
                    // otherwise.
                    _DdHours.SelectedValue = _DdCleanupAMPM.Visible ? tempTime.ToString("%h") : tempTime.Hour.ToString();
                    _DdMinutes.SelectedValue = tempTime.Minute.ToString();
                    if (_DdCleanupAMPM.Visible)
                    {
                        // The "hh:mm tt" format always yields five characters before a space, so
                        // characters 6–7 are the designator; for 2:05 PM the string is "02:05 PM"
                        // and this picks "PM", matching the AM/PM list item values.
                        _DdCleanupAMPM.SelectedValue = tempTime.ToString("hh:mm tt").Substring(6, 2).ToUpper();
                        summaryValue = tempTime.ToString("hh:mm tt");
                    }
                    else
                    {
                        summaryValue = tempTime.ToString("HH:mm");
                    }
                    AddToSummaryCollection(_CleanupTime, true, (Common.GetString("SDE_DAILY") + " , " + summaryValue), null);
                }
                else
                {
                    AddToSummaryCollection(_CleanupTime, true, Common.GetString("SDE_HOURLY_TOP_HOUR"), null);
                }
                
            }
            const int _labelColumnWidthPixels = 375;
            
            
           
            _DdAllowToDefaultPublicFolder.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.AllowScanningToDefaultPublicFolderEnabled;
            _DdAllowToDefaultPublicFolder.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.AllowScanningToDefaultPublicFolderValue;
            _DdAllowToDefaultPublicFolder.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdRequirePerJobCodeword.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.RequirePerJobCodewordPublicFolderEnabled;
            _DdRequirePerJobCodeword.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.RequirePerJobCodewordPublicFolderValue;
            _DdRequirePerJobCodeword.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdAllowAdditionalFolderCreation.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.AllowAdditionalFolderCreationEnabled;
            _DdAllowAdditionalFolderCreation.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.AllowAdditionalFolderCreationValue;
            _DdAllowAdditionalFolderCreation.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdRequireFolderCreationCodeword.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.RequireCodewordForFolderCreationEnabled;
            _DdRequireFolderCreationCodeword.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.RequireCodewordForFolderCreationValue;
            _DdRequireFolderCreationCodeword.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdPromptForPrivateFolderCodeword.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.CodewordPromptForScanToPrivateFolderEnabled;
            _DdPromptForPrivateFolderCodeword.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.CodewordPromptForScanToPrivateFolderValue;
            _DdPromptForPrivateFolderCodeword.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdJobLogDataFileAccess.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.JobLogDataFileAccessEnabled;
            _DdJobLogDataFileAccess.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.JobLogDataFileAccessValue;
            _DdJobLogDataFileAccess.LabelColumnWidthPixels = _labelColumnWidthPixels;          
            
            _DdContainLowercase.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ContainLowercaseEnable;
            _DdContainLowercase.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ContainLowercaseValue;
            _DdContainLowercase.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdContainUppercase.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ContainUppercaseEnable;
            _DdContainUppercase.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ContainUppercaseValue;
            _DdContainUppercase.LabelColumnWidthPixels = _labelColumnWidthPixels;
            
            _DdContainNonAlphaNumeric.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ContainNonAlphaNumericEnable;
            _DdContainNonAlphaNumeric.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ContainNonAlphaNumericValue;
            _DdContainNonAlphaNumeric.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _DdContainNumber.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.ContainNumbersEnable;
            _DdContainNumber.BoolValue = SmartConfigSet.SmartScanService.ScanToMailbox.ContainNumbersValue;
            _DdContainNumber.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _TxtMaximumCodewordLength.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.MaximumCodewordLengthEnable;
            _TxtMaximumCodewordLength.Value = SmartConfigSet.SmartScanService.ScanToMailbox.MaximumCodewordLengthValue.ToString();
            _TxtMaximumCodewordLength.LabelColumnWidthPixels = _labelColumnWidthPixels;

            _TxtMinimumCodewordLength.IsEnabled = SmartConfigSet.SmartScanService.ScanToMailbox.MinimumCodewordLengthEnable;
            _TxtMinimumCodewordLength.Value = SmartConfigSet.SmartScanService.ScanToMailbox.MinimumCodewordLengthValue.ToString();
            _TxtMinimumCodewordLength.LabelColumnWidthPixels = _labelColumnWidthPixels;

            AddToSummaryCollection(_DdEnabled, true, "");
            AddToSummaryCollection(_DdPrintFromMailboxEnabled, true, "");
            AddToSummaryCollection(_DdViewMailboxesScanTab, true, "");
            // The summary text is the age followed by the translated unit, for example "7" and a
            // day unit. SelectedItem must not be null, which holds because OnInit always loads two
            // units.
            AddToSummaryCollection(_DeleteDefaultPublicFolder, true, (Common.GetString(_NTxtNumberDefaultPublicFolder.Text) + " " + Common.GetString(_DdTimeUnitsDefaultPublicFolder.SelectedItem.Text)), _DeleteDefaultPublicFolder);
            AddToSummaryCollection(_DeleteCreatedFolder, true, (Common.GetString(_NTxtNumberCreatedFolder.Text) + " " + Common.GetString(_DdTimeUnitsCreatedFolder.SelectedItem.Text)), _DeleteCreatedFolder);
            AddToSummaryCollection(_DdAllowToDefaultPublicFolder, true, "");
            AddToSummaryCollection(_DdRequirePerJobCodeword, true, "");
            AddToSummaryCollection(_DdAllowAdditionalFolderCreation, true, "");
            AddToSummaryCollection(_DdRequireFolderCreationCodeword, true, "");
            AddToSummaryCollection(_DdPromptForPrivateFolderCodeword, true, "");
            AddToSummaryCollection(_DdJobLogDataFileAccess, true, "");
            AddToSummaryCollection(_TxtMinimumCodewordLength, true, "");
            AddToSummaryCollection(_TxtMaximumCodewordLength, true, "");
            AddToSummaryCollection(_DdContainLowercase, true, "");
            AddToSummaryCollection(_DdContainNonAlphaNumeric, true, "");
            AddToSummaryCollection(_DdContainNumber, true, "");
            AddToSummaryCollection(_DdContainUppercase, true, "");                       

            base.SetValues();

        }

        /// <summary>
        /// Writes the control values back to the settings object and records the edited values for
        /// the summary. Parsing assumes the validator has already accepted the text.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdEnabled, false, "");
            AddToSummaryCollection(_DdPrintFromMailboxEnabled, false, "");
            AddToSummaryCollection(_DdViewMailboxesScanTab, false, "");
            AddToSummaryCollection(_DeleteDefaultPublicFolder, false, (Common.GetString(_NTxtNumberDefaultPublicFolder.Text) + " " + Common.GetString(_DdTimeUnitsDefaultPublicFolder.SelectedItem.Text)), _DeleteDefaultPublicFolder);
            AddToSummaryCollection(_DeleteCreatedFolder, false, (Common.GetString(_NTxtNumberCreatedFolder.Text) + " " + Common.GetString(_DdTimeUnitsCreatedFolder.SelectedItem.Text)), _DeleteCreatedFolder);
            AddToSummaryCollection(_DdAllowToDefaultPublicFolder, false, "");
            AddToSummaryCollection(_DdRequirePerJobCodeword, false, "");
            AddToSummaryCollection(_DdAllowAdditionalFolderCreation, false, "");
            AddToSummaryCollection(_DdRequireFolderCreationCodeword, false, "");
            AddToSummaryCollection(_DdPromptForPrivateFolderCodeword, false, "");
            AddToSummaryCollection(_DdJobLogDataFileAccess, false, ""); 
            AddToSummaryCollection(_TxtMinimumCodewordLength, false, "");
            AddToSummaryCollection(_TxtMaximumCodewordLength, false, "");
            AddToSummaryCollection(_DdContainLowercase, false, "");
            AddToSummaryCollection(_DdContainNonAlphaNumeric, false, "");
            AddToSummaryCollection(_DdContainNumber, false, "");
            AddToSummaryCollection(_DdContainUppercase, false, "");                       

            CWWLib.ConfigurationSet.ScanService.ScanToMailbox scanToMailbox = SmartConfigSet.SmartScanService.ScanToMailbox;

            scanToMailbox.ScanToMailboxEnabled = _DdEnabled.IsEnabled;
            scanToMailbox.ScanToMailboxValue = _DdEnabled.BoolValue;

            scanToMailbox.PrintFromMailboxEnable = _DdPrintFromMailboxEnabled.IsEnabled;
            scanToMailbox.PrintFromMailboxValue = _DdPrintFromMailboxEnabled.BoolValue;


            // Only when a device is being edited and supports it, turning scanning to mailboxes
            // off also locks that service in the security settings, and turning it on unlocks it.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.ScanToMailboxLocked = !_DdEnabled.BoolValue;
            }

            scanToMailbox.ViewMailboxesScanTabEnabled = _DdViewMailboxesScanTab.IsEnabled;
            scanToMailbox.ViewMailboxesScanTabValue = _DdViewMailboxesScanTab.BoolValue;

            scanToMailbox.DeleteDefaultPublicFolderFilesEnabled = _DeleteDefaultPublicFolder.IsEnabled;
            // An empty age box leaves the stored age unchanged rather than writing zero.
            if (_NTxtNumberDefaultPublicFolder.Text.Length > 0)
            {
                scanToMailbox.DeleteDefaultPublicFolderFilesOlderThanValue = Int32.Parse(_NTxtNumberDefaultPublicFolder.Text);
            }
            // Any unit other than a day is saved as an hour.
            if (_DdTimeUnitsDefaultPublicFolder.SelectedValue == 86400.ToString())
            {
                scanToMailbox.DeleteDefaultPublicFolderFilesOlderThanUom = 86400;
            }
            else
            {
                scanToMailbox.DeleteDefaultPublicFolderFilesOlderThanUom = 3600;
            }

            scanToMailbox.DeleteCreatedFolderFilesEnabled = _DeleteCreatedFolder.IsEnabled;
            if (_NTxtNumberCreatedFolder.Text.Length > 0)
            {
                scanToMailbox.DeleteCreatedFolderFilesOlderThanValue = Int32.Parse(_NTxtNumberCreatedFolder.Text);
            }
            if (_DdTimeUnitsCreatedFolder.SelectedValue == 86400.ToString())
            {
                scanToMailbox.DeleteCreatedFolderFilesOlderThanUom = 86400;
            }
            else
            {
                scanToMailbox.DeleteCreatedFolderFilesOlderThanUom = 3600;
            }

            scanToMailbox.FolderFilesCleanupTimeEnabled = _CleanupTime.IsEnabled;
            // The hourly or daily choice is saved only when the cleanup schedule is in use;
            // otherwise the stored choice is kept.
            if (_CleanupTime.IsEnabled)
            {
                scanToMailbox.FolderFilesCleanupTimeSelection = Int32.Parse(_RdoCleanupTime.SelectedValue);
            }
            string timeStr = "";
            if (_DdCleanupAMPM.Visible)
            {
                // The hour list holds 1 to 12 in English, so the AM/PM value must go with it;
                // without it "12:30" would read as half past noon and every evening time would
                // read as morning.
                timeStr = _DdHours.SelectedValue + ":" + _DdMinutes.SelectedValue + " " + _DdCleanupAMPM.SelectedValue;
            }
            else
            {
                timeStr = _DdHours.SelectedValue + ":" + _DdMinutes.SelectedValue;
            }
            // The hour, minute and optional designator are joined into one string and parsed, so
            // 2, 5 and PM give "2:5 PM", which parses to 14:05 on today's date. The parse also
            // runs when hourly cleanup is chosen, storing whatever the hidden lists hold.
            scanToMailbox.FolderFilesCleanupTimeDailyValue = DateTime.Parse(timeStr);


            scanToMailbox.AllowScanningToDefaultPublicFolderEnabled = _DdAllowToDefaultPublicFolder.IsEnabled;
            scanToMailbox.AllowScanningToDefaultPublicFolderValue = _DdAllowToDefaultPublicFolder.BoolValue;

            scanToMailbox.RequirePerJobCodewordPublicFolderEnabled = _DdRequirePerJobCodeword.IsEnabled;
            scanToMailbox.RequirePerJobCodewordPublicFolderValue = _DdRequirePerJobCodeword.BoolValue;
            scanToMailbox.AllowAdditionalFolderCreationEnabled = _DdAllowAdditionalFolderCreation.IsEnabled;
            scanToMailbox.AllowAdditionalFolderCreationValue = _DdAllowAdditionalFolderCreation.BoolValue;
            scanToMailbox.RequireCodewordForFolderCreationEnabled = _DdRequireFolderCreationCodeword.IsEnabled;
            scanToMailbox.RequireCodewordForFolderCreationValue = _DdRequireFolderCreationCodeword.BoolValue;
            scanToMailbox.CodewordPromptForScanToPrivateFolderEnabled = _DdPromptForPrivateFolderCodeword.IsEnabled;
            scanToMailbox.CodewordPromptForScanToPrivateFolderValue = _DdPromptForPrivateFolderCodeword.BoolValue;
            scanToMailbox.JobLogDataFileAccessEnabled = _DdJobLogDataFileAccess.IsEnabled;
            scanToMailbox.JobLogDataFileAccessValue = _DdJobLogDataFileAccess.BoolValue;            

            scanToMailbox.MinimumCodewordLengthEnable = _TxtMinimumCodewordLength.IsEnabled;
            scanToMailbox.MinimumCodewordLengthValue = int.Parse(_TxtMinimumCodewordLength.Value);

            scanToMailbox.MaximumCodewordLengthEnable = _TxtMaximumCodewordLength.IsEnabled;
            scanToMailbox.MaximumCodewordLengthValue = int.Parse(_TxtMaximumCodewordLength.Value);

            scanToMailbox.ContainLowercaseEnable = _DdContainLowercase.IsEnabled;
            scanToMailbox.ContainLowercaseValue = _DdContainLowercase.BoolValue;

            scanToMailbox.ContainNonAlphaNumericEnable = _DdContainNonAlphaNumeric.IsEnabled;
            scanToMailbox.ContainNonAlphaNumericValue = _DdContainNonAlphaNumeric.BoolValue;

            scanToMailbox.ContainNumbersEnable = _DdContainNumber.IsEnabled;
            scanToMailbox.ContainNumbersValue = _DdContainNumber.BoolValue;

            scanToMailbox.ContainUppercaseEnable = _DdContainUppercase.IsEnabled;
            scanToMailbox.ContainUppercaseValue = _DdContainUppercase.BoolValue;                      
            

            if (_RdoCleanupTime.SelectedValue == "0")  //Daily
            {
                if (_DdCleanupAMPM.Visible)
                {
                    // The summary is built from the value just stored rather than from the lists,
                    // so it shows the time as it will be saved, in the same 12- or 24-hour style
                    // the page is showing.
                    timeStr = SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeDailyValue.ToString("hh:mm tt");
                }
                else
                {
                    timeStr = SmartConfigSet.SmartScanService.ScanToMailbox.FolderFilesCleanupTimeDailyValue.ToString("HH:mm");
                }
                AddToSummaryCollection(_CleanupTime, false, (Common.GetString("SDE_DAILY") + " , " + timeStr), null);
            }
            else
            {
                AddToSummaryCollection(_CleanupTime, false, Common.GetString("SDE_HOURLY_TOP_HOUR"), null);
            }


            base.GetValues();
        }

        /// <summary>
        /// Pulls the apply result for scanning to mailboxes into the controls. Only the main on/off
        /// control's error sets this control's error flag before the base check runs.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToMailbox.ConfigSetApplyResult);

            HasError = _DdEnabled.ShowError;
            return base.HasErrors();
        }

        #region Private Methods

        /// <summary>
        /// Builds the client function that shows the daily time inputs for value 0 and hides them
        /// for hourly. Lines for the AM/PM list are left out when it is not shown, so the script
        /// never looks up an element that is not rendered.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetDisplay" + this.ClientID + "(value)");
            script.AppendLine("{");
            script.AppendLine(" if(value == 0)");
            script.AppendLine(" {");
            script.AppendLine("     $get('" + _PnlDailyCleanupTime.ClientID + "').style.display = 'inline';");
            if (_DdCleanupAMPM.Visible)
            {
                script.AppendLine("     $get('" + _DdCleanupAMPM.ClientID + "').style.display = 'inline';");
            }
            script.AppendLine(" }");
            script.AppendLine(" else");
            script.AppendLine(" {");
            script.AppendLine("     $get('" + _PnlDailyCleanupTime.ClientID + "').style.display = 'none';");
            if (_DdCleanupAMPM.Visible)
            {
                script.AppendLine("     $get('" + _DdCleanupAMPM.ClientID + "').style.display = 'none';");
            }
            script.AppendLine(" }");
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }

        /// <summary>
        /// Builds a script that reads SelectedSubTabGroup from the query string and, after a
        /// two-second delay, jumps to the matching box: "1" to the applicable settings and "2" to
        /// the mailbox settings. Any other value does nothing.
        /// </summary>
        private string NavigateToMailbox_SubTabGroup()
        {
            StringBuilder script = new StringBuilder();

            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine(" function NavigateToMailbox() {");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");
            script.AppendLine(" case '1':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + ApplicableSettings.ApplicableSettingsBoundBox.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '2':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxScanToMailbox.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" default:");
            script.AppendLine("return; ");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }
        #endregion
    }
}
