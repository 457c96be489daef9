using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Controls;

using MimeZo.Logging;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// User control for the scan-to-fax defaults: job log fields, confirmation sheet and delayed
    /// send time. It copies them between the page and the ScanToFax part of the configuration set.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFax_FaxServerDefaults : CWWConfigSetBaseCtrl
    {
        public BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table JobLogTable;
        protected ConfigSetItemCtrl _DdUserName;
        protected ConfigSetItemCtrl _DdDomain;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _DdJobConfirmationSheet;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _DelayStart;
        protected System.Web.UI.WebControls.Table _DelayStartTable;
        protected RadioButtonList _RdoDelayStart;
        protected Panel _PnlDelayStart;
        protected RadioButtonList _RdoHide;
        protected DropDownList _DdHours;
        protected StyledLabel StyledLabel4;
        protected DropDownList _DdMinutes;
        protected CWWDropDownList _DdDelayStartAMPM;

        #region Protected Methods
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Values are stored as decimal strings so that SetValues (ToString) and GetValues
            // (int.Parse) round-trip. A stored value that is not in this list will not match any
            // item.
            _DdJobConfirmationSheet.AddItem(new ListItem("SDE_YES", 17.ToString()), true);
            _DdJobConfirmationSheet.AddItem(new ListItem("SDE_ERROR_ONLY", 1.ToString()), true);
            _DdJobConfirmationSheet.AddItem(new ListItem("SDE_NO", 0.ToString()), true);

            // In DeviceProperties mode the time editors are never filled; OnPreRender shows a
            // read-only label in their place.
            if (ModeType != ModeType.DeviceProperties)
            {
                _DelayStart.AddCtrlToCustomControl(_DelayStartTable);

                _DdDelayStartAMPM.Items.Add(new ListItem("SDE_AM", "AM"));                
                _DdDelayStartAMPM.Items.Add(new ListItem("SDE_PM", "PM")); 

                _RdoDelayStart.Items.Add(new ListItem("SDE_OFF", "0"));
                _RdoDelayStart.Items.Add(new ListItem("SDE_SPECIFIC_TIME", "1"));
                // The AM/PM picker is shown only for English. Its Visible flag then decides the
                // hour range, the format strings and the parse input in every method below.
                _DdDelayStartAMPM.Visible = LangID.ToLower() == "en";

                // 24-hour mode lists 0..23 and 12-hour mode lists 1..12. The text is zero-padded
                // but the value is not: hour 7 shows "07" with value "7".
                for (int hour = 0; hour < 24; hour++)
                {
                    if (!_DdDelayStartAMPM.Visible)
                    {
                        _DdHours.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((hour <= 9 ? "0" : "") + hour.ToString()), SanitizerCenter.GetSafeHtmlFragment(hour.ToString())));
                    }
                    else
                    {
                        if (hour <= 12 && hour > 0)
                        {
                            _DdHours.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((hour <= 9 ? "0" : "") + hour.ToString()), SanitizerCenter.GetSafeHtmlFragment(hour.ToString())));
                        }
                    }
                }

                for (int minute = 0; minute < 60; minute++)
                {
                    // Minute values are unpadded ("5") so they match
                    // delayStartTime.Minute.ToString() in SetValues.
                    _DdMinutes.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment((minute <= 9 ? "0" : "") + minute.ToString()), SanitizerCenter.GetSafeHtmlFragment(minute.ToString())));
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (this.ModeType == ModeType.DeviceProperties)
            {
                _PnlDelayStart.Visible = false;
                // If the mode is read-only, then simply show the "Off" or "Specific time" string
                StyledLabel lbl = new StyledLabel();
                lbl.Type = LabelType.NormalValue;
                if (((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartValue)
                {
                    // "{0:t}" is the short time pattern of the current culture, e.g. "2:05 PM" or
                    // "14:05".
                    lbl.Text = getString("SDE_SPECIFIC_TIME") + "&nbsp;" + string.Format("{0:t}", ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartTime);

                }
                else
                {
                    lbl.Text = getString("SDE_OFF");
                }

                _DelayStart.AddCtrlToCustomControl(lbl);
            }
            else
            {               
               
                SetStringTranslation(_DdDelayStartAMPM.Items);               
                SetStringTranslation(_RdoDelayStart.Items);                
            }

            base.OnPreRender(e);

            // When Off is selected the time panel renders disabled. The client script below
            // toggles it afterwards without a postback.
            if (_RdoDelayStart.SelectedValue == "0")
            {
                
                _PnlDelayStart.Attributes.Add("disabled", "disabled");
                _DdDelayStartAMPM.Attributes.Add("disabled", "disabled");
                
            }            

            // The Delay Start radio buttons don't post back as we don't really care about the time value if someone changed the spin box values without selecting a delay start radio button
            // As such, we register a javascript to get the functionality related to it.
            if (this.ModeType != ModeType.DeviceProperties)
            {
                foreach (ListItem li in _RdoDelayStart.Items)
                {
                    // The function name carries this control's ClientID so that several instances
                    // on one page do not overwrite each other's handler.
                    li.Attributes.Add("OnClick", "SetDisplay" + this.ClientID + "('" + li.Value + "');");
                }

                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);

            }
             
        }

        public override void SetValues()
        {
            _DdUserName.IsEnabled = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogUserNameEnabled;
            _DdUserName.BoolValue = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogUserNameValue;
            _DdDomain.IsEnabled = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogDomainEnabled;
            _DdDomain.BoolValue = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogDomainValue;
            _DdJobConfirmationSheet.IsEnabled = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobConfirmationSheetEnabled;
            _DdJobConfirmationSheet.Value = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobConfirmationSheetValue.ToString();

            // The radio value "1" means a specific time and "0" means Off. GetValues treats
            // anything other than "0" as on.
            _RdoDelayStart.SelectedValue = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartValue ? "1" : "0";
            _DelayStart.IsEnabled = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartEnabled;
            

            //set the time values in the AM/PM format
            DateTime delayStartTime = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartTime;

            string delayStartTimeString = String.Empty;

            // The "%" prefix makes "h"/"H" custom formats rather than standard format specifiers.
            // "%h" gives 1..12 and "%H" gives 0..23, both unpadded to match the list values.
            // Example: 14:05 gives "2" in 12-hour mode and "14" in 24-hour mode.
            _DdHours.SelectedValue = _DdDelayStartAMPM.Visible ? delayStartTime.ToString("%h") : delayStartTime.ToString("%H");
            _DdMinutes.SelectedValue = delayStartTime.Minute.ToString();

            if (_DdDelayStartAMPM.Visible)
            {
                // Characters 6-7 of "hh:mm tt" are the designator: "02:05 PM" gives "PM". This
                // depends on the culture yielding a two-character designator at that position.
                _DdDelayStartAMPM.SelectedValue = delayStartTime.ToString("hh:mm tt").Substring(6, 2).ToUpper();
                delayStartTimeString = delayStartTime.ToString("hh:mm tt");
            }
            else
            {
                delayStartTimeString = delayStartTime.ToString("HH:mm");
            }

            // The summary records the stored time even when delayed send is Off.
            AddToSummaryCollection(this._DelayStart, true, delayStartTimeString, null, String.Empty, false);           
            //End times values set
            
            AddToSummaryCollection(_DdUserName, true, "", null, "", false);
            AddToSummaryCollection(_DdDomain, true, "", null, "", false);
            AddToSummaryCollection(_DdJobConfirmationSheet, true, "", null, "", false);
            
            base.SetValues();
        }

        /// <summary>
        /// Reads the page entries back into the configuration set and records the before/after
        /// summary.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdUserName, false, "", null, "", false);
            AddToSummaryCollection(_DdDomain, false, "", null, "", false);
            AddToSummaryCollection(_DdJobConfirmationSheet, false, "", null, "", false);

            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogUserNameEnabled = _DdUserName.IsEnabled;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogUserNameValue = _DdUserName.BoolValue;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogDomainEnabled = _DdDomain.IsEnabled;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobLogDomainValue = _DdDomain.BoolValue;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobConfirmationSheetEnabled = _DdJobConfirmationSheet.IsEnabled;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).JobConfirmationSheetValue = int.Parse(_DdJobConfirmationSheet.Value);

            
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartEnabled = _DelayStart.IsEnabled;
            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartValue = (_RdoDelayStart.SelectedValue == "0") ? false : true;

            //Get the time values selected
            string ampmString = "";
            if (_DdDelayStartAMPM.Visible)
            {
                // Builds e.g. "2:5 PM" or "14:5" for DateTime.Parse. The time is stored even when
                // Off is selected.
                ampmString =  _DdHours.SelectedValue + ":" + _DdMinutes.SelectedValue + " " + _DdDelayStartAMPM.SelectedValue;                
            }
            else
            {
                ampmString = _DdHours.SelectedValue + ":" + _DdMinutes.SelectedValue;
            }

            ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartTime = DateTime.Parse(ampmString);

            // The summary shows "Off" rather than a time when delayed send is off.
            if (_RdoDelayStart.SelectedValue == "0")
            {
                AddToSummaryCollection(this._DelayStart, false, Common.GetString("SDE_OFF"), null, String.Empty, false);
            }
            else
            {
                string activeTimeString = "";
                if (_DdDelayStartAMPM.Visible)
                {
                    activeTimeString =
                        ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartTime.ToString("hh:mm tt");
                }
                else
                {
                    activeTimeString = ((ScanToFaxBase)SmartConfigSet.SmartScanService.ScanToFax).DelayStartTime.ToString("HH:mm");
                }

                AddToSummaryCollection(this._DelayStart, false, activeTimeString, null, String.Empty, false);
            }

            base.GetValues();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Client function that enables the time panel for value 1 and disables it otherwise. The
        /// AM/PM line is emitted only when that list is visible.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + this.ClientID + "(value)");
            sb.AppendLine("{");
            sb.AppendLine(" if(value == 1)");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _PnlDelayStart.ClientID + "').disabled = false;");
            if (_DdDelayStartAMPM.Visible)
            {
                sb.AppendLine("     $get('" + _DdDelayStartAMPM.ClientID + "').disabled = false;");
            }
            sb.AppendLine(" }");
            sb.AppendLine(" else");
            sb.AppendLine(" {");
            sb.AppendLine("     $get('" + _PnlDelayStart.ClientID + "').disabled = true;");
            if (_DdDelayStartAMPM.Visible)
            {
                sb.AppendLine("     $get('" + _DdDelayStartAMPM.ClientID + "').disabled = true;");
            }
            sb.AppendLine(" }");
            
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
        #endregion

        #region Public Methods
        public override bool HasErrors()
        {
            // Loads the apply result for ScanToFax before the base class reports errors.
            SetResults(((ConfigSetBase)SmartConfigSet.SmartScanService.ScanToFax).ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion
    }
}
