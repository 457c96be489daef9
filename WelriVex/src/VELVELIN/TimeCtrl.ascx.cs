using System;
using System.Data;
using System.Text;
using Obrefen.VELVELIN;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI;
using Obrefen.Net.Utilities;
using System.Web.UI.WebControls;
using System.Threading;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// User Control Managing ConfigSet Time Display
    /// </summary>
    public class Devices_ConfigSets_Default_TimeCtrl : CWW.CWWConfigSetBaseCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxTime;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table DateTimeTable;

        protected ConfigSetItemCtrl _CtrlDateTimeFormat;
        protected System.Web.UI.WebControls.Table _DateTimeFormatTable;
        protected System.Web.UI.WebControls.RadioButton _rdoMMDDYYYY;
        protected StyledLabel _LblMMDDYYYY;
        protected System.Web.UI.WebControls.RadioButton _rdoDDMMYYYY;
        protected StyledLabel _LblDDMMYYYY;
        protected System.Web.UI.WebControls.RadioButton _rdoYYYYMMDD;
        protected StyledLabel _LblYYYYMMDD;
        protected ConfigSetItemCtrl _CtrlTimeFormat;
        protected System.Web.UI.WebControls.TableRow _FormatSep;
        protected System.Web.UI.WebControls.Image Image2;
        protected ConfigSetItemCtrl _ReadFromDevice;
        protected System.Web.UI.WebControls.Table _ReadFromDeviceTable;

        protected StyledLabel StyledLabel9;
        protected StyledLabel _LblTimeSource;
        protected StyledLabel StyledLabel6;
        protected StyledLabel _LblDeviceTime;
        protected StyledLabel StyledLabel2;
        protected StyledLabel _lblGmtDeviceTime;
        protected StyledLabel StyledLabel1;
        protected StyledLabel _LblDeviceOffset;
        protected StyledLabel StyledLabel3;
        protected StyledLabel _LblDeviceAutoDST;

        protected System.Web.UI.WebControls.TableRow _ReadFromDeviceSep;
        protected System.Web.UI.WebControls.Image Image1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ReadFromServer;
        protected System.Web.UI.WebControls.Table _ReadFromServerTable;

        protected StyledLabel StyledLabel11;
        protected StyledLabel _LblServerTime;
        protected StyledLabel StyledLabel13;
        protected StyledLabel _LblServerTimeZone;
        protected StyledLabel StyledLabel10;
        protected StyledLabel _LblServerDSTOn;

        protected System.Web.UI.WebControls.Image Image4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _SynchTimeAndZone;
        protected System.Web.UI.WebControls.Table _TimeZoneTable;

        protected System.Web.UI.WebControls.TableRow _rowInternalClock;
        protected System.Web.UI.WebControls.RadioButton _rdoInternalClock;
        protected StyledLabel _lblInternalClock;
        protected System.Web.UI.WebControls.Table _TimeSourceTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _CstTimeZone;
        protected Obrefen.CWW.Controls.TimeZoneDropDownList _DdTimeZone;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDSTOn;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdLegacyMode;

        protected System.Web.UI.WebControls.Table _tblGmt;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _LocalTime;
        protected StyledLabel _LblLocalTime;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _GmtTime;
        protected StyledLabel _LblGmtTime;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _GmtOffset;
        protected StyledLabel _LblGmtOffset;

        protected System.Web.UI.WebControls.TableRow _rowNtpServerNetwork;
        protected System.Web.UI.WebControls.RadioButton _rdoNetworkTimeProtocol;
        protected StyledLabel _LblNTPServerNetwork;
        protected System.Web.UI.WebControls.Table _tblNTPSourceTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPrimaryServer;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSecondaryServer;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtNTPPort;
        protected StyledLabel _lblNtpNote;

        protected System.Web.UI.WebControls.Table tblTimeError;
        protected StyledLabel slTimeError;

        private CustomValidator _CustomValidator = new CustomValidator();

        protected new Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footMain;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note timeBoundBoxFootNotes;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note5;

        /// <summary>
        /// Overidden OnInit method for Time ConfigSet
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Setup Server validation functions
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            // The validator joins the control tree before base.OnInit runs, so it takes part in
            // page validation on every postback and its ServerValidate handler is called.
            Controls.Add(_CustomValidator);

            // Initialize Controls
            base.OnInit(e);

            // Each ConfigSetItemCtrl wraps its inner table or label. These calls need the wrapper
            // controls, which exist once base.OnInit has run.
            _CtrlDateTimeFormat.AddCtrlToCustomControl(_DateTimeFormatTable);
            _SynchTimeAndZone.AddCtrlToCustomControl(_TimeZoneTable);
            _ReadFromDevice.AddCtrlToCustomControl(_ReadFromDeviceTable);

            _CstTimeZone.AddCtrlToCustomControl(_DdTimeZone);
            _GmtOffset.AddCtrlToCustomControl(_LblGmtOffset);
            _GmtTime.AddCtrlToCustomControl(_LblGmtTime);
            _LocalTime.AddCtrlToCustomControl(_LblLocalTime);
            // The separator under the read-from-device block is hidden when a settings template is
            // edited and shown in every other mode.
            _ReadFromDeviceSep.Visible = ModeType != ModeType.ConfigSetEdit;

            _ReadFromServer.AddCtrlToCustomControl(_ReadFromServerTable);

            if (!IsPrinter)
            {
                // Only printers show the calculated GMT, offset and local time rows.
                _tblGmt.Visible = false;
            }
            
        }

        /// <summary>
        /// Handles Server Error Validation
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>        
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Server addresses are checked only when network time is the chosen source. With the
            // internal clock, whatever text the boxes hold is accepted.
            if (_rdoNetworkTimeProtocol.Checked)
            {
                if (_TxtPrimaryServer.IsEnabled)
                {
                    // An address is an error only if it is non-empty and is neither a valid IP
                    // address nor a valid domain name. An empty box always passes.
                    _TxtPrimaryServer.ShowError = !AddressUtil.IsIpAddressValid(_TxtPrimaryServer.Value) 
                        && !CWW.CWWLib.Common.IsValidDomainName(_TxtPrimaryServer.Value)
                        && (_TxtPrimaryServer.Value.Length > 0);
                    if (_TxtPrimaryServer.ShowError)
                    {
                        // The per-field validator is marked invalid so the page fails validation
                        // and the message shows beside that field.
                        _TxtPrimaryServer._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtPrimaryServer._CustomValidator.IsValid = false;
                    }
                }
                if (_TxtSecondaryServer.IsEnabled)
                {
                    // Same rule as the primary server: a blank secondary server is accepted.
                    _TxtSecondaryServer.ShowError = !AddressUtil.IsIpAddressValid(_TxtSecondaryServer.Value)
                        && !CWW.CWWLib.Common.IsValidDomainName(_TxtSecondaryServer.Value) 
                        && (_TxtSecondaryServer.Value.Length > 0); 
                    if (_TxtSecondaryServer.ShowError)
                    {
                        _TxtSecondaryServer._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtSecondaryServer._CustomValidator.IsValid = false;
                    }
                }
            }
        }


        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Devices_ConfigSets_Default_TimeCtrl()
        {
        }
        #endregion

        /// <summary>
        /// Overidden OnPreRender method for Time ConfigSet
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // Set Index Page footnotes here.
            BoundBox_Foot_Note1.Text = LangObject.getString(LangID, "SDE_DEVICE_TIME_ZONE1") + "  " + LangObject.getString(LangID, "SDE_DEVICE_DST_ON1");
            BoundBox_Foot_Note2.Text = LangObject.getString(LangID, "SDE_WHEN_SYNCHRONIZING_LOCAL");
            BoundBox_Foot_Note3.Text = LangObject.getString(LangID, "SDE_IN_LEGACY_MODE1");
            BoundBox_Foot_Note4.Text = LangObject.getString(LangID, "SDE_WHEN_SYNCHRONIZING_WHEN");
            BoundBox_Foot_Note5.Text = LangObject.getString(LangID, "SDE_SOME_DEVICES_SLOW");
            // The key includes ClientID so each instance of this control on a page registers its
            // own script.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupTime" + this.ClientID, NavigateToGroupTime_SubTabGroup(), false);

            base.OnPreRender(e);
            // Only the table for the source that is not chosen gets disabled. The browser-side
            // SetDisplay function toggles both tables again when the radio buttons change.
            if (_rdoNetworkTimeProtocol.Checked)
            {
                // The disabled attribute alone does not reach the inputs nested in the table.
                // RegisterChildDisableEnableScript disables them on page load.
                _TimeSourceTable.Attributes.Add("disabled", "disabled");
                RegisterChildDisableEnableScript(this._TimeSourceTable);
            }
            else
            {
                _tblNTPSourceTable.Attributes.Add("disabled", "disabled");
                RegisterChildDisableEnableScript(this._tblNTPSourceTable);
            }

            // When the device has no NTP support, both source radios are disabled, so the stored
            // source cannot be changed from this panel.
            if (!SmartConfigSet.SmartDefault.Time.IsNtpSupported)
            {
                //Disable NTP Radio button and corresponding row.
                _rdoInternalClock.Enabled = false;
                _rdoNetworkTimeProtocol.Enabled = false;
                _LblNTPServerNetwork.Enabled = false;
                _tblNTPSourceTable.Enabled = false;
            }
            else
            {
                // The SetDisplay script is registered only when NTP is supported, because it is
                // only wired to the radios in this branch.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetEnableScript(), false);
                this._rdoInternalClock.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "();");
                this._rdoNetworkTimeProtocol.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "();");
            }

            //Set Display
            switch (ModeType)
            {
                case ModeType.ConfigSetEdit:
                    // When a settings template is edited, the time-zone item whose value is "0" is
                    // removed so it cannot be chosen. If the list has no such item, nothing
                    // changes.
                    ListItem item = _DdTimeZone.Items.FindByValue("0");
                    if (item != null)
                    {
                        _DdTimeZone.Items.Remove(item);
                    }
                    // In template edit, the browser-side DST and legacy-mode enabling is
                    // registered here. In device edit it comes bundled inside the
                    // GetCalculatedTimeOnChange script.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("EnableDisableTimeZoneFields{0}", ClientID), GetEnableTimeZoneFields(), false);
                    break;
                case ModeType.DeviceProperties:
                    // Device properties is a read-only view. The source radios are hidden, and
                    // only the rows for the stored source stay visible.
                    _SynchTimeAndZone.PrinterEditCheckEnabled = false;
                    _rdoNetworkTimeProtocol.Visible = false;
                    _rdoInternalClock.Visible = false;

                    // A stored source value of 2 keeps the network-server rows and hides the
                    // internal-clock rows. Any other value does the opposite and also hides the
                    // time-zone item.
                    if (((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneValue == 2)
                    {
                        _rowInternalClock.Visible = false;
                        _TimeSourceTable.Visible = false;
                    }
                    else
                    {
                        _rowNtpServerNetwork.Visible = false;
                        _tblNTPSourceTable.Visible = false;
                        _CstTimeZone.Visible = false;
                    }
                    _tblGmt.Visible = false;
                    _lblNtpNote.Visible = false;


                    // Only the label of the checked date format is shown, as plain text. If no
                    // format radio is checked, the visibility set in the markup stays.
                    if (_rdoMMDDYYYY.Checked)
                    {
                        _rdoMMDDYYYY.Visible = false;
                        _LblMMDDYYYY.Visible = true;
                        _rdoDDMMYYYY.Visible = false;
                        _LblDDMMYYYY.Visible = false;
                        _rdoYYYYMMDD.Visible = false;
                        _LblYYYYMMDD.Visible = false;
                    }
                    else if (_rdoDDMMYYYY.Checked)
                    {
                        _rdoMMDDYYYY.Visible = false;
                        _LblMMDDYYYY.Visible = false;
                        _rdoDDMMYYYY.Visible = false;
                        _LblDDMMYYYY.Visible = true;
                        _rdoYYYYMMDD.Visible = false;
                        _LblYYYYMMDD.Visible = false;
                    }
                    else if (_rdoYYYYMMDD.Checked)
                    {
                        _rdoMMDDYYYY.Visible = false;
                        _LblMMDDYYYY.Visible = false;
                        _rdoDDMMYYYY.Visible = false;
                        _LblDDMMYYYY.Visible = false;
                        _rdoYYYYMMDD.Visible = false;
                        _LblYYYYMMDD.Visible = true;
                    }
                    break;

                case ModeType.DeviceEdit:
                    // Legacy mode can be edited only when it is enabled and the device does not
                    // report it as read-only.
                    if (_DdLegacyMode.IsEnabled)
                    {
                        _DdLegacyMode.Disabled = SmartConfigSet.SmartDefault.Time.LegacyModeIsReadOnly;
                    }

                    // Index 0 of the time-zone list disables both DST and legacy mode. The same
                    // rule is applied in the browser by EnableDisableTimeZoneFields.
                    if (_DdTimeZone.SelectedIndex == 0)
                    {
                        _DdLegacyMode.Disabled = true;
                        _DdDSTOn.Disabled = true;
                    }

                    // Any change to time zone, DST or legacy mode asks the server for a new
                    // calculated time. The three handlers share one function per control instance.
                    _DdTimeZone.Attributes.Add("OnChange", string.Format("GetCalculatedTimeOnChange{0}();", ClientID));
                    _DdDSTOn.AddControlAttrib("OnChange", string.Format("GetCalculatedTimeOnChange{0}();", ClientID));
                    _DdLegacyMode.AddControlAttrib("OnChange", string.Format("GetCalculatedTimeOnChange{0}();", ClientID));

                    // Both the request function and its callback must be registered, because the
                    // request passes the callback by name.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("GetCalculatedTimeOnChange{0}", ClientID), GetCalculatedTimeOnChange(), false);
                    ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("GetCalculatedTimeOnChangeCallback{0}", ClientID), GetCalculatedTimeOnChangeCallback(), false);
                    break;
            }

        }

        /// <summary>
        /// Gets the javascript to enable and disable the Time Zone Fields
        /// </summary>
        /// <returns></returns>
        private string GetEnableTimeZoneFields()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendFormat("function EnableDisableTimeZoneFields{0}() \n", ClientID);
            sb.AppendLine("{");

            // The script does nothing if the time-zone list is not rendered, for example when the
            // device properties view has hidden it.
            sb.AppendFormat(" if($get('{0}') != null) \n", _DdTimeZone.ClientID);
            sb.AppendFormat("   if($get('{0}').selectedIndex == 0)", _DdTimeZone.ClientID);
            sb.AppendLine("     {");
            // Elements are disabled by ControlID and, in template edit, also by ClientID. Both ids
            // are targeted so the inner select and its wrapper end up disabled.
            sb.AppendFormat("       $get('{0}').disabled = true; \n", _DdDSTOn.ControlID);
            sb.AppendFormat("       $get('{0}').disabled = true; \n", _DdLegacyMode.ControlID);
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendFormat("       $get('{0}').disabled = true; \n", _DdDSTOn.ClientID);
                sb.AppendFormat("       $get('{0}').disabled = true; \n", _DdLegacyMode.ClientID);
            }
            sb.AppendLine("         return false;");
            sb.AppendLine("     }");
            sb.AppendLine("     else");
            sb.AppendLine("     {");
            // When the list is re-enabled, the ControlID element is cleared in device edit and
            // template edit, which mirrors the ids disabled above.
            sb.AppendFormat("       $get('{0}').disabled = false; \n", _DdDSTOn.ClientID);
            if (ModeType == ModeType.DeviceEdit || ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendFormat("       $get('{0}').disabled = false; \n", _DdDSTOn.ControlID);
            }
            // LegacyModeIsReadOnly is fixed into the script as a literal, either "true" or
            // "false", when the page renders. A read-only legacy mode therefore stays disabled in
            // the browser whatever time zone is picked.
            sb.AppendFormat("       if(!{0}) \n", SmartConfigSet.SmartDefault.Time.LegacyModeIsReadOnly.ToString().ToLower());
            sb.AppendLine("         {");
            sb.AppendFormat("           $get('{0}').disabled = false; \n", _DdLegacyMode.ClientID);
            if (ModeType == ModeType.DeviceEdit || ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendFormat("           $get('{0}').disabled = false; \n", _DdLegacyMode.ControlID);
            }
            sb.AppendLine("         }");
            sb.AppendLine("         return true;");
            sb.AppendLine("     }");

            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the javascript to update the time based on the drop down
        /// changes.
        /// </summary>
        /// <returns></returns>
        private string GetCalculatedTimeOnChange()
        {
            // The enable/disable function comes first in the output because the change handler
            // calls it before it calculates the time.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Add Enable Disable Script.
            sb.Append(GetEnableTimeZoneFields());

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendFormat("function GetCalculatedTimeOnChange{0}() \n", ClientID);
            sb.AppendLine("{");
            // Call Daylight and Legacy function
            sb.AppendFormat("   EnableDisableTimeZoneFields{0}(); \n", ClientID);

            // The server culture is sent along so the calculated times come back formatted like
            // the rest of the page.
            sb.AppendFormat("   var varCulture = '{0}'; \n", Thread.CurrentThread.CurrentCulture.Name);
            sb.AppendLine();

            sb.AppendFormat("   var varTimeZoneId = document.getElementById('{0}').selectedIndex; \n", _DdTimeZone.ClientID);
            // The time zone is sent as the option value, which is the device's zone ID, not the
            // list index.
            sb.AppendFormat("   var varTimeZone = document.getElementById('{0}').options[varTimeZoneId].value; \n", _DdTimeZone.ClientID);
            sb.AppendLine();

            sb.AppendFormat("   var varDayLightId = document.getElementById('{0}').selectedIndex; \n", _DdDSTOn.ControlID);
            // parseInt then Boolean turns the option value into a flag: "0" gives false and any
            // other number gives true.
            sb.AppendFormat("   var varDayLightValue = parseInt(document.getElementById('{0}').options[varDayLightId].value); \n", _DdDSTOn.ControlID);
            sb.AppendLine();

            sb.AppendFormat("   var varLegacyId = document.getElementById('{0}').selectedIndex; \n", _DdLegacyMode.ControlID);
            sb.AppendFormat("   var varLegacyValue = parseInt(document.getElementById('{0}').options[varLegacyId].value); \n", _DdLegacyMode.ControlID);
            sb.AppendLine();

            // The call is asynchronous. The labels are updated later by the callback, not by this
            // function.
            sb.AppendFormat("   Obrefen.CWW.ClientWebService.GetCalculatedTime(varCulture, varTimeZone, "
                + "Boolean(varLegacyValue), Boolean(varDayLightValue), "
                + "GetCalculatedTimeOnChangeCallback{0}); \n", ClientID);
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the javascript to update the time based on the drop down
        /// changes.
        /// </summary>
        /// <returns></returns>
        private string GetCalculatedTimeOnChangeCallback()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendFormat("function GetCalculatedTimeOnChangeCallback{0}(results) \n", ClientID);
            sb.AppendLine("{");
            // A null result leaves the previously shown GMT time, offset and local time unchanged.
            sb.AppendLine(" if (results != null)");
            sb.AppendLine("  {");
            sb.AppendFormat("   document.getElementById('{0}').innerHTML = results.GmtTime; \n", _LblGmtTime.ClientID);
            sb.AppendFormat("   document.getElementById('{0}').innerHTML = results.GmtOffset; \n", _LblGmtOffset.ClientID);
            sb.AppendFormat("   document.getElementById('{0}').innerHTML = results.LocalTime; \n", _LblLocalTime.ClientID);
            sb.AppendLine(" }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Called from Save to set selected values.
        /// </summary>
        public override void SetValues()
        {
            // With no config set loaded, only base.SetValues runs and every field keeps its markup
            // defaults.
            if (SmartConfigSet != null)
            {
                // Sync Time and Zone
                _SynchTimeAndZone.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneEnabled;

                // A source value matching neither case leaves both radios and the source label as
                // they were, and adds no source summary entry.
                switch ((TimeSource)((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneValue)
                {
                    case TimeSource.InternalClock:
                        _rdoInternalClock.Checked = true;
                        _rdoNetworkTimeProtocol.Checked = false;
                        _LblTimeSource.Text = getString("SDE_INTERNAL_CLOCK");
                        AddToSummaryCollection(_SynchTimeAndZone, true, CWW.CWWLib.Common.GetString(_lblInternalClock.Text), _SynchTimeAndZone);
                        break;

                    case TimeSource.NTServerNetwork:
                        _rdoNetworkTimeProtocol.Checked = true;
                        _rdoInternalClock.Checked = false;
                        _LblTimeSource.Text = getString("SDE_NTP_SERVER_NETWORK");
                        AddToSummaryCollection(_SynchTimeAndZone, true, CWW.CWWLib.Common.GetString(_LblNTPServerNetwork.Text), _SynchTimeAndZone);
                        break;
                }

                // DateTime Format
                _CtrlDateTimeFormat.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatEnabled;
                // The raw format number is kept as the control's value alongside the radio state.
                _CtrlDateTimeFormat.Value = ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue.ToString();

                switch ((DateFormatMode)((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue)
                {
                    case DateFormatMode.MonthDayYear:
                        _rdoMMDDYYYY.Checked = true;
                        _rdoDDMMYYYY.Checked = false;
                        _rdoYYYYMMDD.Checked = false;
                        AddToSummaryCollection(_CtrlDateTimeFormat, true, CWW.CWWLib.Common.GetString(_LblMMDDYYYY.Text), null);
                        break;

                    case DateFormatMode.DayMonthYear:
                        _rdoMMDDYYYY.Checked = false;
                        _rdoDDMMYYYY.Checked = true;
                        _rdoYYYYMMDD.Checked = false;
                        AddToSummaryCollection(_CtrlDateTimeFormat, true, CWW.CWWLib.Common.GetString(_LblDDMMYYYY.Text), null);
                        break;

                    case DateFormatMode.YearMonthDay:
                        _rdoMMDDYYYY.Checked = false;
                        _rdoDDMMYYYY.Checked = false;
                        _rdoYYYYMMDD.Checked = true;
                        AddToSummaryCollection(_CtrlDateTimeFormat, true, CWW.CWWLib.Common.GetString(_LblYYYYMMDD.Text), null);
                        break;
                }

                // Time Format
                _CtrlTimeFormat.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).TimeFormatEnabled;
                // BoolValue true means 24-hour time, as the display format below shows.
                _CtrlTimeFormat.BoolValue = ((TimeBase)SmartConfigSet.SmartDefault.Time).TimeFormatValue;

                // Time NTP
                _rdoInternalClock.Enabled = SmartConfigSet.SmartDefault.Time.IsInternalClockSupported;
                // Each radio is enabled according to what the device supports. OnPreRender may
                // disable both again when NTP is unsupported.
                _rdoNetworkTimeProtocol.Enabled = SmartConfigSet.SmartDefault.Time.IsNtpSupported;

                // Time Zone 
                _CstTimeZone.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceTimeZoneIDEnabled;
                // The stored zone ID, as text, must match an item value in the list for it to be
                // selected.
                _DdTimeZone.SelectedValue = ((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceTimeZoneID.ToString();

                _DdDSTOn.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).DSTOnEnabled;
                _DdDSTOn.BoolValue = ((TimeBase)SmartConfigSet.SmartDefault.Time).DSTOn;

                _DdLegacyMode.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).LegacyModeEnabled;
                _DdLegacyMode.BoolValue = ((TimeBase)SmartConfigSet.SmartDefault.Time).LegacyModeValue;

                _TxtPrimaryServer.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).PrimaryServerEnabled;
                _TxtPrimaryServer.Value = ((TimeBase)SmartConfigSet.SmartDefault.Time).PrimaryServerValue;

                _TxtSecondaryServer.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).SecondaryServerEnabled;
                _TxtSecondaryServer.Value = ((TimeBase)SmartConfigSet.SmartDefault.Time).SecondaryServerValue;

                _TxtNTPPort.IsEnabled = ((TimeBase)SmartConfigSet.SmartDefault.Time).NTPPortEnabled;
                _TxtNTPPort.Value = ((TimeBase)SmartConfigSet.SmartDefault.Time).NTPPortValue.ToString();

                // DateTimeOffset.MinValue means no device time was read, so the device and server
                // time labels keep their markup text.
                if (SmartConfigSet.SmartDefault.Time.DeviceDateTime != DateTimeOffset.MinValue)
                {
                    // Date Format default
                    string dateString = "MMMM d, yyyy";
                    // Time Format
                    string timeString = "h:mm tt";
                    // Example output: 14:05 appears as "2:05 PM" by default and as "14:05" with
                    // 24-hour time.
                    if (_CtrlTimeFormat.IsEnabled && _CtrlTimeFormat.BoolValue)
                    {
                        timeString = "H:mm";
                    }
                    // The date layout follows the stored format number only when date format is
                    // enabled. Otherwise it stays "MMMM d, yyyy".
                    if (_CtrlDateTimeFormat.IsEnabled && ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue == 3)
                    {
                        // Change Date based on YYYY/MM/DD format
                        dateString = "yyyy MMMM d";
                    }
                    else if (_CtrlDateTimeFormat.IsEnabled && ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue == 2)
                    {
                        // Change Date based on DD/MM/YYYY format
                        dateString = "d MMMM yyyy";
                    }
                    // The full pattern is weekday, date, then time, for example "dddd, d MMMM yyyy
                    // H:mm".
                    string selectedDateTime = "dddd, " + dateString + " " + timeString;

                    // Device Time
                    _LblDeviceTime.Text = SmartConfigSet.SmartDefault.Time.DeviceDateTime.ToString(selectedDateTime);
                    _lblGmtDeviceTime.Text = SmartConfigSet.SmartDefault.Time.DeviceDateTime.ToUniversalTime().ToString(selectedDateTime);

                    // Server Time
                    _LblServerTime.Text = DateTime.Now.ToString(selectedDateTime);

                    if (ModeType != ModeType.ConfigSetEdit)
                    {
                        // A DeviceAutoDST value of 2 shows On and 1 shows Off. Anything else is
                        // shown as not supported.
                        if (((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceAutoDST == 2)
                        {
                            _LblDeviceAutoDST.Text = getString("SDE_ON");
                        }
                        else if (((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceAutoDST == 1)
                        {
                            _LblDeviceAutoDST.Text = getString("SDE_OFF");
                        }
                        else
                        {
                            _LblDeviceAutoDST.Text = getString("SDE_NOT_SUPPORTED_BY3");
                        }
                    }
                    // Device Time Zone
                    _LblDeviceOffset.Text = SmartConfigSet.SmartDefault.Time.DeviceDateTime.Offset.ToString();
                }

                // Server Time Zone
                _LblServerTimeZone.Text = CaldaNex.Process.TimeZoneInformation.CurrentTimeZone.DisplayName;
                // The DST label is written only while the server is in daylight saving time.
                // Otherwise it keeps its markup text.
                if (TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now))
                {
                    _LblServerDSTOn.Text = getString("SDE_YES");
                }
                // Summary
                if (!_CtrlDateTimeFormat.IsEnabled)
                {
                    // A disabled date format still gets a summary entry so its disabled state is
                    // listed.
                    AddToSummaryCollection(_CtrlDateTimeFormat, true, "", _CtrlDateTimeFormat);
                }
                AddToSummaryCollection(_CtrlTimeFormat, true, "", _CtrlDateTimeFormat);

                // Summary entries are added only for the fields of the chosen source.
                if (_rdoInternalClock.Checked)
                {
                    if (_CstTimeZone.IsEnabled)
                    {
                        // The summary shows the selected zone's display text, not its ID.
                        AddToSummaryCollection(_CstTimeZone, true, CWW.CWWLib.Common.GetString(_DdTimeZone.SelectedItem.Text), _SynchTimeAndZone);
                    }
                    if (_DdDSTOn.IsEnabled)
                    {
                        AddToSummaryCollection(_DdDSTOn, true, "", _SynchTimeAndZone);
                    }
                    if (_DdLegacyMode.IsEnabled)
                    {
                        AddToSummaryCollection(_DdLegacyMode, true, "", _SynchTimeAndZone);
                    }
                }
                else if (_rdoNetworkTimeProtocol.Checked)
                {
                    if (_TxtPrimaryServer.IsEnabled)
                    {
                        AddToSummaryCollection(_TxtPrimaryServer, true, "", _SynchTimeAndZone);
                    }
                    if (_TxtSecondaryServer.IsEnabled)
                    {
                        AddToSummaryCollection(_TxtSecondaryServer, true, "", _SynchTimeAndZone);
                    }
                    // In network mode, a disabled sync item is listed explicitly.
                    if (!_SynchTimeAndZone.IsEnabled)
                    {
                        AddToSummaryCollection(_SynchTimeAndZone, true, "", _SynchTimeAndZone);
                    }
                }
            }
            // base.SetValues runs after every field and summary entry is filled, so it works with
            // the final state.
            base.SetValues();
        }

        /// <summary>
        /// Called from Save to get selected values
        /// </summary>
        public override void GetValues()
        {
            // Sync Time and Zone 
            if (!_SynchTimeAndZone.IsEnabled)
            {
                // The disabled sync item is recorded in the summary before the source-specific
                // entries.
                AddToSummaryCollection(_SynchTimeAndZone, false, "", _SynchTimeAndZone);
            }
            if (_rdoInternalClock.Checked)
            {
                // Switching source removes the other source's entries, so the change summary lists
                // only the fields that will be applied.
                RemoveFromSummaryCollection(_TxtPrimaryServer);
                RemoveFromSummaryCollection(_TxtSecondaryServer);
                if (_CstTimeZone.IsEnabled)
                {
                    AddToSummaryCollection(_CstTimeZone, false, CWW.CWWLib.Common.GetString(_DdTimeZone.SelectedItem.Text), _SynchTimeAndZone);
                }
                if (_DdDSTOn.IsEnabled)
                {
                    AddToSummaryCollection(_DdDSTOn, false, "", _SynchTimeAndZone);
                }
                if (_DdLegacyMode.IsEnabled)
                {
                    AddToSummaryCollection(_DdLegacyMode, false, "", _SynchTimeAndZone);
                }
                // The source entry is added after its dependent fields, with the radio label as
                // its text.
                AddToSummaryCollection(_SynchTimeAndZone, false, CWW.CWWLib.Common.GetString(_lblInternalClock.Text), _SynchTimeAndZone);
            }
            else if (_rdoNetworkTimeProtocol.Checked)
            {
                RemoveFromSummaryCollection(_CstTimeZone);
                RemoveFromSummaryCollection(_DdDSTOn);
                RemoveFromSummaryCollection(_DdLegacyMode);
                if (_TxtPrimaryServer.IsEnabled)
                {
                    AddToSummaryCollection(_TxtPrimaryServer, false, "", _SynchTimeAndZone);
                }
                if (_TxtSecondaryServer.IsEnabled)
                {
                    AddToSummaryCollection(_TxtSecondaryServer, false, "", _SynchTimeAndZone);
                }
                AddToSummaryCollection(_SynchTimeAndZone, false, CWW.CWWLib.Common.GetString(_LblNTPServerNetwork.Text), _SynchTimeAndZone);
            }

            ((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneEnabled = _SynchTimeAndZone.IsEnabled;
            // Any state other than internal clock checked is saved as network time, including
            // neither radio being checked.
            if (_rdoInternalClock.Checked)
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneValue = (int)TimeSource.InternalClock;
            }
            else
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).SyncTimeZoneValue = (int)TimeSource.NTServerNetwork;
            }

            ((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceTimeZoneIDEnabled = _CstTimeZone.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).DeviceTimeZoneID = int.Parse(_DdTimeZone.SelectedValue);

            ((TimeBase)SmartConfigSet.SmartDefault.Time).LegacyModeEnabled = _DdLegacyMode.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).LegacyModeValue = _DdLegacyMode.BoolValue;

            ((TimeBase)SmartConfigSet.SmartDefault.Time).DSTOnEnabled = _DdDSTOn.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).DSTOn = _DdDSTOn.BoolValue;

            ((TimeBase)SmartConfigSet.SmartDefault.Time).PrimaryServerEnabled = _TxtPrimaryServer.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).PrimaryServerValue = _TxtPrimaryServer.Value;

            ((TimeBase)SmartConfigSet.SmartDefault.Time).SecondaryServerEnabled = _TxtSecondaryServer.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).SecondaryServerValue = _TxtSecondaryServer.Value;

            // An empty or non-numeric port is kept as -1, the model's "no value".
            int ntpPort;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).NTPPortEnabled = _TxtNTPPort.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).NTPPortValue = int.TryParse(_TxtNTPPort.Value, out ntpPort) ? ntpPort : -1;

            // Date Time Format
            ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatEnabled = _CtrlDateTimeFormat.IsEnabled;
            // If no format radio is checked, -1 is stored as the date format value.
            if (_rdoMMDDYYYY.Checked)
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue = (int)DateFormatMode.MonthDayYear;
            }
            else if (_rdoDDMMYYYY.Checked)
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue = (int)DateFormatMode.DayMonthYear;
            }
            else if (_rdoYYYYMMDD.Checked)
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue = (int)DateFormatMode.YearMonthDay;
            }
            else
            {
                ((TimeBase)SmartConfigSet.SmartDefault.Time).DateFormatValue = -1;
            }

            // Time Format
            ((TimeBase)SmartConfigSet.SmartDefault.Time).TimeFormatEnabled = _CtrlTimeFormat.IsEnabled;
            ((TimeBase)SmartConfigSet.SmartDefault.Time).TimeFormatValue = _CtrlTimeFormat.BoolValue;
            // The time format summary is grouped under the date format item, just as in SetValues.
            AddToSummaryCollection(_CtrlTimeFormat, false, "", _CtrlDateTimeFormat);
            if (_CtrlDateTimeFormat.IsEnabled)
            {
                if (_rdoMMDDYYYY.Checked)
                {
                    AddToSummaryCollection(_CtrlDateTimeFormat, false, CWW.CWWLib.Common.GetString(_LblMMDDYYYY.Text), null);
                }
                else if (_rdoDDMMYYYY.Checked)
                {
                    AddToSummaryCollection(_CtrlDateTimeFormat, false, CWW.CWWLib.Common.GetString(_LblDDMMYYYY.Text), null);
                }
                else if (_rdoYYYYMMDD.Checked)
                {
                    AddToSummaryCollection(_CtrlDateTimeFormat, false, CWW.CWWLib.Common.GetString(_LblYYYYMMDD.Text), null);
                }
            }
            else
            {
                // A disabled date format is listed with empty text so its disabled state is shown.
                AddToSummaryCollection(_CtrlDateTimeFormat, false, "", _CtrlDateTimeFormat);
            }
            base.GetValues();
        }

        /// <summary>
        /// Returns TRUE if there are errors after calling Save()
        /// </summary>
        public override bool HasErrors()
        {
            // The apply result must be pushed in before base.HasErrors checks it, or errors from
            // the device apply would not be counted.
            SetResults(SmartConfigSet.SmartDefault.Time.ConfigSetApplyResult);
            return base.HasErrors();
        }

        //Java script for enable and disable child controls
        #region JavaScripts

        /// <summary>
        /// Function which sets the page display
        /// </summary>
        /// <returns></returns>
        private string GetSetEnableScript()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine(" if (document.getElementById('" + _rdoInternalClock.ClientID + "') != null)");
            sb.AppendLine(" {");
            sb.AppendLine();
            sb.AppendLine("     if ($get('" + _tblNTPSourceTable.ClientID + "') != null)");
            // The NTP table is enabled exactly when the internal-clock radio is not checked, and
            // the time-source table when it is, so only one is ever editable.
            sb.AppendLine("         EnableConfigSetItemCtrl($get('" + _tblNTPSourceTable.ClientID + "'),!$get('" + _rdoInternalClock.ClientID + "').checked);");
            sb.AppendLine();
            sb.AppendLine("     if ($get('" + _TimeSourceTable.ClientID + "') != null)");
            sb.AppendLine("         EnableConfigSetItemCtrl($get('" + _TimeSourceTable.ClientID + "'),$get('" + _rdoInternalClock.ClientID + "').checked);");
            sb.AppendLine(" }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }              

        /// <summary>
        /// Registers StartupScript to make child control of the parameter control disabled. From ControlUtils.js file.
        /// </summary>
        /// <param name="ctrl">Parent control whose child controls are to become disabled.</param>
        private void RegisterChildDisableEnableScript(System.Web.UI.Control ctrl)
        {
            // The key includes the control's ID so the time-source and NTP tables each get their
            // own startup script. The final true makes ScriptManager add the script tags.
            ScriptManager.RegisterStartupScript(ctrl, ctrl.GetType(), "SetChildControlsDisable" + ctrl.ID,
                              "SetChildControlsDisable('" + ctrl.ClientID + "', true);",true);
        }

        /// <summary>
        /// Change the position of each Group/SubTab based on SelectedSubTabGroup 
        /// </summary> 
        /// <returns>string</returns>
        private string NavigateToGroupTime_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine(" function NavigateToGroupTime() {");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            // The jump to this box's anchor waits 2000 ms, and every SelectedSubTabGroup value
            // ends up at the same anchor.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxTime.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" default:");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxTime.ClientID + "'; }, 2000); ");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        #endregion
    }
}
