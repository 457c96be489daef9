/*
 * Edits one device's or configuration set's energy-saver settings, held in the EnergySaverBase
 * object cast from SmartConfigSet.SmartDefault.EnergySaver. SetValues copies that object into the
 * child controls and records summary entries. GetValues reads the controls back into it, and each
 * value is guarded by its enable flag. OnInit fills the option lists and chains controls that
 * depend on each other. OnPreRender changes visibility and disabled state according to ModeType
 * and registers browser scripts, which the private string builders produce. The two int fields
 * carry entered sleep minutes from GetValues to a later SetValues so that limit notes can be
 * shown.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Windows;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for EnergySaverCtrl.
    /// </summary>
    public class Devices_ConfigSets_Default_EnergySaverCtrl : CWWConfigSetBaseCtrl
    {
        #region Widget Definition

        /// <summary>
        /// This box is the scroll target for sub tab group '1' in the NavigateToGroupEnergySaver
        /// script.
        /// </summary>
        protected BoundBox boxEnergySaver;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;

        /// <summary>
        /// The IsEnabled flag of this item decides three things: whether GetValues writes the mode
        /// at all, whether OnPreRender hides the fast resume and schedule rows, and whether summary
        /// entries for mode, fast resume and schedule exist.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _RdoEnergySaverModeEnabled;
        /// <summary>
        /// OnInit adds three items to this list, with values "0", "1" and "2". OnPreRender indexes
        /// them by position and GetValues parses the selected value with int.Parse.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList _RdoEnergySaverMode;

        /// <summary>
        /// SetValues disables this item when the stored mode is 2. The SetDisplay script disables
        /// it in the browser when radio value 2 is clicked.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _DdFastResume;
        
        /// <summary>
        /// This item hosts _ScheduleTable. It is usable only while mode "2" is selected, although
        /// OnPreRender keeps IsEnabled true so that the row still renders.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _DdSchedule;
    /// <summary>
    /// This table is attached to _DdSchedule in OnInit. It is never read directly anywhere else in
    /// this class.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlTable _ScheduleTable;

      
        /// <summary>
        /// These seven schedule controls are used in three ways: each saves its own values through
        /// GetValues in mode 2, each contributes a display script to SetDisplay, and each supplies
        /// four fields to the schedule summary string.
        /// </summary>
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl2;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl3;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl4;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl1;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl5;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl6;
        protected Devices_ConfigSets_Default_EnergySaveSchedCtrl EnergySaverSchedCtrl7;
     
     



        /// <summary>
        /// The footer controls are declared for the markup. The code in this class never touches
        /// them.
        /// </summary>
        protected BoundBox_Foot Boundbox_foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;

        /// <summary>
        /// This box is the scroll target for sub tab group '2'.
        /// </summary>
        protected BoundBox BoundBox1;
        protected BoundBox_Head Boundbox_head2;
        protected BoundBox_Body Boundbox_body2;

        protected System.Web.UI.WebControls.Table Table4;
        /// <summary>
        /// The power saver minutes box. SetValues shows a stored -1 as an empty box, and GetValues
        /// stores 0 when the text does not parse.
        /// </summary>
        protected Controls.ConfigSetItemCtrl mPowerSaver;
        /// <summary>
        /// The unit label is hidden outside ConfigSetEdit when the power saver setting is not
        /// enabled in the model.
        /// </summary>
        protected StyledLabel lblPowerSaverUnit;
        /// <summary>
        /// The standby-to-low-power box. A stored -1 is shown as 15, and the parsed entry is also
        /// kept in iStandbyToLow.
        /// </summary>
        protected Controls.ConfigSetItemCtrl mStandbyLowPower;
        protected StyledLabel lblStandbyLowPowerUnit;
        /// <summary>
        /// The low-power-to-sleep box. A stored -1 is shown as 30, and the parsed entry is also
        /// kept in iLowToSleep.
        /// </summary>
        protected Controls.ConfigSetItemCtrl mLowPowerSleep;
        protected StyledLabel lblLowPowerSleepUnit;
        /// <summary>
        /// SetValues shows this note when a saved entry above 30 is read back as 30. Either of the
        /// two sleep settings can trigger it.
        /// </summary>
        protected StyledLabel lblStandbyLowAndLowPowerSleepLimit;
        /// <summary>
        /// SetValues shows this note only when the saved standby entry was 0 and the model now
        /// holds 1.
        /// </summary>
        protected StyledLabel lblStandbyLowLimit120;

        /// <summary>
        /// The drop-down holds "2" for No and "1" for Yes. Its test value hides
        /// _TxtAutoOffTimeValue unless "1" is selected.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _DdAutoOffTimeEnable;
        protected Controls.ConfigSetItemCtrl _TxtAutoOffTimeValue;

        /// <summary>
        /// This box is the scroll target for sub tab group '3'. It groups the poll and SAP interval
        /// settings.
        /// </summary>
        protected BoundBox BoundBox3;
        protected BoundBox_Head Boundbox_head3;
        protected BoundBox_Body Boundbox_body3;
        protected System.Web.UI.WebControls.Table _TblPoll;
        /// <summary>
        /// When this Resume drop-down is Yes ("1"), the poll interval appears in the summary. Its
        /// OnChange handler differs between DeviceEdit and ConfigSetEdit.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _DdResumeNetCtrlForPoll;
        /// <summary>
        /// The checkbox of this label item enables the poll minute and second boxes. Its browser id
        /// is read by ResumeNetVal through CheckEnabledClientID.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _LblPollInterval;
        protected System.Web.UI.WebControls.Table _TblPollInterval;
        protected Controls.ConfigSetItemCtrl _NTxtPollMinute;
        /// <summary>
        /// The hidden fields keep the minutes and seconds that SetValues loaded. The DeviceEdit
        /// scripts copy them back when Resume is set to Yes again.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField _hdnFieldForPollMinute;
        protected Controls.ConfigSetItemCtrl _NTxtPollSecond;
        protected System.Web.UI.WebControls.HiddenField _hdnFieldForPollSecond;
        protected System.Web.UI.WebControls.Table _TblSAP;
        /// <summary>
        /// This is the SAP counterpart of _DdResumeNetCtrlForPoll. When it is "1", the
        /// hour-minute-second interval appears in the summary.
        /// </summary>
        protected Controls.ConfigSetItemCtrl _DdResumeNetCtrlBroadcastSAP;
        protected Controls.ConfigSetItemCtrl _LblSAPInterval;
        protected System.Web.UI.WebControls.Table _TblSAPInterval;
        protected System.Web.UI.WebControls.Table _TblSAPIntervalInner;
        protected Controls.ConfigSetItemCtrl _NTxtSAPHour;
        /// <summary>
        /// These three hidden fields mirror the SAP hour, minute and second boxes for
        /// ResumeSapValForEnabledDevice in the same way.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField _hdnFieldForSAPHour;
        protected Controls.ConfigSetItemCtrl _NTxtSAPMinute;
        protected System.Web.UI.WebControls.HiddenField _hdnFieldForSAPMinute;
        protected Controls.ConfigSetItemCtrl _NTxtSAPSecond;
        protected System.Web.UI.WebControls.HiddenField _hdnFieldForSAPSecond;
        protected BoundBox_Foot Boundbox_foot3;

        /// <summary>
        /// This box is the scroll target for sub tab group '4'. It holds the sensor rows.
        /// </summary>
        protected BoundBox BoundBox4;
        protected BoundBox_Head Boundbox_head4;
        protected BoundBox_Body Boundbox_body4;
   
        protected System.Web.UI.WebControls.Table tblProx;

        /// <summary>
        /// Each sensor has an edit row and a message row. SetValues swaps them when no proximity
        /// sensor is installed.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow RowSensorWakeArrivalEnabled;
        protected Controls.ConfigSetItemCtrl _SensorWakeArrivalEnabled;
        protected System.Web.UI.WebControls.TableRow RowSensorWakeArrivalEnabledViewMessage;
        
        protected System.Web.UI.WebControls.TableRow RowSensorSleepDepartureEnabled;
        protected Controls.ConfigSetItemCtrl _SensorSleepDepartureEnabled;
        protected System.Web.UI.WebControls.TableRow RowSensorSleepDepartureEnabledViewMessage;

        protected System.Web.UI.WebControls.TableRow RowSensorMaxDetectionEnabled;
        protected Controls.ConfigSetItemCtrl _SensorMaxDetectionEnabled;
        protected System.Web.UI.WebControls.TableRow RowSensorMaxDetectionEnabledViewMessage;

        #endregion Widget Definition

        #region Declarations
        /// <summary>
        /// This holds the low-power-to-sleep minutes saved by the last GetValues in this instance.
        /// It stays -1 until then. SetValues compares it with the stored value to decide whether to
        /// show the limit note.
        /// </summary>
        private int iLowToSleep = -1;
        /// <summary>
        /// This holds the standby-to-low-power minutes saved by the last GetValues. It stays -1
        /// until then, so the limit notes in SetValues cannot appear before a save.
        /// </summary>
        private int iStandbyToLow = -1;
        #endregion Declarations
  
        #region OnInit

        /// <summary>
        /// Runs before any values are loaded. It defines the mode options and the dependency chains
        /// that the base item controls use to enable or hide children. Resume controls the interval
        /// label, and the interval label controls its table and its boxes.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The item values 0, 1 and 2 are parsed back into EnergySaverModeValue with int.Parse.
            // Value "2" (scheduled wakes) is the value that the schedule and fast resume logic
            // below test for.
            _RdoEnergySaverMode.Items.Add(new ListItem("SDE_INTELLIGENT_READY_WAKE", "0"));
            _RdoEnergySaverMode.Items.Add(new ListItem("SDE_JOB_ACTIVATED_WAKES", "1"));
            _RdoEnergySaverMode.Items.Add(new ListItem("SDE_JOB_SCHEDULED_WAKES", "2"));
            // The radio list is attached to the enable item here. On the properties page
            // OnPreRender attaches a read-only label to the same item and hides the list.
            _RdoEnergySaverModeEnabled.AddCtrlToCustomControl(_RdoEnergySaverMode);
            _DdSchedule.AddCtrlToCustomControl(_ScheduleTable);
          
            //Make poll interval depend on resume network controller
            _DdResumeNetCtrlForPoll.DependChildCtrls.Add(_LblPollInterval);
            // The interval label owns its table and both text boxes. This means the checkbox of
            // the label enables or disables all of them together.
            _LblPollInterval.AddCtrlToCustomControl(_TblPollInterval);
            _LblPollInterval.DependChildCtrls.Add(_TblPollInterval);
            _LblPollInterval.DependChildCtrls.Add(_NTxtPollMinute);
            _LblPollInterval.DependChildCtrls.Add(_NTxtPollSecond);
           
            //Make sap interval depend on resume network controller broadcast
            _DdResumeNetCtrlBroadcastSAP.DependChildCtrls.Add(_LblSAPInterval);
            // The SAP chain mirrors the poll chain, but the interval label owns three boxes (hour,
            // minute, second) instead of two.
            _LblSAPInterval.AddCtrlToCustomControl(_TblSAPInterval);
            _LblSAPInterval.DependChildCtrls.Add(_TblSAPInterval);
            _LblSAPInterval.DependChildCtrls.Add(_NTxtSAPHour);
            _LblSAPInterval.DependChildCtrls.Add(_NTxtSAPMinute);
            _LblSAPInterval.DependChildCtrls.Add(_NTxtSAPSecond);
            
            // "2" means No and "1" means Yes. The test value below is "1", so the time box is
            // visible only while Yes is selected.
            _DdAutoOffTimeEnable.AddItem(new ListItem("SDE_NO", "2"), true);
            _DdAutoOffTimeEnable.AddItem(new ListItem("SDE_YES", "1"), true);
            //Hide the Text Box when "No" is selected
            _DdAutoOffTimeEnable.ControlTestValue = "1";
            _DdAutoOffTimeEnable.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
            _DdAutoOffTimeEnable.DependChildCtrls.Add(_TxtAutoOffTimeValue);
        }

        #endregion OnInit

        #region OnPreRender
        /// <summary>
        /// Runs after the values have been set. The mode-specific attributes come first, then the
        /// shared paste and key handlers, and then the script registration. Several attributes are
        /// added to the same control, such as OnChange on the Resume drop-downs, so their number
        /// depends on ModeType and on the stored Resume values.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Translation runs before base.OnPreRender so the item texts are final before the base
            // control renders them.
            SetStringTranslation(_RdoEnergySaverMode.Items);
            // The hint text is looked up by key through getString. It has to be set before
            // base.OnPreRender, as the item texts do.
            _DdFastResume.ControlHint = getString("SDE_REDUCES_TIME_TAKEN");
            base.OnPreRender(e);

            // Fast resume and schedule rows are hidden whenever the mode is not enabled, except on
            // the config-set edit page, where they stay so the user can turn the mode on.
            if (this.ModeType != ModeType.ConfigSetEdit && !_RdoEnergySaverModeEnabled.IsEnabled)
            {
                //hide the rows.
                _DdFastResume.Visible = false;
                _DdSchedule.Visible = false;
            }

            // In DeviceEdit both drop-downs get the Enabled handlers, which restore the
            // hidden-field values when Yes is chosen. The Disabled handlers below are added on top
            // only when the stored Resume value is false.
            if (this.ModeType == ModeType.DeviceEdit)
            {
                _DdResumeNetCtrlForPoll.AddControlAttrib("OnChange", "ResumeNetValForFeatureEnabledDevice();");
                _DdResumeNetCtrlBroadcastSAP.AddControlAttrib("OnChange", "ResumeSapValForEnabledDevice();");

                // If Resume is stored as off, the poll fields are zeroed and disabled. The
                // Feature-Disabled handler is then added, which fills in 5:00 when Yes is chosen,
                // instead of restoring the hidden-field values. This is added after the Enabled
                // handler above.
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerValue)
                {
                  
                    // Only the visible boxes are zeroed. The hidden fields keep whatever SetValues
                    // loaded into them.
                    _NTxtPollMinute.Value = "0";
                    _NTxtPollSecond.Value = "0";
                    _NTxtPollMinute.AddControlAttrib("disabled", "true");
                    _NTxtPollSecond.AddControlAttrib("disabled", "true");
                   
                    _DdResumeNetCtrlForPoll.AddControlAttrib("OnChange", "ResumeNetValForFeatureDisabledDevice();");

                }
                // This does the same for SAP: zero and disable the fields, and use the handler
                // that fills in 0:05:00 on Yes.
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapValue)
                {
                  
                    // The hour, minute and second boxes are all zeroed and disabled, and the
                    // matching hidden fields are left as they are.
                    _NTxtSAPHour.Value = "0";
                    _NTxtSAPMinute.Value = "0";
                    _NTxtSAPSecond.Value = "0";
                    _NTxtSAPHour.AddControlAttrib("disabled", "true");
                    _NTxtSAPMinute.AddControlAttrib("disabled", "true");
                    _NTxtSAPSecond.AddControlAttrib("disabled", "true");

                    _DdResumeNetCtrlBroadcastSAP.AddControlAttrib("OnChange", "ResumeSapValForDisabledDevice();");

                }
            }

            // The configuration-set page uses ResumeNetVal and ResumeNetSAPVal instead. They reset
            // the interval boxes to fixed values, not to the hidden-field values.
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                _DdResumeNetCtrlForPoll.AddControlAttrib("OnChange", "ResumeNetVal();");
                _DdResumeNetCtrlBroadcastSAP.AddControlAttrib("OnChange", "ResumeNetSAPVal();");
            }

            // With the poll interval enable flag false in the model, the boxes render disabled.
            // This happens only on the configuration-set page.
            if (this.ModeType == ModeType.ConfigSetEdit && ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled == false)
            {
                _NTxtPollMinute.AddControlAttrib("disabled", "true");
                _NTxtPollSecond.AddControlAttrib("disabled", "true");
                
            }

            // This is the SAP equivalent: all three SAP boxes render disabled when the SAP
            // interval flag is false.
            if (this.ModeType == ModeType.ConfigSetEdit && ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled == false)
            {
                _NTxtSAPHour.AddControlAttrib("disabled", "true");
                _NTxtSAPMinute.AddControlAttrib("disabled", "true");
                _NTxtSAPSecond.AddControlAttrib("disabled", "true");

            }

            // Pasting is blocked so that typed input goes through the key handlers below. Those
            // handlers enforce the 20-minute and 18-hour caps.
            _NTxtPollMinute.AddControlAttrib("OnPaste", "return false;");
            _NTxtPollSecond.AddControlAttrib("OnPaste", "return false;");
            _NTxtSAPHour.AddControlAttrib("OnPaste", "return false;");
            _NTxtSAPMinute.AddControlAttrib("OnPaste", "return false;");
            _NTxtSAPSecond.AddControlAttrib("OnPaste", "return false;");
          

          
            // Inside an inline handler, value is the box's own value. Binding both OnKeyUp and
            // OnChange applies the lock while the user types and also when focus leaves the box.
            _NTxtPollMinute.AddControlAttrib("OnKeyUp", "OnTextMinsChanged(value);");
            _NTxtPollMinute.AddControlAttrib("OnChange", "OnTextMinsChanged(value);");
            _NTxtPollSecond.AddControlAttrib("OnKeyUp", "OnTextSecChanged(value);");
            _NTxtPollSecond.AddControlAttrib("OnChange", "OnTextSecChanged(value);");
            // The SAP minute and second handlers ignore their own argument and read the hour box.
            // At 18 hours they zero and lock both boxes.
            _NTxtSAPMinute.AddControlAttrib("OnKeyUp", "OnTextMinChangedForSap(value);");
            _NTxtSAPMinute.AddControlAttrib("OnChange", "OnTextMinChangedForSap(value);");
            _NTxtSAPSecond.AddControlAttrib("OnKeyUp", "OnTextSecChangedForSap(value);");
            _NTxtSAPSecond.AddControlAttrib("OnChange", "OnTextSecChangedForSap(value);");
           
            // The script keys are fixed strings, so each function is registered only once per page
            // even if this control appears more than once.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ResumeNetValForDevice", ResumeNetValForEditDevice(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ResumeSapValForDevice", ResumeSAPForEditDevice(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnTextMinsChanged", OnTextMinsChanged(), false);
            // This block also defines OnTextMinChangedForSap and OnTextSecChangedForSap, so the
            // SAP key handlers added above depend on this registration.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnTextSecChanged", OnTextSecChanged(), false);

            // The poll interval checkbox and the Resume checkbox both call ResumeNetVal, which is
            // defined inside the SetDisplay script block.
            _LblPollInterval.ChkEnabledClientScript = "ResumeNetVal()";
            _DdResumeNetCtrlForPoll.ChkEnabledClientScript = "ResumeNetVal()";
            _DdResumeNetCtrlBroadcastSAP.ChkEnabledClientScript = "ResumeNetSAPVal()";
            // register js function on Server
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);
           
            // Exactly three items exist, added in OnInit. This indexing depends on that order and
            // count.
            _RdoEnergySaverMode.Items[0].Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "(value);");
            _RdoEnergySaverMode.Items[1].Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "(value);");
            _RdoEnergySaverMode.Items[2].Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "(value);");

            // ShowFastResume reads the hidden enabled field of the mode item and disables the fast
            // resume element to match.
            _RdoEnergySaverModeEnabled.ChkEnabledClientScript = "ShowFastResume()";
            // The schedule row is usable only when mode 2 is selected. IsEnabled is forced to true
            // so that the row is still rendered.
            _DdSchedule.Disabled = (_RdoEnergySaverMode.SelectedValue != "2");
            _DdSchedule.IsEnabled = true;
            
        
                        

          

            // On the read-only properties page, the radio list is replaced by a bold label holding
            // the translated name of the selected mode. If the selected value is not 0, 1 or 2,
            // the label is left empty.
            if (ModeType == ModeType.DeviceProperties)
            {
                _RdoEnergySaverMode.Visible = false;
                // A new label is built on every render. Its text stays empty if no branch below
                // matches.
                StyledLabel ctrl = new StyledLabel();
                ctrl.Type = LabelType.BoldValueText;
                if (_RdoEnergySaverMode.SelectedValue == "0")
                {
                    ctrl.Text = getString("SDE_INTELLIGENT_READY_WAKE");
                }
                if (_RdoEnergySaverMode.SelectedValue == "1")
                {
                    ctrl.Text = getString("SDE_JOB_ACTIVATED_WAKES");
                }
                if (_RdoEnergySaverMode.SelectedValue == "2")
                {
                    ctrl.Text = getString("SDE_JOB_SCHEDULED_WAKES");
                }

               
                // The label takes the place of the hidden radio list inside the enable item, so
                // the chosen mode still shows as text.
                _RdoEnergySaverModeEnabled.AddCtrlToCustomControl(ctrl);
            }

            // The SAP interval checkbox calls ResumeNetSAPVal, which is registered just below in
            // every mode.
            _LblSAPInterval.ChkEnabledClientScript = "ResumeNetSAPVal()";
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "ResumeNetSAPVal", ResumeNetSAPVal(), false);
        
            // The hour box gets its own handler. At 18 it both disables the minute and second
            // boxes and sets them to read-only.
            _NTxtSAPHour.AddControlAttrib("OnKeyUp", "OnTextHourChanged(value);");
            _NTxtSAPHour.AddControlAttrib("OnChange", "OnTextHourChanged(value);");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnTextHourChanged", OnTextHourChanged(), false);
            // A startup script runs after the page loads, so the boxes it scrolls to already
            // exist.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupEnergySaver" + this.ClientID, NavigateToGroupEnergySaver_SubTabGroup(), false);

            // Both sensor checkboxes call functions from the SetDisplay block. Those functions
            // force the drop-down to 1 when the checkbox is unchecked.
            _SensorWakeArrivalEnabled.ChkEnabledClientScript = "SensorWakeArrival()";
            _SensorSleepDepartureEnabled.ChkEnabledClientScript = "SensorSleepDeparture()";

             // This runs at startup so the sensor drop-downs are forced to value 1 whenever their
             // enable checkboxes are unchecked.
             ScriptManager.RegisterStartupScript(this, typeof(string), "SetSensorDefaultToYes", SetSensorDefaultToYes(), false);

        }

        #endregion OnPreRender

        #region SetValues
        /// <summary>
        /// Copies the model into the controls. For each setting the enable flag is set first, and
        /// then the value, which is sometimes replaced by a default when it is -1. It then decides
        /// which limit notes show, records summary entries with true, swaps sensor rows when
        /// needed, and finally calls base.SetValues.
        /// </summary>
        public override void SetValues()
        {

            //Added UI for configset page

            _RdoEnergySaverModeEnabled.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeEnabled;
            // The stored integer becomes "0", "1" or "2" and is matched against the item values
            // added in OnInit.
            _RdoEnergySaverMode.SelectedValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeValue.ToString();

            _DdFastResume.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeEnabled;
            // Fast resume is disabled for scheduled mode (2), because in that mode GetValues
            // stores FastResumeEnabled as false.
            _DdFastResume.Disabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeValue == 2 ? true : false;
            // The fast resume value is copied even when its enable flag is false. This differs
            // from the Resume drop-downs below, which are copied only when enabled.
            _DdFastResume.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeValue;
            // The three sleep boxes each follow the same pattern. IsEnabled comes from the model's
            // Enabled flag, and -1 means unset.
            mPowerSaver.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeEnabled;
            // An unset power saver value (-1) is shown as an empty box, not as a default number.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeValue == -1)
            {
                mPowerSaver.Value = "";
            }
            else
            {
                mPowerSaver.Value = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeValue.ToString();
            }

            mStandbyLowPower.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerEnabled;
            // -1 means unset. An unset standby value is shown as 15, and an unset
            // low-power-to-sleep value is shown as 30.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerValue == -1)
            {
                mStandbyLowPower.Value = "15";
            }
            else
            {
                mStandbyLowPower.Value = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerValue.ToString();
            }

            mLowPowerSleep.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepValue == -1)
            {
                mLowPowerSleep.Value = "30";
            }
            else
            {
                mLowPowerSleep.Value = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepValue.ToString();
            }

            // Both notes are reset on every call. On the configuration-set page they stay hidden,
            // because the checks below run only in the other modes.
            lblStandbyLowAndLowPowerSleepLimit.Visible = false;
            lblStandbyLowLimit120.Visible = false;
            if (ModeType != ModeType.ConfigSetEdit)
            {
                //Hide the Units for Power Saver
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeEnabled)
                {
                    lblPowerSaverUnit.Visible = false;
                }
                //Hide the Units for low-power
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepEnabled)
                {
                    lblLowPowerSleepUnit.Visible = false;
                }
                else if (iLowToSleep > 30 && ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepValue == 30)
                {
                    // For example, if 45 was saved and the model reads back 30, the note is shown.
                    // If 25 was saved and 25 is read back, it is not.
                    lblStandbyLowAndLowPowerSleepLimit.Visible = true;
                }

                //Hide the Units for standby
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerEnabled)
                {
                    lblStandbyLowPowerUnit.Visible = false;
                }
                else if (iStandbyToLow > 30 && ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerValue == 30)
                {
                    // The same note is shared with the low-power check above. An else-if chain
                    // means that only one standby case can apply.
                    lblStandbyLowAndLowPowerSleepLimit.Visible = true;
                }
                else if (iStandbyToLow == 0 && ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerValue == 1)
                {
                    // For example, when 0 was saved and the model now holds 1, this separate note
                    // appears instead.
                    lblStandbyLowLimit120.Visible = true;
                }
            }

            // The drop-down value is copied only when the setting is enabled. Otherwise the
            // drop-down keeps whatever value it already had.
            _DdResumeNetCtrlForPoll.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerEnabled)
            {
                _DdResumeNetCtrlForPoll.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerValue;
            }

            // Only an enabled poll interval fills the boxes and the hidden fields. When it is
            // disabled, all four are left as they are.
            _LblPollInterval.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled)
            {
                // The printer branch and the other branch give the same poll fields in every case:
                // -1 becomes 0 and 0, and any other value is split into minutes and seconds.
                if (IsPrinter)
                {
                    // The stored value -1 means unset and is shown as 0:00 here. 330 s is shown as
                    // 5 min 30 s. The hidden fields keep a copy so the DeviceEdit script can
                    // restore these numbers when Resume is set back to Yes.
                    int secs = (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue == -1 ? 0 : ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue);
                    TimeSpan ts = convertFromSeconds(secs);
                    _NTxtPollMinute.Value = ts.Minutes.ToString();
                    _NTxtPollSecond.Value = ts.Seconds.ToString();
                    _hdnFieldForPollMinute.Value = ts.Minutes.ToString();
                    _hdnFieldForPollSecond.Value = ts.Seconds.ToString();
                }
                else
                {
                    // Both defaults are 0, so an unset poll interval shows 0:00 here, the same as
                    // in the printer branch.
                    int defaultMin = 0;
                    int defaultSec = 0;
                    int secs = (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue == -1 ? 0 : ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue);

                    if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue == -1)
                    {
                        _NTxtPollMinute.Value = defaultMin.ToString();
                        _NTxtPollSecond.Value = defaultSec.ToString();
                        _hdnFieldForPollMinute.Value = defaultMin.ToString();
                        _hdnFieldForPollSecond.Value = defaultSec.ToString();

                    }
                    else
                    {
                        TimeSpan ts = convertFromSeconds(secs);
                        _NTxtPollMinute.Value = ts.Minutes.ToString();
                        _NTxtPollSecond.Value = ts.Seconds.ToString();
                        _hdnFieldForPollMinute.Value = ts.Minutes.ToString();
                        _hdnFieldForPollSecond.Value = ts.Seconds.ToString();
                    }
                   

                }
            }

            // The SAP Resume drop-down follows the poll pattern: its value is copied only when the
            // model marks it enabled.
            _DdResumeNetCtrlBroadcastSAP.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapEnabled)
            {
                _DdResumeNetCtrlBroadcastSAP.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapValue;
            }

            _LblSAPInterval.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled)
            {
                if (IsPrinter)
                {
                    // For a printer, -1 becomes 0:00:00. A stored 3900 becomes 1 h 5 min 0 s, and
                    // the hidden fields receive the same three numbers.
                    int secs = (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue == -1 ? 0 : ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue);
                    TimeSpan tss = convertFromSeconds(secs);
                    _NTxtSAPHour.Value = tss.Hours.ToString();
                    _NTxtSAPMinute.Value = tss.Minutes.ToString();
                    _NTxtSAPSecond.Value = tss.Seconds.ToString();
                    _hdnFieldForSAPHour.Value = tss.Hours.ToString();
                    _hdnFieldForSAPMinute.Value = tss.Minutes.ToString();
                    _hdnFieldForSAPSecond.Value = tss.Seconds.ToString();
                }
                else
                {
                    // When the value is unset (-1) and the device is not a printer, the SAP fields
                    // default to 0 h 5 min 0 s. The poll fields in the same case default to 0:00.
                    int defaultHour = 0;
                    int defaultMin = 5;
                    int defaultSec = 0;
                    int secs = (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue == -1 ? 0 : ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue);
                    if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue == -1)
                    {
                        _NTxtSAPHour.Value = defaultHour.ToString();
                        _NTxtSAPMinute.Value = defaultMin.ToString();
                        _NTxtSAPSecond.Value = defaultSec.ToString();
                        _hdnFieldForSAPHour.Value = defaultHour.ToString();
                        _hdnFieldForSAPMinute.Value = defaultMin.ToString();
                        _hdnFieldForSAPSecond.Value = defaultSec.ToString();
                    }
                    else
                    {
                        // For example, a stored 300 shows as 0 h 5 min 0 s. Values of a day or
                        // more lose their days part in convertFromSeconds.
                        TimeSpan tss = convertFromSeconds(secs);
                        _NTxtSAPHour.Value = tss.Hours.ToString();
                        _NTxtSAPMinute.Value = tss.Minutes.ToString();
                        _NTxtSAPSecond.Value = tss.Seconds.ToString();
                        _hdnFieldForSAPHour.Value = tss.Hours.ToString();
                        _hdnFieldForSAPMinute.Value = tss.Minutes.ToString();
                        _hdnFieldForSAPSecond.Value = tss.Seconds.ToString();
                    }
                }
            }

            // The stored value becomes "1" or "2" here, matching the Yes and No item values added
            // in OnInit.
            _DdAutoOffTimeEnable.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeEnableEnabled;
            _DdAutoOffTimeEnable.Value = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeEnableValue.ToString();
            _TxtAutoOffTimeValue.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValueEnabled;
            // An unset auto-off time (-1) is shown as 3.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValue == -1)
            {
                _TxtAutoOffTimeValue.Value = "3";
            }
            else
            {
                _TxtAutoOffTimeValue.Value = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValue.ToString();
            }

            // Added to Activate PS
            if (!_RdoEnergySaverModeEnabled.IsEnabled)
            {
                // With the mode turned off, none of the three mode-related summary entries is
                // kept, whatever the radio selection is.
                RemoveFromSummaryCollection(_DdFastResume);
                RemoveFromSummaryCollection(_DdSchedule);
                RemoveFromSummaryCollection(_RdoEnergySaverModeEnabled);
            }
            else
            {
                // The item text is the resource key added in OnInit and is passed through
                // CWWLib.Common.GetString for the summary. An item must be selected, because
                // SelectedItem is null when none is.
                AddToSummaryCollection(_RdoEnergySaverModeEnabled, true, CWWLib.Common.GetString(_RdoEnergySaverMode.SelectedItem.Text), _RdoEnergySaverModeEnabled);
                if (_RdoEnergySaverMode.SelectedValue != "2")
                {
                    // Fast resume is listed under the mode item as its parent. It is listed only
                    // for modes 0 and 1, because mode 2 forces it off.
                    AddToSummaryCollection(_DdFastResume, true, "", _RdoEnergySaverModeEnabled);
                }
                else
                {
                    RemoveFromSummaryCollection(_DdFastResume);
                }
                if (_RdoEnergySaverMode.SelectedValue == "2")
                {
                    // The summary lists the seven schedule controls in the order 2, 3, 4, 1, 5, 6,
                    // 7. Fields within each are joined with "-" and the controls are separated by
                    // "\n,". This string is built the same way in GetValues.
                    AddToSummaryCollection(_DdSchedule, true, CWWLib.Common.GetString(EnergySaverSchedCtrl2.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl2.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl2.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl2.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl3.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl3.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl3.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl3.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl4.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl4.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl4.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl4.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl1.DayOfWeek) + "-" 
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl1.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl1.WarmUpTime.ToString()) + "-" 
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl1.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl5.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl5.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl5.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl5.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl6.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl6.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl6.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl6.EnergySaverTime.ToString()) + "\n,"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl7.DayOfWeek) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl7.ScheduleBasedOn.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl7.WarmUpTime.ToString()) + "-"
                                         + CWWLib.Common.GetString(EnergySaverSchedCtrl7.EnergySaverTime.ToString()), _RdoEnergySaverModeEnabled);
               
                           }
                else
                {
                    RemoveFromSummaryCollection(_DdSchedule);
                }
            }
            // These entries have no parent, so they appear whatever the state of the mode setting.
            AddToSummaryCollection(mPowerSaver, true, "", null);
            AddToSummaryCollection(mStandbyLowPower, true, "", null);
            AddToSummaryCollection(mLowPowerSleep, true, "", null);
            AddToSummaryCollection(_DdResumeNetCtrlForPoll, true, "", null);
            // "1" is the Yes value. The interval appears in the summary only while Resume is Yes,
            // given as minutes-seconds.
            if (_DdResumeNetCtrlForPoll.YesNoDropDownList.SelectedValue == "1")
            {
                // The summary value joins minutes and seconds with "-". For example, boxes holding
                // 5 and 30 give "5-30".
                AddToSummaryCollection(_LblPollInterval, true,CWWLib.Common.GetString( _NTxtPollMinute.Value ) + "-" + CWWLib.Common.GetString( _NTxtPollSecond.Value), _DdResumeNetCtrlForPoll);
            }
            else
            {
                RemoveFromSummaryCollection(_LblPollInterval);
            }
            AddToSummaryCollection(_DdResumeNetCtrlBroadcastSAP, true, "", null);
            if (_DdResumeNetCtrlBroadcastSAP.YesNoDropDownList.SelectedValue == "1")
            {
                // The SAP summary uses hour-minute-second. For example, 0, 5 and 0 give "0-5-0".
                AddToSummaryCollection(_LblSAPInterval, true,CWWLib.Common.GetString( _NTxtSAPHour.Value ) + "-" + CWWLib.Common.GetString( _NTxtSAPMinute.Value ) + "-" + CWWLib.Common.GetString( _NTxtSAPSecond.Value) , _DdResumeNetCtrlBroadcastSAP);
            }
            else
            {
                RemoveFromSummaryCollection(_LblSAPInterval);
            }
            AddToSummaryCollection(_DdAutoOffTimeEnable, true, "", null);
            // This reads the drop-down's SelectedValue, where "1" is Yes as set in OnInit. The
            // time value is listed under the enable drop-down.
            if (_DdAutoOffTimeEnable.DdValue.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtAutoOffTimeValue, true, "", _DdAutoOffTimeEnable);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtAutoOffTimeValue);
            }

            // All three sensor settings get their enable flag and then their Yes/No value from the
            // model. The values are copied whether or not the flags are set.
            _SensorWakeArrivalEnabled.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorWakeArrivalEnabled;
            _SensorSleepDepartureEnabled.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorSleepDepartureEnabled;
            _SensorMaxDetectionEnabled.IsEnabled = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorMaxDetectionEnabled;

            _SensorWakeArrivalEnabled.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorWakeArrivalValue;
            _SensorSleepDepartureEnabled.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorSleepDepartureValue;
            _SensorMaxDetectionEnabled.BoolValue = ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorMaxDetectionValue;

            // When no proximity sensor is installed, each enabled sensor row is swapped for its
            // message row. The DeviceEdit branch below does the same.
            if (ModeType == ModeType.DeviceProperties)
            {
                // The DeviceProperties and DeviceEdit branches are identical. On the
                // configuration-set page the edit rows always stay visible.
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ProximitySensorInstalled)
                {
                    // Only enabled sensors get the message row. A disabled sensor keeps its normal
                    // row even without the hardware.
                    if (_SensorWakeArrivalEnabled.IsEnabled)
                    {
                        RowSensorWakeArrivalEnabled.Visible = false;
                        RowSensorWakeArrivalEnabledViewMessage.Visible = true;
                    }
                    if (_SensorSleepDepartureEnabled.IsEnabled)
                    {
                        RowSensorSleepDepartureEnabled.Visible = false;
                        RowSensorSleepDepartureEnabledViewMessage.Visible = true;
                    }
                    if (_SensorMaxDetectionEnabled.IsEnabled)
                    {
                        RowSensorMaxDetectionEnabled.Visible = false;
                        RowSensorMaxDetectionEnabledViewMessage.Visible = true;
                    }
                }
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                if (!((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ProximitySensorInstalled)
                {
                    if (_SensorWakeArrivalEnabled.IsEnabled)
                    {
                        RowSensorWakeArrivalEnabled.Visible = false;
                        RowSensorWakeArrivalEnabledViewMessage.Visible = true;
                    }

                    if (_SensorSleepDepartureEnabled.IsEnabled)
                    {
                        RowSensorSleepDepartureEnabled.Visible = false;
                        RowSensorSleepDepartureEnabledViewMessage.Visible = true;
                    }
                    if (_SensorMaxDetectionEnabled.IsEnabled)
                    {
                        RowSensorMaxDetectionEnabled.Visible = false;
                        RowSensorMaxDetectionEnabledViewMessage.Visible = true;
                    }
                }
            }

            // Sensor summary entries are added unconditionally, after the row swaps.
            AddToSummaryCollection(_SensorWakeArrivalEnabled, true, "", null);
            AddToSummaryCollection(_SensorSleepDepartureEnabled, true, "", null);
            AddToSummaryCollection(_SensorMaxDetectionEnabled, true, "", null);


            


            // The base SetValues runs last, after all the fields and summary entries have been
            // filled in.
            base.SetValues();
        }
        #endregion SetValues

        #region UpdatingValues

        /// <summary>
        /// The summary entries are recorded with false here and with true in SetValues. The model
        /// is then written field by field, each value guarded by its enable flag.
        /// </summary>
        public override void GetValues()
        {
            //Added UI for configset page
            if (!_RdoEnergySaverModeEnabled.IsEnabled)
            {
                RemoveFromSummaryCollection(_DdFastResume);
                RemoveFromSummaryCollection(_DdSchedule);
                RemoveFromSummaryCollection(_RdoEnergySaverModeEnabled);
            }
            else
            {
                // The summary work here repeats SetValues line for line, except that the second
                // argument is false. Changes to one block need the same change in the other.
                AddToSummaryCollection(_RdoEnergySaverModeEnabled, false, CWWLib.Common.GetString(_RdoEnergySaverMode.SelectedItem.Text), _RdoEnergySaverModeEnabled);
                if (_RdoEnergySaverMode.SelectedValue != "2")
                {
                    AddToSummaryCollection(_DdFastResume, false, "", _RdoEnergySaverModeEnabled);
                }
                else
                {
                    RemoveFromSummaryCollection(_DdFastResume);
                }
                if (_RdoEnergySaverMode.SelectedValue == "2")
                {
                    // This string must match the one built in SetValues field for field and in the
                    // same control order (2, 3, 4, 1, 5, 6, 7).
                    AddToSummaryCollection(_DdSchedule, false,
                                                               CWWLib.Common.GetString(EnergySaverSchedCtrl2.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl2.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl2.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl2.EnergySaverTime.ToString()) + "\n,"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl3.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl3.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl3.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl3.EnergySaverTime.ToString()) + "\n,"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl4.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl4.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl4.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl4.EnergySaverTime.ToString()) + "\n,"
                  
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl1.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl1.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl1.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl1.EnergySaverTime.ToString()) + "\n,"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl5.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl5.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl5.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl5.EnergySaverTime.ToString()) + "\n,"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl6.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl6.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl6.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl6.EnergySaverTime.ToString()) + "\n,"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl7.DayOfWeek) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl7.ScheduleBasedOn.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl7.WarmUpTime.ToString()) + "-"
                                                               + CWWLib.Common.GetString(EnergySaverSchedCtrl7.EnergySaverTime.ToString()), _RdoEnergySaverModeEnabled);
                }
                else
                {
                    RemoveFromSummaryCollection(_DdSchedule);
                }
            }
            // The parentless entries are recorded with false here, like the mode entries above.
            AddToSummaryCollection(mPowerSaver, false, "", null);
            AddToSummaryCollection(mStandbyLowPower, false, "", null);
            AddToSummaryCollection(mLowPowerSleep, false, "", null);
            AddToSummaryCollection(_DdResumeNetCtrlForPoll, false, "", null);
            if (_DdResumeNetCtrlForPoll.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_LblPollInterval, false,CWWLib.Common.GetString( _NTxtPollMinute.Value) + "-" + CWWLib.Common.GetString(_NTxtPollSecond.Value), _DdResumeNetCtrlForPoll);
            }
            else
            {
                RemoveFromSummaryCollection(_LblPollInterval);
            }
            AddToSummaryCollection(_DdResumeNetCtrlBroadcastSAP, false, "", null);
            if (_DdResumeNetCtrlBroadcastSAP.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_LblSAPInterval, false, CWWLib.Common.GetString(_NTxtSAPHour.Value )+ "-" + CWWLib.Common.GetString( _NTxtSAPMinute.Value )+ "-" + CWWLib.Common.GetString( _NTxtSAPSecond.Value), _DdResumeNetCtrlBroadcastSAP);
            }
            else
            {
                RemoveFromSummaryCollection(_LblSAPInterval);
            }
            AddToSummaryCollection(_DdAutoOffTimeEnable, false, "", null);
            if (_DdAutoOffTimeEnable.DdValue.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtAutoOffTimeValue, false, "", _DdAutoOffTimeEnable);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtAutoOffTimeValue);
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeEnabled = _RdoEnergySaverModeEnabled.IsEnabled;
            // The mode value and the schedules are written only when the mode is enabled. When it
            // is disabled, the old mode value stays in the model and only FastResumeEnabled is
            // cleared.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeEnabled)
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeValue = int.Parse(_RdoEnergySaverMode.SelectedValue);
                // In scheduled mode the seven schedule controls save their own values, and fast
                // resume is forced off.
                if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).EnergySaverModeValue == 2)
                {
                    // Each schedule control writes its own part of the model. Here they run in
                    // numeric order, unlike the summary order.
                    EnergySaverSchedCtrl1.GetValues();
                    EnergySaverSchedCtrl2.GetValues();
                    EnergySaverSchedCtrl3.GetValues();
                    EnergySaverSchedCtrl4.GetValues();
                    EnergySaverSchedCtrl5.GetValues();
                    EnergySaverSchedCtrl6.GetValues();
                    EnergySaverSchedCtrl7.GetValues();

                    ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeEnabled = false;   
                }
                else
                {
                   ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeEnabled = _DdFastResume.DdValue.Enabled;
                   // int.Parse throws on non-numeric text. The value is stored only when it is 0
                   // or 1.
                   int fastresumeVal = int.Parse(_DdFastResume.Value);
                   // For example, "1" stores true, "0" stores false, and "2" leaves
                   // FastResumeValue unchanged.
                   if (fastresumeVal == 0 || fastresumeVal == 1)
                   {
                       ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeValue = Convert.ToBoolean(fastresumeVal);
                   }
                }
            }
            else
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).FastResumeEnabled = false;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeEnabled = mPowerSaver.IsEnabled;
            // Each sleep setting first writes its enable flag. The number is parsed and written
            // only when the flag is true, so a disabled box leaves the stored value unchanged.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeEnabled)
            {
                int MStandbyValue = 0;

                // If TryParse fails, the value falls back to 0, and that 0 is stored.
                int.TryParse(mPowerSaver.Value, out MStandbyValue);

                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PowerSaverModeValue = MStandbyValue;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerEnabled = mStandbyLowPower.IsEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerEnabled)
            {
                int MStandbyToLowPoweValue = 0;

                // Text that does not parse stores 0. That 0 also lands in iStandbyToLow, which can
                // later match the 0-then-1 case in SetValues.
                int.TryParse(mStandbyLowPower.Value, out MStandbyToLowPoweValue);
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).StandbyToLowPowerValue = MStandbyToLowPoweValue;
                // This keeps the entered value so the next SetValues can tell whether the device
                // clamped it.
                iStandbyToLow = MStandbyToLowPoweValue;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepEnabled = mLowPowerSleep.IsEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepEnabled)
            {
                int MLowPowerSleepValue = 0;
                int.TryParse(mLowPowerSleep.Value, out MLowPowerSleepValue);
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).LowPowerToSleepValue = MLowPowerSleepValue;
                // iLowToSleep is updated only while the setting is enabled. Otherwise it keeps its
                // value from an earlier save, or -1.
                iLowToSleep = MLowPowerSleepValue;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerEnabled = _DdResumeNetCtrlForPoll.IsEnabled;
            // The Resume flag and value are written before the interval, but the interval code
            // does not read the value.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerEnabled)
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNetworkControllerValue = _DdResumeNetCtrlForPoll.BoolValue;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled = _LblPollInterval.IsEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled)
            {
                // The text boxes can hold "-1", which is read here as 0. Any other non-numeric
                // text makes Convert.ToInt32 throw, and an empty string also throws. Null would
                // give 0.
                int pollMin = Convert.ToInt32((_NTxtPollMinute.Value == "-1") ? "0" : _NTxtPollMinute.Value);
                int pollSec = Convert.ToInt32((_NTxtPollSecond.Value == "-1") ? "0" : _NTxtPollSecond.Value);

                // When the check fails, the model keeps its previous interval and nothing is
                // reported. For example, 25:00 is not stored, while 5:30 stores 330.
                if (isValid(pollMin, pollSec))
                {
                    if (ModeType == ModeType.ConfigSetEdit)
                    {
                        // This repeats the enable check from above, so it is always true at this
                        // point.
                        if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeEnabled)
                        {
                            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue = Convert.ToInt32(convertToSeconds(pollMin, pollSec));
                        }
                    }
                    else
                    {
                        ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).PollIntervalSleepModeValue = Convert.ToInt32(convertToSeconds(pollMin, pollSec));
                    }
                }
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapEnabled = _DdResumeNetCtrlBroadcastSAP.IsEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapEnabled)
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).ResumeNCBroadcastSapValue = _DdResumeNetCtrlBroadcastSAP.BoolValue;
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled = _LblSAPInterval.IsEnabled;
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled)
            {
                // Each part maps "-1" to 0 in the same way as the poll fields. The parts are
                // converted to seconds below. For example, 1 h 5 min 0 s becomes 3600 + 300 + 0 =
                // 3900.
                int sapHour = Convert.ToInt32((_NTxtSAPHour.Value == "-1") ? "0" : _NTxtSAPHour.Value);
                int sapMin = Convert.ToInt32((_NTxtSAPMinute.Value == "-1") ? "0" : _NTxtSAPMinute.Value);
                int sapSec = Convert.ToInt32((_NTxtSAPSecond.Value == "-1") ? "0" : _NTxtSAPSecond.Value);
                // isValid caps only the hours, so 18:30:00 passes and stores 66600. The 18-hour
                // lock on the minute and second boxes exists only in the page scripts.
                if (isValid(sapHour, sapMin, sapSec))
                {
                    if (ModeType == ModeType.ConfigSetEdit)
                    {
                        if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeEnabled)
                        {
                            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue = Convert.ToInt32(convertToSeconds(sapHour, sapMin, sapSec));
                        }
                    }
                    else
                    {
                        ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SapIntervalSleepModeValue = Convert.ToInt32(convertToSeconds(sapHour, sapMin, sapSec));
                    }
                }
            }

            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeEnableEnabled = _DdAutoOffTimeEnable.IsEnabled;
            // The drop-down value is "1" or "2", so Convert.ToInt32 gives 1 or 2.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeEnableEnabled)
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeEnableValue = Convert.ToInt32(_DdAutoOffTimeEnable.Value);
            }
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValueEnabled = _TxtAutoOffTimeValue.IsEnabled;
            int autoOffTime;
            // A time that does not parse leaves the stored auto-off time unchanged, while its
            // enable flag is still written.
            if (((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValueEnabled && int.TryParse(_TxtAutoOffTimeValue.Value, out autoOffTime))
            {
                ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).AutoOffTimeValue = autoOffTime;
            }

            // Each sensor value is written whatever its enable flag is, unlike the guarded
            // settings above.
            AddToSummaryCollection(_SensorWakeArrivalEnabled, false, "", null);
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorWakeArrivalEnabled = _SensorWakeArrivalEnabled.IsEnabled;
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorWakeArrivalValue = _SensorWakeArrivalEnabled.BoolValue;

            AddToSummaryCollection(_SensorSleepDepartureEnabled, false, "", null);
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorSleepDepartureEnabled = _SensorSleepDepartureEnabled.IsEnabled;
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorSleepDepartureValue = _SensorSleepDepartureEnabled.BoolValue;

            AddToSummaryCollection(_SensorMaxDetectionEnabled, false, "", null);
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorMaxDetectionEnabled = _SensorMaxDetectionEnabled.IsEnabled;
            ((EnergySaverBase)SmartConfigSet.SmartDefault.EnergySaver).SensorMaxDetectionValue = _SensorMaxDetectionEnabled.BoolValue;
      


            // The base GetValues runs after the model has been fully written.
            base.GetValues();
        }
        #endregion UpdatingValues
        #region Register Client Scripts

        #region SetDisplay JS
        /// <summary>
        /// Builds one script block with five functions. ShowFastResume and SetDisplay handle the
        /// mode, ResumeNetVal handles the poll interval, and the two sensor functions force
        /// drop-down defaults. The element ids are put in on the server, so the block is specific
        /// to this instance.
        /// </summary>
        private string GetSetDisplayScript()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ShowFastResume()");
            sb.AppendLine("{");
            // The element IDs are built from the ClientID of the child plus the naming suffix of
            // the inner control. A change to the inner control IDs breaks these lookups.
            sb.AppendLine("if(document.getElementById('" + _RdoEnergySaverModeEnabled.ClientID + "__RdoEnergySaverModeEnabled_styleLabel_enabled').value == 'true')");
            sb.AppendLine("{ ");
            // ControlID is used for the inner form element that has to be disabled, while ClientID
            // elsewhere addresses the whole item.
            sb.AppendLine(" document.getElementById('" + _DdFastResume.ControlID + "').disabled = false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine(" document.getElementById('" + _DdFastResume.ControlID + "').disabled = true;");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("function SetDisplay" + this.ClientID + "(val)");
            sb.AppendLine("{");
            // Schedule and fast resume are mutually exclusive. Mode 2 enables the schedule and
            // disables fast resume.
            sb.AppendLine("     var enabled = (val == 2);");
            // $get is the ASP.NET AJAX lookup. EnableConfigSetItemCtrl is not defined in this
            // block and has to exist on the page.
            sb.AppendLine("     EnableConfigSetItemCtrl($get('" + _DdSchedule.ClientID + "'),enabled);");
            sb.AppendLine("     EnableConfigSetItemCtrl($get('" + _DdFastResume.ClientID + "'),!enabled);");
      
      
            // The schedule display scripts run only for mode 2. The "}}" below closes both this if
            // and the function.
            sb.AppendLine("    if (enabled) {");
            sb.AppendLine(this.EnergySaverSchedCtrl1.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl2.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl3.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl4.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl5.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl6.GetScheduleDisplayScript());
            sb.AppendLine(this.EnergySaverSchedCtrl7.GetScheduleDisplayScript());
    
            
           
          

            sb.AppendLine("}}");
            // ResumeNetVal reads the interval checkbox, the Resume drop-down and the two poll
            // boxes each time it runs, so it reflects the current state.
            sb.AppendLine("function ResumeNetVal() {var pollinterval = document.getElementById('" + _LblPollInterval.CheckEnabledClientID + "');");
            sb.AppendLine("var ddresumenet = document.getElementById('" + _DdResumeNetCtrlForPoll.ControlID + "');");
            sb.AppendLine("var pollmin = $get('" + _NTxtPollMinute.ControlID + "');");
            sb.AppendLine("var pollsec = $get('" + _NTxtPollSecond.ControlID + "');");
            // With Resume set to Yes, only the checkbox is re-enabled. Whether the boxes open is
            // decided by the checked test after this if/else.
            sb.AppendLine("if(ddresumenet.value == '1')");
            sb.AppendLine("{ ");
            sb.AppendLine("pollinterval.disabled = false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            // Turning Resume off clears the checkbox and zeroes the fields. Turning it on and
            // checking the interval resets the fields to 5:00, whatever values they held before.
            sb.AppendLine("     pollinterval.checked = false;pollmin.value = '0';pollsec.value = '0';pollinterval.disabled = true;");
            sb.AppendLine("     pollmin.disabled = true;pollsec.disabled = true;");
            sb.AppendLine("}");
            // This test runs in both branches. After the else branch the checkbox is unchecked, so
            // the boxes end up disabled.
            sb.AppendLine("    if(pollinterval.checked == true)");
            sb.AppendLine("        {");
            sb.AppendLine("        pollmin.disabled = false;pollmin.value = '5';pollsec.disabled = false;pollsec.value = '0';");
            sb.AppendLine("        }");
            sb.AppendLine("    else");
            sb.AppendLine("        { ");
            sb.AppendLine("       pollmin.disabled = true;pollsec.disabled = true;");
            sb.AppendLine("        }");
            sb.AppendLine("}");
            sb.AppendLine("function SensorWakeArrival(ctrl)");
            sb.AppendLine("{ ");
            // The ids combine the item's ClientID with a fixed inner suffix, so a change to the
            // item's inner naming breaks the lookup.
            sb.AppendLine("if(!document.getElementById('" + _SensorWakeArrivalEnabled.ClientID + "__SensorWakeArrivalEnabled_chkEnabled').checked)");
            sb.AppendLine("     {");
            // Setting value = 1 selects the drop-down option whose value is "1".
            sb.AppendLine("         document.getElementById('" + _SensorWakeArrivalEnabled.ClientID + "__SensorWakeArrivalEnabled_DdValue').value =1;");
            sb.AppendLine("     }");
            sb.AppendLine("}");
            sb.AppendLine("function SensorSleepDeparture(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("if(!document.getElementById('" + _SensorSleepDepartureEnabled.ClientID + "__SensorSleepDepartureEnabled_chkEnabled').checked)");
            sb.AppendLine("     {");
            sb.AppendLine("         document.getElementById('" + _SensorSleepDepartureEnabled.ClientID + "__SensorSleepDepartureEnabled_DdValue').value =1;");
            sb.AppendLine("     }");
            sb.AppendLine("}");

            sb.AppendLine("</script>");

            return sb.ToString();
        }

        //Set the default values for Sensor Arrival and sleep departure
        private string SetSensorDefaultToYes()
        {
            // The startup block calls both sensor functions once on load, passing this, which the
            // functions ignore.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("SensorWakeArrival(this);");
            sb.AppendLine("SensorSleepDeparture(this);");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        #endregion SetDisplay JS

        #region OnTextMinsChanged JS
        /// <summary>
        /// Builds the OnTextMinsChanged function for the poll minutes box. Only a value of exactly
        /// 20 locks the seconds box.
        /// </summary>
        private string OnTextMinsChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnTextMinsChanged(Mins)");
            sb.AppendLine("{ ");
            sb.AppendLine("   if (Mins != null)");
            sb.AppendLine("   {");
            // new Number converts the text. For example, "20" locks the seconds box, "19" unlocks
            // it, and an empty string gives 0, which also unlocks it.
            sb.AppendLine("         var MinsCount = new Number(Mins);");
            // At 20 minutes, the seconds field is forced to 0 and locked.
            sb.AppendLine("         if(MinsCount==20)");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + _NTxtPollSecond.ControlID + "').disabled = true;");
            sb.AppendLine("             document.getElementById('" + _NTxtPollSecond.ControlID + "').value = '0';");
            sb.AppendLine("         }");
            sb.AppendLine("         else");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + _NTxtPollSecond.ControlID + "').disabled = false;");
            sb.AppendLine("         }");
            sb.AppendLine("   }");
            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
        #endregion OnTextMinsChanged JS

        #region OnTextHourhanged

        /// <summary>
        /// Builds OnTextHourChanged for the SAP hour box. The value 18 zeroes the minute and second
        /// boxes and locks them.
        /// </summary>
        private string OnTextHourChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnTextHourChanged(hour)");
            sb.AppendLine("{");
            sb.AppendLine("   if (hour != null)");
            sb.AppendLine("   {");
            // For example, an hour of "18" zeroes and locks both boxes. "17" or an empty box
            // unlocks them but keeps their values.
            sb.AppendLine("         var NoOfHour = new Number(hour);");
            // At 18 hours, the minutes and seconds fields are forced to 0 and made read-only.
            sb.AppendLine("         if(NoOfHour==18)");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPMinute.ControlID + "').disabled = true;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPSecond.ControlID + "').disabled = true;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPMinute.ControlID + "').readOnly = true;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPSecond.ControlID + "').readOnly = true;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPMinute.ControlID + "').value = '0';");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPSecond.ControlID + "').value = '0';");
            sb.AppendLine("         }");
            sb.AppendLine("         else");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPMinute.ControlID + "').disabled = false;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPSecond.ControlID + "').disabled = false;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPMinute.ControlID + "').readOnly = false;");
            sb.AppendLine("             document.getElementById('" + _NTxtSAPSecond.ControlID + "').readOnly = false;");
            sb.AppendLine("         }");
            sb.AppendLine("   }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();

        }

        #endregion

        #region ResumeNetSAPVal JS

        /// <summary>
        /// Builds ResumeNetSAPVal, the SAP version of ResumeNetVal. It has three boxes, and the
        /// checked reset is 0:05:00.
        /// </summary>
        private string ResumeNetSAPVal()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ResumeNetSAPVal() {var SapInterval = document.getElementById('" + _LblSAPInterval.CheckEnabledClientID + "');");
            sb.AppendLine("var ddResumeNetSAP = document.getElementById('" + _DdResumeNetCtrlBroadcastSAP.ControlID + "');");
            sb.AppendLine("var SapHour = $get('" + _NTxtSAPHour.ControlID + "');");
            sb.AppendLine("var SapMin = $get('" + _NTxtSAPMinute.ControlID + "');");
            sb.AppendLine("var SapSec = $get('" + _NTxtSAPSecond.ControlID + "');");
            sb.AppendLine("if(ddResumeNetSAP.value == '1')");
            sb.AppendLine("{ ");
            sb.AppendLine("SapInterval.disabled = false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            // Turning the SAP Resume off unchecks, zeroes and disables everything. The checked
            // test below then keeps the boxes disabled.
            sb.AppendLine("     SapInterval.checked = false;SapHour.value = '0'; SapMin.value = '0';SapSec.value = '0';SapInterval.disabled = true;");
            sb.AppendLine("     SapHour.disabled = true;SapMin.disabled = true;SapSec.disabled = true;");
            sb.AppendLine("}");
            // If the checkbox is still checked here, the boxes open at 0 h 5 min 0 s, and any
            // earlier entries are replaced.
            sb.AppendLine("    if(SapInterval.checked == true)");
            sb.AppendLine("        {");
            sb.AppendLine("        SapHour.disabled = false;SapHour.value = '0';SapMin.disabled = false;SapMin.value = '5';SapSec.disabled = false;SapSec.value = '0';");
            sb.AppendLine("        }");
            sb.AppendLine("    else");
            sb.AppendLine("        { ");
            sb.AppendLine("        SapHour.disabled = true;SapMin.disabled = true;SapSec.disabled = true;");
            sb.AppendLine("        }");
            
            sb.AppendLine("}");
            
            sb.AppendLine("</script>");

            return sb.ToString();
        }


        /// <summary>
        /// Builds the two poll handlers used on DeviceEdit. The Enabled handler restores the
        /// hidden-field values, and the Disabled handler fills in 5:00.
        /// </summary>
        private string ResumeNetValForEditDevice()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ResumeNetValForFeatureEnabledDevice()");
            sb.AppendLine("{");
            // Both functions find the drop-down through ControlID and the hidden fields through
            // ClientID, because the hidden fields are plain controls.
            sb.AppendLine("var ddresumenet = document.getElementById('" + _DdResumeNetCtrlForPoll.ControlID + "');");
            // The hidden fields hold the loaded values, so choosing Yes again restores them
            // instead of a default.
            sb.AppendLine("var pollmin = $get('" + _hdnFieldForPollMinute.ClientID + "').value;");
            sb.AppendLine("var pollsec = $get('" + _hdnFieldForPollSecond.ClientID + "').value;");
            sb.AppendLine("if(ddresumenet.value == '1')");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').value=pollmin;");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').value=pollsec;");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').disabled=false;");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').value='0';");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').disabled=true;");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            // With a stored Resume of false, the hidden fields hold no useful interval, so Yes
            // fills in 5 min 0 s instead.
            sb.AppendLine("function ResumeNetValForFeatureDisabledDevice()");
            sb.AppendLine("{");
            sb.AppendLine("var ddresumenet = document.getElementById('" + _DdResumeNetCtrlForPoll.ControlID + "');");
            sb.AppendLine("if(ddresumenet.value=='1')");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').value='5';");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').disabled=false;");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').value='0';");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtPollMinute.ControlID + "').disabled=true;");
            sb.AppendLine(" $get('" + _NTxtPollSecond.ControlID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the SAP versions of the two DeviceEdit handlers: restore from the hidden fields,
        /// or fill in 0:05:00.
        /// </summary>
        private string ResumeSAPForEditDevice()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ResumeSapValForEnabledDevice()");
            sb.AppendLine("{");
            sb.AppendLine("var ddresBroadcastSAP = document.getElementById('" + _DdResumeNetCtrlBroadcastSAP.ControlID + "');");
            sb.AppendLine("var SapHour = $get('" + _hdnFieldForSAPHour.ClientID + "').value;");
            sb.AppendLine("var SapMin = $get('" + _hdnFieldForSAPMinute.ClientID + "').value;");
            sb.AppendLine("var SapSec = $get('" + _hdnFieldForSAPSecond.ClientID + "').value;");

            sb.AppendLine("if(ddresBroadcastSAP.value=='1')");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').value=SapHour;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value=SapMin;");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').value=SapSec;");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').disabled=false;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').disabled=false;");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value='0';");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').disabled=true;");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            // On Yes the fixed interval is 0 h 5 min 0 s. On No every box is zeroed and disabled,
            // the same as in the Enabled handler.
            sb.AppendLine("function ResumeSapValForDisabledDevice()");
            sb.AppendLine("{");
            sb.AppendLine("var ddresBroadcastSAP = document.getElementById('" + _DdResumeNetCtrlBroadcastSAP.ControlID + "');");
            sb.AppendLine("if(ddresBroadcastSAP.value=='1')");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value='5';");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').disabled=false;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').disabled=false;");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value='0';");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').value='0';");
            sb.AppendLine("$get('" + _NTxtSAPHour.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').disabled=true;");
            sb.AppendLine(" $get('" + _NTxtSAPSecond.ControlID + "').disabled=true;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
        #endregion ResumeNetSAPVal JS

        #region OnTextSecChanged JS
        /// <summary>
        /// Builds three key handlers in one block: one for the poll seconds box and two for the SAP
        /// minute and second boxes. Each handler checks the governing box, poll minutes or SAP
        /// hours, and not its own argument.
        /// </summary>
        private string OnTextSecChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnTextSecChanged(Secs)");
            sb.AppendLine("{ ");
            sb.AppendLine("var pollmin = $get('" + _NTxtPollMinute.ControlID + "').value;");
          
            // The box value is text, and the loose == compares it with 20 as a number, so "20"
            // matches.
            sb.AppendLine("if(pollmin==20)");
            sb.AppendLine(" {");
            sb.AppendLine("var pollmin = $get('" + _NTxtPollSecond.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtPollSecond.ControlID + "').value='0';");
            sb.AppendLine(" }");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("var pollmin = $get('" + _NTxtPollSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("};");

            // The SAP minute handler repeats the hour-18 check, so the lock holds even when the
            // minutes are edited after the hours.
            sb.AppendLine("function OnTextMinChangedForSap(Secs)");
            sb.AppendLine("{ ");
            sb.AppendLine("var SapHour = $get('" + _NTxtSAPHour.ControlID + "').value;");

            sb.AppendLine("if(SapHour==18)");
            sb.AppendLine(" {");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPMinute.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value='0';");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPSecond.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPSecond.ControlID + "').value='0';");
            sb.AppendLine(" }");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPMinute.ControlID + "').disabled=false;");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            // The SAP second handler has the same body as the minute handler.
            sb.AppendLine("function OnTextSecChangedForSap(Secs)");
            sb.AppendLine("{ ");
            sb.AppendLine("var SapHour = $get('" + _NTxtSAPHour.ControlID + "').value;");
            sb.AppendLine("if(SapHour==18)");
            sb.AppendLine(" {");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPMinute.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPMinute.ControlID + "').value='0';");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPSecond.ControlID + "').disabled=true;");
            sb.AppendLine("$get('" + _NTxtSAPSecond.ControlID + "').value='0';");
            sb.AppendLine(" }");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPMinute.ControlID + "').disabled=false;");
            sb.AppendLine("var pollmin = $get('" + _NTxtSAPSecond.ControlID + "').disabled=false;");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
      
         }
        #endregion OnTextSecChanged JS
        #endregion
        #region ErrorReporting
        /// <summary>
        /// SetResults loads the apply result of the energy-saver model first, so the error state of
        /// the child controls can be read afterwards.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(((ConfigSetBase)SmartConfigSet.SmartDefault.EnergySaver).ConfigSetApplyResult);


            // Each assignment overwrites the one before it, so only the error state of the
            // max-detection sensor is kept.
            HasError = _SensorWakeArrivalEnabled.ShowError;
            HasError = _SensorSleepDepartureEnabled.ShowError;
            HasError = _SensorMaxDetectionEnabled.ShowError;

           

            // The base check decides the result that is returned.
            return base.HasErrors();
        }
        #endregion  

        #region HelperMethods
        /// <summary>
        /// Three-part interval check for the SAP fields. It returns false when any one of three
        /// conditions holds: hours above 18, minutes negative or seconds negative. So 19:00:00
        /// counts as invalid. GetValues stores the value only when this returns true.
        /// </summary>
        private bool isValid(int hours, int minutes, int seconds)
        {
            // Only the hours have an upper bound. For example, (18, 59, 59) passes and (19, 0, 0)
            // fails, and minutes or seconds above 59 are not rejected.
            if (hours > 18 || minutes < 0 || seconds < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts hours, minutes and seconds to a total number of seconds. For example, (0, 5, 0)
        /// gives 300 and (18, 0, 0) gives 64800.
        /// </summary>
        private double convertToSeconds(int hours, int minutes, int seconds)
        {
            // Hours and minutes go through TimeSpan, while seconds are added as they are. For
            // example, (1, 5, 0) gives 3600 + 300 = 3900.
            return TimeSpan.FromHours(hours).TotalSeconds + TimeSpan.FromMinutes(minutes).TotalSeconds + seconds;
        }

        /// <summary>
        /// Converts minutes and seconds to a total number of seconds. For example, (20, 0) gives
        /// 1200 and (5, 30) gives 330.
        /// </summary>
        private double convertToSeconds(int minutes, int seconds)
        {
            return TimeSpan.FromMinutes(minutes).TotalSeconds + seconds;
        }

        /// <summary>
        /// SetValues reads only the Hours, Minutes and Seconds parts of the result. A value of a
        /// full day or more loses its days part. For example, 90000 s shows as 1:00:00, not
        /// 25:00:00.
        /// </summary>
        private TimeSpan convertFromSeconds(int seconds)
        {
            // For example, 330 gives Minutes 5 and Seconds 30, and 3900 gives Hours 1, Minutes 5
            // and Seconds 0.
            return TimeSpan.FromSeconds(seconds);
        }

        /// <summary>
        /// Two-part interval check for the poll fields. It returns false when minutes are above
        /// 20 or seconds are negative. For example, 25 minutes and 0 seconds fails.
        /// </summary>
        private bool isValid(int minutes, int seconds)
        {
            // Only the minutes have an upper bound. For example, (20, 59) passes and stores 1259,
            // while (21, 0) fails.
            if (minutes > 20 || seconds < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds NavigateToGroupEnergySaver, which scrolls to one of four boxes after a delay. The
        /// box is chosen by the SelectedSubTabGroup query value.
        /// </summary>
        private string NavigateToGroupEnergySaver_SubTabGroup()
        {
          
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function NavigateToGroupEnergySaver()");
            sb.AppendLine("{");


            // getQuerystringByName is not defined in this block and has to exist on the page. The
            // result is compared as a string.
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
      
             //energy saver sub tab group
            sb.AppendLine(" case '1':");
            // The 2-second delay gives the page time to finish its layout before it jumps to the
            // anchor. Values 1 to 4 select the energy saver, sleep, poll and sensor boxes. Any
            // other value does nothing.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxEnergySaver.ClientID + "'; }, 2000); ");
            // The bare return followed by a line break ends the function, so the cases never fall
            // through.
            sb.AppendLine(" return ");
    
            //sleep mode sub tab group
            sb.AppendLine("case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox1.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return ");

            //poll settings
            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox3.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ");

            //sensor
            sb.AppendLine(" case '4':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox4.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ");
            
            sb.AppendLine(" default:");
            // Any other value, including a missing parameter, leaves the page where it is.
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
        #endregion
    }
}
