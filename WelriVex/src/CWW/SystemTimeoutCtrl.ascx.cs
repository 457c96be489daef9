using System;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using System.Web.UI;
using System.Text;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edits the web, touch-screen, warning-screen and resume-after-stop timeouts of one device or
    /// configuration set. Each value has an enabled flag that is read in SetValues and written back
    /// in GetValues.
    /// </summary>
    public class Devices_ConfigSets_Security_SystemTimeaout_SystemTimeoutCtrl : CWWConfigSetBaseCtrl
    {
        #region protected variables
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSystemTimout1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tblSystemTimeOut;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblWebSystemTimeOut;
        protected ConfigSetItemCtrl _txtBoxTimeOut;
        protected ConfigSetItemCtrl _lblTimeoutHelp;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblTouchUserTimeOut;
        protected ConfigSetItemCtrl _txtBoxTouchScreenTimeOutMinutes;
        protected System.Web.UI.WebControls.TableCell _txtBoxTouchTimeOutSecondsCell;
        protected ConfigSetItemCtrl _txtBoxTouchTimeOutSeconds;
        protected ConfigSetItemCtrl _lblTouchScreenTimeoutHelp;
        protected ConfigSetItemCtrl _ctrlWarningScreen;
        protected ConfigSetItemCtrl _lblwarningScreenHelp;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAutoResumeAfterStop;
        protected ConfigSetItemCtrl _ctrlAutoResumeEnable;
        protected ConfigSetItemCtrl _lblAutResumeEnableHelp;
        protected ConfigSetItemCtrl _txtBoxAutoResumeTimeoutInSeconds;

        #endregion protected variables
        /// <summary>
        /// OnPreRender
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnPreRender(EventArgs e)
        {
            // Rebuilds the seconds list in the browser whenever the minutes box loses focus. This
            // mirrors the 0/60 rule that SetValues applies on the server.
            _txtBoxTouchScreenTimeOutMinutes.AddControlAttrib("onblur", "addOrRemoveOption();");
            // Device properties only show the unit as a hint. The edit modes show the allowed
            // range as well.
            if (ModeType == ModeType.DeviceProperties)
            {
                if (SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutEnabled)
                {
                    _txtBoxTimeOut.ControlHint = getString("SDE_MINUTES5");
                }
                if (SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutEnabled)
                {
                    _txtBoxTouchScreenTimeOutMinutes.ControlHint = getString("SDE_MINUTES5");
                    _txtBoxTouchTimeOutSeconds.ControlHint = getString("SDE_SECONDS");
                }
                if (SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutEnabled)
                {
                    _txtBoxAutoResumeTimeoutInSeconds.ControlHint = getString("SDE_SECONDS");
                }
            }
            else
            {
                // A configuration set always shows every range. A device edit shows a range only
                // for a timeout the device reports as enabled.
                bool webTimeout = (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutEnabled) 
                || ModeType == ModeType.ConfigSetEdit;

                bool touchTimeout = (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutEnabled) 
                || ModeType == ModeType.ConfigSetEdit;

                bool resumeTimeout = (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutEnabled) 
                || ModeType == ModeType.ConfigSetEdit;
                if (webTimeout)
                {
                    // Web timeout hint is formatted with the range 6 to 6000 minutes.
                    _txtBoxTimeOut.ControlHint = string.Format(getString("SDE_66000_MINUTES"), 6, 6000);
                }

                if ((touchTimeout))
                {
                    // Touch timeout hint shows 0 to 60 minutes. The seconds are picked separately
                    // from the list filled in OnInit.
                    _txtBoxTouchScreenTimeOutMinutes.ControlHint = string.Format(getString("SDE_66000_MINUTES"), 0, 60);
                    _txtBoxTouchTimeOutSeconds.ControlHint = "(" + getString("SDE_SECONDS") + ")";
                }
                if ((resumeTimeout))
                {
                    // Resume-after-stop hint shows the range 15 to 120 seconds.
                    _txtBoxAutoResumeTimeoutInSeconds.ControlHint = string.Format(getString("SDE_FMTSTRFMTSTR_SECONDS"),15,120);
                }
            }
            // The base pre-render runs before the two script blocks are registered. The keys
            // include ClientID, so each instance of this control on a page registers its own copy.
            base.OnPreRender(e);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetTouchUserOnClickJS" + this.ClientID, GetTouchUserOnClickJS(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetAutoResumeOnClickJS" + this.ClientID, GetAutoResumeOnClickJS(), false);
        }
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // This value is computed and never used.
            string testValue = SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutValueMinutes.ToString();
            // The list holds both "0" and "60". SetValues and the client script disable or remove
            // whichever one is not valid for the current minutes value.
            _txtBoxTouchTimeOutSeconds.AddItem(new ListItem("15", "15"), true);
            _txtBoxTouchTimeOutSeconds.AddItem(new ListItem("30", "30"), true);
            _txtBoxTouchTimeOutSeconds.AddItem(new ListItem("45", "45"), true);
            _txtBoxTouchTimeOutSeconds.AddItem(new ListItem("0", "0"), true);
            _txtBoxTouchTimeOutSeconds.AddItem(new ListItem("60", "60"), true);
            CWWTextBox helpTextMinutes = new CWWTextBox();
            helpTextMinutes.Text = getString("SDE_IF_USERS_DO");
            helpTextMinutes.IsDisplayMode = true;
            _lblTimeoutHelp.AddCtrlToCustomControl(helpTextMinutes);
            CWWTextBox helpTextTouchUser = new CWWTextBox();
            helpTextTouchUser.Text = getString("SDE_IF_USERS_DO1");
            helpTextTouchUser.IsDisplayMode = true;
            _lblTouchScreenTimeoutHelp.AddCtrlToCustomControl(helpTextTouchUser);
            CWWTextBox helpTextWarningScreen = new CWWTextBox();
            helpTextWarningScreen.Text = getString("SDE_IF_ENABLED_TOUCH");
            helpTextWarningScreen.IsDisplayMode = true;
            _lblwarningScreenHelp.AddCtrlToCustomControl(helpTextWarningScreen);
            CWWTextBox helpTextAutoResume = new CWWTextBox();
            helpTextAutoResume.Text = getString("SDE_IF_ENABLED_PRINTING");
            helpTextAutoResume.IsDisplayMode = true;
            _lblAutResumeEnableHelp.AddCtrlToCustomControl(helpTextAutoResume);
            // The Yes/No items carry the numeric enum value as a string. GetValues parses it back
            // with int.Parse and compares it against the Enabled value.
            _ctrlAutoResumeEnable.AddItem(new ListItem("SDE_YES", ((int)FeatureControlBooleanEnum.Enabled).ToString()), true);
            _ctrlAutoResumeEnable.AddItem(new ListItem("SDE_NO", ((int)FeatureControlBooleanEnum.Disabled).ToString()), true);
            // When the resume switch is set to Disabled, the dependent seconds box is disabled as
            // well.
            _ctrlAutoResumeEnable.ControlTestValue = ((int)FeatureControlBooleanEnum.Disabled).ToString();
            _ctrlAutoResumeEnable.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _ctrlAutoResumeEnable.DependChildCtrls.Add(_txtBoxAutoResumeTimeoutInSeconds);
        }

        /// <summary>
        /// SetValues
        /// </summary>
        public override void SetValues()
        {
            // With no configuration set, the field values are skipped, but the summary entries
            // below are still added.
            if (SmartConfigSet != null)
            {
                _txtBoxTimeOut.IsEnabled = SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutEnabled;
                _txtBoxTimeOut.Value = SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutValue.ToString();
                _txtBoxTouchScreenTimeOutMinutes.IsEnabled = SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutEnabled;
                _txtBoxTouchTimeOutSeconds.IsEnabled = _txtBoxTouchScreenTimeOutMinutes.IsEnabled;
                _txtBoxTouchScreenTimeOutMinutes.Value = SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutValueMinutes.ToString();
                // At 0 minutes, "60" is the only way to get a full minute and "0" would mean no
                // timeout. For any other minutes value, "0" is allowed and "60" is blocked. For
                // example, 0 min gives choices of 15/30/45/60 seconds, and 2 min gives 15/30/45/0
                // seconds.
                if (_txtBoxTouchScreenTimeOutMinutes.Value == "0")
                {
                    // FindByText returns null if the item is missing. These calls therefore rely
                    // on both items having been added in OnInit.
                    _txtBoxTouchTimeOutSeconds.DdValue.Items.FindByText("0").Enabled = false;
                    _txtBoxTouchTimeOutSeconds.DdValue.Items.FindByText("60").Enabled = true;
                }
                else
                {
                    _txtBoxTouchTimeOutSeconds.DdValue.Items.FindByText("0").Enabled = true;
                    _txtBoxTouchTimeOutSeconds.DdValue.Items.FindByText("60").Enabled = false;
                }
                // The seconds are set after the 0/60 items are toggled. This keeps the stored
                // value matched against a list already adjusted for the minutes.
                _txtBoxTouchTimeOutSeconds.Value = SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutValueSeconds.ToString();
                _ctrlWarningScreen.IsEnabled = SmartConfigSet.SmartSecurity.SystemTimeOut.WarningScreenEnabled;
                _ctrlWarningScreen.BoolValue = SmartConfigSet.SmartSecurity.SystemTimeOut.WarningScreenValue;
                _ctrlAutoResumeEnable.IsEnabled = SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeEnabled;
                _ctrlAutoResumeEnable.Value = SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeValue.ToString();
                _txtBoxAutoResumeTimeoutInSeconds.IsEnabled = SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutEnabled;
                int autoResumeTimeOutSec = SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutValueSeconds;
                // Both 0 and -1 are treated as "no resume timeout". Device properties then show a
                // blank box, and the edit modes show the default value.
                if (autoResumeTimeOutSec == 0 || autoResumeTimeOutSec == -1)
                {
                    if (ModeType == ModeType.DeviceProperties)
                        _txtBoxAutoResumeTimeoutInSeconds.Value = "";
                    else
                        _txtBoxAutoResumeTimeoutInSeconds.Value = ((int)FeatureControlValueEnum.SystemIimeOut_DefaultResumeAfterStopTimeOutValue_Default).ToString();
                }
                else
                {
                    _txtBoxAutoResumeTimeoutInSeconds.Value = SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutValueSeconds.ToString();
                }
                //Hide the ctrls
                if (IsPrinter)
                {
                    _txtBoxTouchTimeOutSeconds.Visible = _txtBoxTouchScreenTimeOutMinutes.IsEnabled;
                    _lblTimeoutHelp.Visible = _txtBoxTimeOut.IsEnabled;
                    _lblTouchScreenTimeoutHelp.Visible = _txtBoxTouchScreenTimeOutMinutes.IsEnabled;
                    _lblwarningScreenHelp.Visible = _ctrlWarningScreen.IsEnabled;
                }
            }
            AddToSummaryCollection(_txtBoxTimeOut, true, "");
            // The touch summary joins minutes and seconds. For example, "2 Minutes 30 Seconds".
            // SelectedItem must not be null here.
            AddToSummaryCollection(_txtBoxTouchScreenTimeOutMinutes, true, _txtBoxTouchScreenTimeOutMinutes.Value + " Minutes " + _txtBoxTouchTimeOutSeconds.DdValue.SelectedItem.Text + " Seconds");
            AddToSummaryCollection(_ctrlWarningScreen, true, "");
            AddToSummaryCollection(_ctrlAutoResumeEnable, true, "");
            AddToSummaryCollection(_txtBoxAutoResumeTimeoutInSeconds, true, "");
            base.SetValues();
        }

        /// <summary>
        /// GetValues
        /// </summary>
        public override void  GetValues()
        {
            // The summary entries are recorded before the configuration set is updated. The false
            // flag here marks the read-back pass, and the true flag in SetValues marks the load
            // pass.
            AddToSummaryCollection(_txtBoxTimeOut, false, "");
            AddToSummaryCollection(_txtBoxTouchScreenTimeOutMinutes, false, _txtBoxTouchScreenTimeOutMinutes.Value + " Minutes " + _txtBoxTouchTimeOutSeconds.DdValue.SelectedItem.Text + " Seconds");
            AddToSummaryCollection(_ctrlWarningScreen, false, "");
            AddToSummaryCollection(_ctrlAutoResumeEnable, false, "");
            AddToSummaryCollection(_txtBoxAutoResumeTimeoutInSeconds, false, "");

            if (SmartConfigSet != null)
            {
                SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutEnabled = _txtBoxTimeOut.IsEnabled;
                // int.Parse throws on an empty or non-numeric box. Blank values must therefore be
                // rejected before this method runs.
                SmartConfigSet.SmartSecurity.SystemTimeOut.WebSystemTimeOutValue = int.Parse(_txtBoxTimeOut.Value);
                SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutEnabled = _txtBoxTouchScreenTimeOutMinutes.IsEnabled;
                SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutValueMinutes = int.Parse(_txtBoxTouchScreenTimeOutMinutes.Value);
                SmartConfigSet.SmartSecurity.SystemTimeOut.TouchUserTimeOutValueSeconds = int.Parse(_txtBoxTouchTimeOutSeconds.DdValue.SelectedValue);
                SmartConfigSet.SmartSecurity.SystemTimeOut.WarningScreenEnabled = _ctrlWarningScreen.IsEnabled;
                SmartConfigSet.SmartSecurity.SystemTimeOut.WarningScreenValue = _ctrlWarningScreen.BoolValue;
                SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeEnabled = _ctrlAutoResumeEnable.IsEnabled;
                SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeValue = int.Parse(_ctrlAutoResumeEnable.Value);
                // The resume timeout defaults to off and 0. It is set only when the switch is Yes
                // and the seconds box is enabled, so a disabled box always saves 0.
                SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutEnabled = false;
                SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutValueSeconds = 0;
                if ((_ctrlAutoResumeEnable.Value == ((int)FeatureControlBooleanEnum.Enabled).ToString()) && (_txtBoxAutoResumeTimeoutInSeconds.IsEnabled))
                {
                    SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutEnabled = true;
                    SmartConfigSet.SmartSecurity.SystemTimeOut.AutoResumeTimeOutValueSeconds = int.Parse(_txtBoxAutoResumeTimeoutInSeconds.Value);
                }
            }
            base.GetValues();
        }

        /// <summary>
        /// GetTouchUserOnClickJS
        /// </summary>
        /// <returns> returns the JS </returns>
        private string GetTouchUserOnClickJS()
        {
            // The control IDs are embedded in the script. The function names are global, so every
            // instance defines the same functions, and the last one defined wins.
            StringBuilder JavaScript = new StringBuilder();
            JavaScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            JavaScript.AppendLine("function EnableDisableTouchUserTimeout(ctrl)");
            JavaScript.AppendLine("{");
            JavaScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _txtBoxTouchTimeOutSeconds.ClientID + "'),ctrl.checked);");
            JavaScript.AppendLine("}");
            JavaScript.AppendLine("function addOption(selectbox,text,value )");
            JavaScript.AppendLine("{");
            JavaScript.AppendLine(" var valueExists=false;");
            JavaScript.AppendLine(" var i;");
            // Both loops walk backwards, so removing an option does not shift the indexes still to
            // be visited.
            JavaScript.AppendLine(" for(i=selectbox.options.length-1;i>=0;i--)");
            JavaScript.AppendLine(" {");
            JavaScript.AppendLine("     if(selectbox.options[i].value==value)");
            JavaScript.AppendLine("     { valueExists=true; ");
            JavaScript.AppendLine("       break;");
            JavaScript.AppendLine("     }");
            JavaScript.AppendLine(" }");
            JavaScript.AppendLine(" if (valueExists==false)");
            JavaScript.AppendLine(" {");
            JavaScript.AppendLine("  var optn = document.createElement(\"OPTION\");");
            JavaScript.AppendLine("  optn.text = text;");
            JavaScript.AppendLine("  optn.value = value;");
            JavaScript.AppendLine("  selectbox.options.add(optn);");
            JavaScript.AppendLine(" }");
            JavaScript.AppendLine("}");
            JavaScript.AppendLine("function RemoveOption(selectbox,text,value )");
            JavaScript.AppendLine("{");
            JavaScript.AppendLine(" var i;");
            JavaScript.AppendLine(" for(i=selectbox.options.length-1;i>=0;i--)");
            JavaScript.AppendLine(" {");
            JavaScript.AppendLine(" if(selectbox.options[i].value==value)");
            JavaScript.AppendLine("  selectbox.remove(i); }");
            JavaScript.AppendLine("}");
            JavaScript.AppendLine("function addOrRemoveOption()");
            JavaScript.AppendLine("{");
            JavaScript.AppendLine("     var timeOutSecondsCtrl = document.getElementById('" + _txtBoxTouchTimeOutSeconds.DdValue.ClientID + "');");
            JavaScript.AppendLine("     var timeOutMinutesCtrl = document.getElementById('" + _txtBoxTouchScreenTimeOutMinutes.TxtValue.ClientID + "');");
            JavaScript.AppendLine("     if (timeOutMinutesCtrl.value==\"0\")");
            JavaScript.AppendLine("     {");
            JavaScript.AppendLine("         RemoveOption(timeOutSecondsCtrl,\"0\", \"0\");");
            JavaScript.AppendLine("         addOption(timeOutSecondsCtrl,\"60\", \"60\");");
            JavaScript.AppendLine("     }");
            JavaScript.AppendLine("     else");
            JavaScript.AppendLine("     {");
            JavaScript.AppendLine("        RemoveOption(timeOutSecondsCtrl,\"60\", \"60\");");
            JavaScript.AppendLine("        addOption(timeOutSecondsCtrl,\"0\", \"0\");");
            JavaScript.AppendLine("     }");
            JavaScript.AppendLine("}");
            JavaScript.AppendLine("</script>");
            return JavaScript.ToString();
        }

        /// <summary>
        /// GetAutoResumeOnClickJS
        /// </summary>
        /// <returns> returns the JS </returns>
        private string GetAutoResumeOnClickJS()
        {
            StringBuilder JavaScript = new StringBuilder();
            JavaScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            JavaScript.AppendLine("function EnableDisableAutoResumeTimeout(ctrl)");
            JavaScript.AppendLine("{");
            // Unticking the resume switch also unticks the timeout's checkbox, selects the first
            // option (Yes, the first item added) and disables the timeout box.
            JavaScript.AppendLine("if (ctrl.checked == false) {");
            JavaScript.AppendLine(" $get($get('" + _txtBoxAutoResumeTimeoutInSeconds.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            JavaScript.AppendLine(" document.getElementById('" + _ctrlAutoResumeEnable.DdValue.ClientID + "').selectedIndex = 0;");
            JavaScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _txtBoxAutoResumeTimeoutInSeconds.ClientID + "'),ctrl.checked);");
            JavaScript.AppendLine("}}");
            JavaScript.AppendLine("</script>");
            return JavaScript.ToString();
        }

        /// <summary>
        /// HasErrors
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            // The apply result for this section is copied in before the base method checks for
            // errors.
            SetResults(SmartConfigSet.SmartSecurity.SystemTimeOut.ConfigSetApplyResult);
            return base.HasErrors();
        }

   }
}
