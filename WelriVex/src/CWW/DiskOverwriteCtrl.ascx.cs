using System;
using System.Text;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Controls;
using System.Collections;
namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Security_DiskOverwrite_DiskOverwriteCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox diskoverwriteBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table ObrefenControlsTable;
        protected ConfigSetItemCtrl _DdImmediateImageOverwrite;
        protected StyledImage _ImgLockDownTooltip;
        protected StyledLabel StyledLabel3;
        protected ConfigSetItemCtrl _DdImgOverrwritePass;
        protected ConfigSetItemCtrl _DdStandardOverwrite;
        protected StyledImage StyledImage1;
        protected ConfigSetItemCtrl _DdFullOverwrite;
        protected StyledImage StyledImage2;
        protected ConfigSetItemCtrl _ScheduleControlHolder;
        protected Devices_ConfigSets_Security_DiskOverwrite_EnabledTimeCtrl _ScheduleController;
        protected ConfigSetItemCtrl _DdConfirmationReport;
        protected ConfigSetItemCtrl _DdJobDataImgOvrwritePasses;
        protected BoundBox BoundBox_SDE_HP_IMMEDIATE_DISK;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table HPControlsTable;
        protected ConfigSetItemCtrl _TxtCurrentFSCodeword;
        protected ConfigSetItemCtrl _DdImmediateDiskOverWrite;
        protected ConfigSetItemCtrl _JobOverwriteModes;

        /// <summary>
        /// This validator is created with the control and added to its Controls before base.OnInit
        /// runs, so it is in the tree when validation fires; _CustomValidator_ServerValidate does
        /// all server-side checks for this panel.
        /// </summary>
        CustomValidator _CustomValidator = new CustomValidator();
        protected override void OnInit(EventArgs e)
        {

            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate; 
            this.Controls.Add(_CustomValidator);

            base.OnInit(e);

            // The schedule editor is hosted inside its config-set row so that it shares the row's
            // include checkbox, enabled state and error display.
            _ScheduleControlHolder.AddCtrlToCustomControl(_ScheduleController);

            // Adding values in dropdown for _DdConfirmationReport
            _DdConfirmationReport.AddItem(new ListItem("SDE_OFF", 0.ToString()), true);
            _DdConfirmationReport.AddItem(new ListItem("SDE_ERRORS_ONLY", 1.ToString()), true);
            // The posted values 0, 1 and 17 are what GetValues parses with int.Parse into
            // ConfirmationReportValue, so a new item must also carry an integer value.
            _DdConfirmationReport.AddItem(new ListItem("SDE_ON", 17.ToString()), true);


           // Adding values in dropdown for _DdImmediateDiskOverWrite.

            if (ModeType == ModeType.ConfigSetEdit)
            {

                // The -1 "unselected" entry exists only when editing a config set;
                // _CustomValidator_ServerValidate rejects -1 while this row is enabled, which
                // forces a real choice.
                _DdImmediateDiskOverWrite.AddItem(new ListItem("SDE_UNSELECTED", (-1).ToString()), true);
            }

            // Values 0, 1 and 2 are stored as ImmediateDiskOverWriteValue via int.Parse in
            // GetValues, and SetValues selects by the same strings.
            _DdImmediateDiskOverWrite.AddItem(new ListItem("SDE_NONSECURE_FAST_ERASE", 0.ToString()), true);
            _DdImmediateDiskOverWrite.AddItem(new ListItem("SDE_SECURE_FAST_ERASE", 1.ToString()), true);
            _DdImmediateDiskOverWrite.AddItem(new ListItem("SDE_SECURE_SANITIZING_ERASE", 2.ToString()), true);

            // Adding values in dropdown for _JobOverwriteModes.
            if (ModeType == ModeType.ConfigSetEdit)
            {

                // Same -1 sentinel as the disk overwrite list, and the validator checks it the
                // same way.
                _JobOverwriteModes.AddItem(new ListItem("SDE_UNSELECTED", (-1).ToString()), true);
            }

            _JobOverwriteModes.AddItem(new ListItem("SDE_NONSECURE_FAST_ERASE", 0.ToString()), true);
            _JobOverwriteModes.AddItem(new ListItem("SDE_SECURE_FAST_ERASE", 1.ToString()), true);
            _JobOverwriteModes.AddItem(new ListItem("SDE_SECURE_SANITIZING_ERASE", 2.ToString()), true);

            // Pass counts 1 to 3; SetValues assigns NonschedJobOverwritePassValue as a string, so
            // the stored value should fall within this range to match an item.
            for (int i = 1; i <= 3; i++)
            {
                _DdImgOverrwritePass.AddItem(new ListItem(i.ToString(),i.ToString()), true);
            }

            // Pass counts 1 to 7 for the scheduled overwrite; the same matching rule applies to
            // SchedJobOverwritePassValue.
            for (int i = 1; i <= 7; i++)
            {
                _DdJobDataImgOvrwritePasses.AddItem(new ListItem(i.ToString(),i.ToString()), true);
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            #region Schedule Javascript
            _ScheduleControlHolder.AddControlAttrib("OnLoad", "StyleChange();");
            // The format string has no placeholder, so the key is just the literal name and the
            // block is registered once under that name.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("StyleChange", this.ClientID), StyleChange(), false);
            #endregion


            // The function runs on load and on every change, so the pass-count row follows the
            // selection both on first paint and afterwards.
            _DdImmediateImageOverwrite.AddControlAttrib("OnLoad", "ImageOverwriteChanges()");
            _DdImmediateImageOverwrite.AddControlAttrib("OnChange", "ImageOverwriteChanges()");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("ImageOverwriteChanges", this.ClientID), NonSchedImageOverwriteScript(), false);

           // Adding OnKeyUp event and OnChange event for _TxtCurrentFSCodeword

           _TxtCurrentFSCodeword.AddControlAttrib("OnKeyUp", "ChkBoxHPvalueScriptForJob();");
            _TxtCurrentFSCodeword.AddControlAttrib("OnChange", "ChkBoxHPvalueScriptForJob();");
            // This is the default hook when the include checkbox toggles; in DeviceEdit it is
            // replaced below with the field-clearing function.
            _TxtCurrentFSCodeword.ChkEnabledClientScript = "ChkBoxHPvalueScriptForJob();";

            // Registring ClientScript for ChkBoxHPvalueScriptForJob Event .
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("ChkBoxHPvalueScriptForJob", this.ClientID), ChkBoxHPvalueScriptForJob(), false);

            // On a live device the dropdowns stay disabled until the device reports that the
            // matching password is already configured.
            if (ModeType == ModeType.DeviceEdit)
            {
                // Condition for _DdImmediateDiskOverWrite control to be disable if File System Passwork is not already configured 
                if (!SmartConfigSet.SmartSecurity.DiskOverwrite.FileSystemPWIsConfigured)
                {
                    _DdImmediateDiskOverWrite.AddControlAttrib("disabled", "true");
                }

                // In DeviceEdit, toggling the include checkbox clears both codeword fields and
                // disables the dependent dropdowns instead of re-checking them.
                _TxtCurrentFSCodeword.ChkEnabledClientScript = "JobClearTextPassWordField();";

               // Condition for _JobOverwriteModes and _DdImmediateDiskOverWrite "control" to be disable
               // if JobOverwrite codeword is not already configured on device . 
                if (!SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemPWIsConfigured)
                {
                    _JobOverwriteModes.AddControlAttrib("disabled", "true");
                }
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {

                // When editing a config set, the erase-mode dropdowns are usable only while the
                // codeword row is included; otherwise they are both disabled and excluded.
                if (_TxtCurrentFSCodeword.CheckBoxChecked == false)
                {
                    _JobOverwriteModes.Disabled = true;
                    _JobOverwriteModes.CheckBoxChecked = false;
                    _DdImmediateDiskOverWrite.Disabled = true;
                    _DdImmediateDiskOverWrite.CheckBoxChecked = false;
                }
                if (SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWIsSet == true)
                {
                    // A codeword that is marked as set but holds an empty value also keeps both
                    // erase-mode dropdowns locked.
                    if (SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWValue == "")
                    {
                        _JobOverwriteModes.Disabled = true;
                        _JobOverwriteModes.CheckBoxChecked = false;
                        _DdImmediateDiskOverWrite.Disabled = true;
                        _DdImmediateDiskOverWrite.CheckBoxChecked = false;
                    }
                }
                // After a mismatch the script clears both entries in the browser, and the server
                // value is blanked so the wrong text is not sent back.
                if (string.Compare(_TxtCurrentFSCodeword.PasswordValidationMessage, "Passwords Must Match", true) == 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "TextPassWordForJob", "JobClearTextPassWordField();", true);
                    _JobOverwriteModes.Disabled = true;
                    _DdImmediateDiskOverWrite.Disabled = true;
                    _TxtCurrentFSCodeword.Value = "";
                }
            }


           
            if (IsPrinter)
            {
                // The schedule and the confirmation report apply only when standard or full
                // overwrite is on; with both off they are hidden on the server render as well.
                if ((_DdStandardOverwrite.BoolValue) || (_DdFullOverwrite.BoolValue))
                {
                    _ScheduleControlHolder.DisplayStyle = "inline";
                }
                else
                {
                    _ScheduleControlHolder.DisplayStyle = "none";
                }

                if ((_DdStandardOverwrite.BoolValue) || (_DdFullOverwrite.BoolValue))
                {
                    _DdConfirmationReport.DisplayStyle = "inline";
                }
                else
                {
                    _DdConfirmationReport.DisplayStyle = "none";
                }
            }

            // Each dropdown receives the client ID of the other one, so picking "on" in one turns
            // the other off; on printers the schedule visibility is also refreshed.
            if (IsPrinter)
            {
                // This handler name is made unique per instance with the ClientID so that two
                // panels on one page do not overwrite each other's function.
                _DdFullOverwrite.AddControlAttrib("OnChange", string.Format("DropDownOnChange{0}(this,'{1}')", this.ClientID, _DdStandardOverwrite.ControlID));
                _DdStandardOverwrite.AddControlAttrib("OnChange", string.Format("DropDownOnChange{0}(this,'{1}')", this.ClientID, _DdFullOverwrite.ControlID));
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("DropDownOnChange{0}", this.ClientID), GetJavascript(), false);
            }
            else
            {
                _DdFullOverwrite.AddControlAttrib("OnChange", string.Format("SetDropDownValue{0}(this,'{1}')", this.ClientID, _DdStandardOverwrite.ControlID));
                _DdStandardOverwrite.AddControlAttrib("OnChange", string.Format("SetDropDownValue{0}(this,'{1}')", this.ClientID, _DdFullOverwrite.ControlID));
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), string.Format("SetDropDownValue{0}", this.ClientID), GetJavascript(), false);
            }

           

                // In Device Config Set Page Fps and Mf do not;t have same Disk Overwrite Features So. lease use 2 different table for them

                if (ModeType == ModeType.ConfigSetEdit)
                {
                    // In a config set both tables are rendered and ToggleControls chooses between
                    // them on the client; outside a config set the server picks one table by
                    // manufacturer.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetToggleJavascript" + this.ClientID, GetToggleJavascript(), false);
                }
                else if (SmartConfigSet.ManufacturerType == ManufacturerType.HP)
                {
                    diskoverwriteBox.Hidden = true;
                    BoundBox_SDE_HP_IMMEDIATE_DISK.Hidden = false;
                }
                else
                {
                    diskoverwriteBox.Hidden = false;
                    BoundBox_SDE_HP_IMMEDIATE_DISK.Hidden = true;
                }

            // In DeviceEdit, Visible=false removes the HP table from the output entirely, instead
            // of only hiding it.
            if (ModeType == ModeType.DeviceEdit)
            {
                if (SmartConfigSet.ManufacturerType == ManufacturerType.HP)
                {
                    BoundBox_SDE_HP_IMMEDIATE_DISK.Visible = true;
                }
                else
                {
                    BoundBox_SDE_HP_IMMEDIATE_DISK.Visible = false;
                }
            }
            
                // This is registered as a startup script and always runs, including when the
                // navigation function is never called.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToDiskOverwrite" + this.ClientID, NavigateToDiskOverwrite_SubTabGroup(), false);
          
        }

        /// <summary>
        /// Builds NavigateToDiskOverwrite: SelectedSubTabGroup '1' scrolls to the main box and '2'
        /// to the HP box after 2000 ms, only if that box is on the page; any other value does
        /// nothing.
        /// </summary>
        private string NavigateToDiskOverwrite_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function NavigateToDiskOverwrite()");
            sb.AppendLine("{");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            sb.AppendLine("if(document.getElementById('" + diskoverwriteBox.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            // The 2 s delay gives the layout scripts, which poll every 100 ms and 1000 ms, time to
            // move rows before the anchor jump.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + diskoverwriteBox.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine(" return; ");
            sb.AppendLine("case '2':");
            sb.AppendLine("if(document.getElementById('" + BoundBox_SDE_HP_IMMEDIATE_DISK.ClientID + "' ) != null) ");
            sb.AppendLine("{ ");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox_SDE_HP_IMMEDIATE_DISK.ClientID + "'; }, 2000); ");
            sb.AppendLine("}");
            sb.AppendLine(" return; ");
            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits client layout fixes; padding is 30 px in config-set pages and 10 px on device
        /// property and edit pages, and it feeds the tooltip offset below.
        /// </summary>
        private string StyleChange()
        {
          int padding=30;
          if (ModeType == ModeType.DeviceProperties || ModeType == ModeType.DeviceEdit)
          {
              padding = 10;
          }

          StringBuilder sb = new StringBuilder();
          sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
          sb.AppendLine("Changestyle('LblDayOfWeek');");
          sb.AppendLine("Changestyle('lblDayOfMonth');");

          sb.AppendLine("function IncreaseStyle() {");
          // The two branches use different element ID suffixes: device properties render read-only
          // labels ("_StyledLabel") while the other modes render the dropdowns themselves.
          if (ModeType == ModeType.DeviceProperties)
          {
              sb.AppendLine("$('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue_StyledLabel').removeClass('marginincrease').addClass('marginincrease1')");
              sb.AppendLine("$('#" + _DdStandardOverwrite.ClientID + "__DdStandardOverwrite_DdValue_StyledLabel').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _DdFullOverwrite.ClientID + "__DdFullOverwrite_DdValue_StyledLabel').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _ScheduleControlHolder.ClientID + "__ScheduleController__DdDayOfWeek_StyledLabel').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _ScheduleControlHolder.ClientID + "__ScheduleController__DdDayOfMonth_StyledLabel').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue_StyledLabel').removeClass('marginincrease').addClass('marginincrease1');");
          }
          else
          {
              sb.AppendLine("$('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue').removeClass('marginincrease').addClass('marginincrease1')");
              sb.AppendLine("$('#" + _DdStandardOverwrite.ClientID + "__DdStandardOverwrite_DdValue').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _DdFullOverwrite.ClientID + "__DdFullOverwrite_DdValue').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _ScheduleControlHolder.ClientID + "__ScheduleController__DdDayOfWeek').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _ScheduleControlHolder.ClientID + "__ScheduleController__DdDayOfMonth').css('margin-left', '+=10px');");
              sb.AppendLine("$('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue').removeClass('marginincrease').addClass('marginincrease1');");
          }

          sb.AppendLine(" }");
          

          //Logic for Date and Time Picker Control
          sb.AppendLine("function Changestyle(label) {");
          sb.AppendLine("var existCondition = setInterval(function() { ");
          // The three polls cover three host page layouts, each with its own hard-coded ID prefix;
          // in any given page only the matching one finds its row, and the others keep polling.
          sb.AppendLine("if ($('#ConfigSetTabCtrl1_DTabs_DiskOverwriteCtrl1__ScheduleControlHolder__ScheduleController__'+label).closest('tr').length) { ");
          sb.AppendLine("var obj = $('#ConfigSetTabCtrl1_DTabs_DiskOverwriteCtrl1__ScheduleControlHolder__ScheduleController__'+label).closest('tr')");
          sb.AppendLine("var objHtml = obj[0].innerHTML ;");
          sb.AppendLine("var targetobj = obj.prev('tr'); ");
          sb.AppendLine("obj.remove()");
          sb.AppendLine("targetobj.append(objHtml)");
          sb.AppendLine("clearInterval(existCondition)");
          sb.AppendLine("} }, 100);");
          
          sb.AppendLine("var existCondition1 = setInterval(function() { ");
          sb.AppendLine("if ($('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_DiskOverwriteCtrl1__ScheduleControlHolder__ScheduleController__'+label).closest('tr').length) { ");
          sb.AppendLine(" var obj1 = $('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_DiskOverwriteCtrl1__ScheduleControlHolder__ScheduleController__'+label).closest('tr')");
          sb.AppendLine("var objHtml1 = obj1[0].innerHTML ;");
          sb.AppendLine("var targetobj1 = obj1.prev('tr'); ");
          sb.AppendLine("obj1.remove()");
          sb.AppendLine("targetobj1.append(objHtml1)");
          sb.AppendLine("clearInterval(existCondition1)");
          sb.AppendLine("} }, 100);");
          
          sb.AppendLine("var existCondition3 = setInterval(function() { ");
          sb.AppendLine("if ($('#ctl00_MainContent_DisplayDeviceTabCtrl1_DTabs_SecurityDisplayCtrl1_ctl00__ScheduleControlHolder__ScheduleController__'+label).closest('tr').length) { ");
          sb.AppendLine(" var obj3 = $('#ctl00_MainContent_DisplayDeviceTabCtrl1_DTabs_SecurityDisplayCtrl1_ctl00__ScheduleControlHolder__ScheduleController__'+label).closest('tr')");
          sb.AppendLine("var objHtml3 = obj3[0].innerHTML ;");
          sb.AppendLine("var targetobj3 = obj3.prev('tr'); ");
          sb.AppendLine("obj3.remove()");
          sb.AppendLine("targetobj3.append(objHtml3)");
          sb.AppendLine("clearInterval(existCondition3)");
          sb.AppendLine("} }, 100);");

          sb.AppendLine("var existCondition4 = setInterval(function() { ");
          sb.AppendLine("if ($('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue').length) { ");
          sb.AppendLine("$('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue').addClass('marginincrease');");
          sb.AppendLine("clearInterval(existCondition4)");
          sb.AppendLine("} }, 100);");

          sb.AppendLine("var existCondition8 = setInterval(function() { ");
          // Tooltip placement: a wrapped label (wider than 277 and taller than 20) gets left =
          // width - 50 + padding, so width 300 and padding 30 give 280; otherwise left = width +
          // padding, so width 200 gives 230. A single-line label wider than 280 also triggers
          // IncreaseStyle.
          sb.AppendLine("if ($('div.tool').length) { ");
          sb.AppendLine("$('div.tool').each(function() " +
              "{var width=$(this).parent().find('table:eq(1)').find('span').width();"+
              "if(width>0) { if(width>277 && $(this).parent().find('table:eq(1)').find('span').height()>20)"+
              "{$(this).css('left',(width-50)+"+padding+")} else {$(this).css('left',width+"+padding+")}; if(width>280 && $(this).parent().find('table:eq(1)').find('span').height()<20) { IncreaseStyle(); }; } });");
          sb.AppendLine("clearInterval(existCondition8)");
          sb.AppendLine("} }, 1000);");
            
          
          //Logic for NonscheduleImageOverwrite

          if (ModeType == ModeType.DeviceProperties)
          {
              sb.AppendLine("$('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _DdStandardOverwrite.ClientID + "__DdStandardOverwrite_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _DdFullOverwrite.ClientID + "__DdFullOverwrite_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _ScheduleControlHolder.ClientID + "__ScheduleControlHolder_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _DdImgOverrwritePass.ClientID + "__DdImgOverrwritePass_styleLabel').addClass('bodynormal');");
              sb.AppendLine("$('#" + _DdJobDataImgOvrwritePasses.ClientID + "__DdJobDataImgOvrwritePasses_styleLabel').addClass('bodynormal');");

              sb.AppendLine("var existCondition7 = setInterval(function() { ");
              sb.AppendLine("if ($('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue_StyledLabel').length) { ");
              sb.AppendLine("$('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue_StyledLabel').addClass('marginincrease');");
              sb.AppendLine("clearInterval(existCondition7)");
              sb.AppendLine("} }, 100);");

          }

          sb.AppendLine("var existCondition5 = setInterval(function() { ");
          sb.AppendLine("if ($('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue_StyledLabel').length) { ");
          sb.AppendLine("$('#" + _DdConfirmationReport.ClientID + "__DdConfirmationReport_DdValue_StyledLabel').addClass('marginincrease');");
          sb.AppendLine("clearInterval(existCondition5)");
          sb.AppendLine("} }, 100); ");


          sb.AppendLine("var existCondition6 = setInterval(function() { ");
          sb.AppendLine("if ($('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue').length) { ");
          sb.AppendLine("$('#" + _DdImmediateImageOverwrite.ClientID + "__DdImmediateImageOverwrite_DdValue').addClass('marginincrease');");
          sb.AppendLine("clearInterval(existCondition6)");
          // The closing brace ends Changestyle, so the polls at 367 and 374 start only when
          // Changestyle is called, which happens twice at load.
          sb.AppendLine("} }, 100); }");

          sb.AppendLine("</script>");
          return sb.ToString();
        }

  // ChkBoxHPvalueScriptForJob() method 
        private string ChkBoxHPvalueScriptForJob()
        {
            //Following condition will check Whether "_TxtCurrentFSCodeword" control is checked and enabled .
            //If it is checked and enabled then it will match value of "_TxtCurrentFSCodeword" and verifypassword control .
            // If password value and verifypassword value is  equal then _JobOverwriteModes and _DdImmediateDiskOverWrite control is enable .
            //else disable the control 
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            // The erase-mode dropdowns are enabled only when the codeword row is checked and both
            // entries are non-empty and identical: "ab"/"ab" enables them, while ""/"" or
            // "ab"/"ac" disables them.
            sb.Append("function ChkBoxHPvalueScriptForJob()");
            sb.AppendLine("{");
            sb.AppendLine("var ChkBoxPasswordvalue = $get('" + _TxtCurrentFSCodeword.CheckEnabledClientID + "');");
            sb.AppendLine("var passwordvalue = $get('" + _TxtCurrentFSCodeword.ControlID + "');");
            sb.AppendLine("var confirmpasswordvalue = $get('" + _TxtCurrentFSCodeword.VerifyPasswordControlID + "');");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine("    if(ChkBoxPasswordvalue.checked)");
                sb.AppendLine("    {");
                sb.AppendLine("       if((passwordvalue.value.length  > 0 && confirmpasswordvalue.value.length  > 0) && (passwordvalue.value == confirmpasswordvalue.value))");
                sb.AppendLine("       { ");
                // In config-set mode the dropdowns are re-enabled with their include checkboxes
                // cleared, so the admin has to opt in to each one again after the codeword
                // changes.
                sb.AppendLine("        $get('" + _JobOverwriteModes.CheckEnabledClientID + "').disabled=false;");
                sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _JobOverwriteModes.ClientID + "'),true);");
                sb.AppendLine("        $get('" + _JobOverwriteModes.CheckEnabledClientID + "').checked=false;");

                sb.AppendLine("        $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').disabled=false;");
                sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + _DdImmediateDiskOverWrite.ClientID + "'),true);");
                sb.AppendLine("        $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').checked=false;");
                sb.AppendLine("       }");
                sb.AppendLine("       else {");
                sb.AppendLine("          $get('" + _JobOverwriteModes.CheckEnabledClientID + "').checked=false;");
                sb.AppendLine("          $get('" + _JobOverwriteModes.ControlID + "').disabled=true;");
                sb.AppendLine("          $get('" + _JobOverwriteModes.CheckEnabledClientID + "').disabled=true;");
                sb.AppendLine("          $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').checked=false;");
                sb.AppendLine("          $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=true;");
                sb.AppendLine("          $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').disabled=true;");
                sb.AppendLine("       }");
                sb.AppendLine("    }");
                // Unchecking the codeword row also wipes both entries, so a later re-check starts
                // from empty and the dropdowns stay locked until the codeword is typed again.
                sb.AppendLine("    else {");
                sb.AppendLine("      $get('" + _JobOverwriteModes.ControlID + "').disabled=true;");
                sb.AppendLine("      $get('" + _JobOverwriteModes.CheckEnabledClientID + "').disabled = true;");
                sb.AppendLine("      $get('" + _JobOverwriteModes.CheckEnabledClientID + "').checked=false;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=true;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').disabled = true;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.CheckEnabledClientID + "').checked=false;");
                sb.AppendLine("      passwordvalue.value ='';");
                sb.AppendLine("      confirmpasswordvalue.value = '';");

                sb.AppendLine("    }");
            }
            else
            {
                sb.AppendLine("    if(ChkBoxPasswordvalue.checked)");
                sb.AppendLine("    {");
                sb.AppendLine("       if((passwordvalue.value.length  > 0 && confirmpasswordvalue.value.length > 0) && (passwordvalue.value == confirmpasswordvalue.value))");
                sb.AppendLine("       { ");
                sb.AppendLine("      $get('" + _JobOverwriteModes.ControlID + "').disabled=false;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=false;");
                sb.AppendLine("       }");
                sb.AppendLine("      else {");
                sb.AppendLine("      $get('" + _JobOverwriteModes.ControlID + "').disabled=true;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=true;");
                sb.AppendLine("       }");


                sb.AppendLine("    }");
                sb.AppendLine("    else {");
                sb.AppendLine("      $get('" + _JobOverwriteModes.ControlID + "').disabled=true;");
                sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=true;");

                sb.AppendLine("      passwordvalue.value ='';");
                sb.AppendLine("      confirmpasswordvalue.value = '';");
                sb.AppendLine("    }");
            }
           
            sb.AppendLine("};");

            // Used as the checkbox hook in DeviceEdit and as a startup script after a server-side
            // mismatch; it always leaves both dropdowns disabled.
            sb.Append("function JobClearTextPassWordField()");
            sb.AppendLine(" {");
            sb.AppendLine("$get('" + _TxtCurrentFSCodeword.ControlID + "').value=''; ");
            sb.AppendLine("$get('" + _TxtCurrentFSCodeword.VerifyPasswordControlID + "').value=''; ");
            sb.AppendLine("      $get('" + _JobOverwriteModes.ControlID + "').disabled=true;");
            sb.AppendLine("      $get('" + _DdImmediateDiskOverWrite.ControlID + "').disabled=true;");
            sb.AppendLine("};");

            sb.AppendLine("</script>");


            return sb.ToString();
        }

        private string NonSchedImageOverwriteScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.Append("function ImageOverwriteChanges()");
            sb.AppendLine("{");

            // In config-set mode the function body is left empty, so the OnLoad and OnChange calls
            // on that dropdown still resolve but do nothing there.
            if (ModeType != ModeType.ConfigSetEdit) 
            {
                sb.AppendLine("var ctrl = $get('" + _DdImmediateImageOverwrite.ControlID + "');");
                sb.AppendLine("var index  = ctrl.selectedIndex;");
                // Index 1 is taken as "on"; the pass-count row shows only then, so the meaning
                // depends on the order of the items in the boolean dropdown.
                sb.AppendLine("if( index == 1)");
                sb.AppendLine("{");
                sb.AppendLine(" $get('" + _DdImgOverrwritePass.ClientID + "').style.display = 'block';");
                sb.AppendLine("}");
                sb.AppendLine("else ");
                sb.AppendLine("{");
                sb.AppendLine(" $get('" + _DdImgOverrwritePass.ClientID + "').style.display = 'none';");
                sb.AppendLine("}");
            }
          
                sb.AppendLine("};");
                sb.AppendLine("</script>");


            return sb.ToString();
        }
        /// <summary>
        /// Loads stored settings into the controls. The boolean values must be set before the
        /// display checks that read them, and the schedule must be set before the summary that
        /// describes it.
        /// </summary>
        public override void SetValues()
        {
            // If the schedule is not included, it defaults to daily so the editor shows a valid
            // frequency, except on live device edits, where the stored value is kept.
            if (!_ScheduleControlHolder.CheckBoxChecked && ModeType != ModeType.DeviceEdit)
            {
                _ScheduleController.FrequencyType = ImageOverwriteFrequency.FREQ_DAILY;
            }

            _DdFullOverwrite.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.FullOverwriteEnableEnabled;
            _DdFullOverwrite.BoolValue = SmartConfigSet.SmartSecurity.DiskOverwrite.FullOverwriteEnableValue;
            _DdStandardOverwrite.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.StandardOverwriteEnableEnabled;
            _DdStandardOverwrite.BoolValue = SmartConfigSet.SmartSecurity.DiskOverwrite.StandardOverwriteEnableValue;
            _DdImmediateImageOverwrite.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateOverwriteEnableEnabled;
            _DdImmediateImageOverwrite.BoolValue = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateOverwriteEnableValue;

            if ((ModeType != ModeType.ConfigSetEdit))
            {
                if (_DdImmediateImageOverwrite.BoolValue == false)
                {
                    _DdImgOverrwritePass.DisplayStyle = "none";
                }

                if ((_DdStandardOverwrite.BoolValue == false) && (_DdFullOverwrite.BoolValue == false))
                {
                    _DdJobDataImgOvrwritePasses.DisplayStyle = "none";
                }
            }


            _ScheduleControlHolder.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.FrequencyTypeEnabled;
            

            // Non-printers always load the stored schedule; printers load it only while standard
            // or full overwrite is available, and otherwise the schedule is cleared to NONE.
            if (SmartConfigSet.SmartSecurity.DiskOverwrite.FrequencyTypeEnabled || IsPrinter == false)
            {
                if (_DdStandardOverwrite.IsEnabled || _DdFullOverwrite.IsEnabled || IsPrinter == false)
                {
                    _ScheduleController.FrequencyType = (ImageOverwriteFrequency)SmartConfigSet.SmartSecurity.DiskOverwrite.FrequencyTypeValue;
                    switch (_ScheduleController.FrequencyType)
                    {
                        case ImageOverwriteFrequency.FREQ_DAILY:
                            _ScheduleController.DailyTimeValue = SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue;
                            break;
                        case ImageOverwriteFrequency.FREQ_WEEKLY:
                            _ScheduleController.WeeklyTimeValue = SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue;
                            _ScheduleController.DayOfWeek = (Obrefen.CWW.Discovery.ConfigSet.ImageOverwriteDaysOfWeek)SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfWeekValue;
                            break;
                        case ImageOverwriteFrequency.FREQ_MONTHLY:
                            _ScheduleController.MonthlyTimeValue = SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue;
                            _ScheduleController.DayOfMonth = SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfMonthValue;
                            break;
                        default:
                            // A stored frequency outside daily, weekly or monthly is treated as
                            // NONE, so no time or day gets copied.
                            _ScheduleController.FrequencyType = ImageOverwriteFrequency.FREQ_NONE;
                            break;
                    }
                }
                else
                {
                    _ScheduleController.FrequencyType = ImageOverwriteFrequency.FREQ_NONE;
                }
            }
            else if ((IsPrinter == true) && (ModeType != ModeType.DeviceProperties))
            {
                //For MFP  Device Edit Page Disable Schedule control
                _ScheduleController.FrequencyType = ImageOverwriteFrequency.FREQ_NONE;
            }

            _DdImgOverrwritePass.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.NonschedJobOverwritePassEnabled;
            _DdImgOverrwritePass.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.NonschedJobOverwritePassValue.ToString();
            _DdJobDataImgOvrwritePasses.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.SchedJobOverwritePassEnabled;
            _DdJobDataImgOvrwritePasses.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.SchedJobOverwritePassValue.ToString();
            _DdConfirmationReport.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.ConfirmationReportEnabled;
            _DdConfirmationReport.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.ConfirmationReportValue.ToString();
            _DdImmediateDiskOverWrite.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateDiskOverWriteEnabled;
            _DdImmediateDiskOverWrite.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateDiskOverWriteValue.ToString();

            // In a config set the codeword row follows whether a codeword was stored; in
            // DeviceEdit it is always enabled; other modes keep the control's own state.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtCurrentFSCodeword.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWIsSet;
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                _TxtCurrentFSCodeword.IsEnabled = true;
            }

            _TxtCurrentFSCodeword.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWValue;
            _JobOverwriteModes.IsEnabled = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateJobOverWriteEnabled;
            _JobOverwriteModes.Value = SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateJobOverWriteValue.ToString();

            if (ModeType == ModeType.ConfigSetEdit)
            {
                AddToSummaryCollection(_DdImmediateDiskOverWrite, true, "", null, "", false);
                AddToSummaryCollection(_TxtCurrentFSCodeword, true, "", null, "", false);
                AddToSummaryCollection(_JobOverwriteModes, true, "", null, "", false);
                AddToSummaryCollection(_DdStandardOverwrite, true, "", null, "", false);
                AddToSummaryCollection(_DdImmediateImageOverwrite, true, "", null, "", false);
                AddToSummaryCollection(_DdFullOverwrite, true, "", null, "", false);
                AddToSummaryCollection(_DdImgOverrwritePass, true, "", null, "", false);
                AddToSummaryCollection(_DdJobDataImgOvrwritePasses, true, "", null, "", false);
                // The summary keeps at most one of the three schedule entries, matching the
                // current frequency, and it removes all three when the schedule is excluded.
                string day = "";

                if ((_ScheduleControlHolder.IsEnabled == true) && (_ScheduleControlHolder.CheckBoxChecked == true))
                {
                    if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_DAILY)
                    {
                        day = getString("SDE_ENABLED_DAILY_AT") + " : " + _ScheduleController.DailyTimeValue;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                        AddToSummaryCollection(null, true, day, null, "Security_DiskOverwrite_DiskTime", false);
                    }
                    else if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_WEEKLY)
                    {
                        day = getString("SDE_WEEKLY_AT") + " : " + _ScheduleController.WeeklyTimeValue + " : " + getString("SDE_DAY_OF_WEEK") + " : " + _ScheduleController.DayOfWeek;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                        AddToSummaryCollection(null, true, day, null, "Security_DiskOverwrite_DayOfWeek", false);
                    }
                    else if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_MONTHLY)
                    {
                        day = getString("SDE_MONTHLY_AT") + " : " + _ScheduleController.MonthlyTimeValue + " : " + getString("SDE_DAY_OF_MONTH") + " : " + _ScheduleController.DayOfMonth;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                        AddToSummaryCollection(null, true, day, null, "Security_DiskOverwrite_DayOfMonth", false);
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                }

                AddToSummaryCollection(_DdConfirmationReport, true, "", null, "", false);
            }
            
            



           

            base.SetValues();
        }

        /// <summary>
        /// Writes the control state back to the config set. The summary rows are refreshed first,
        /// with the same layout as SetValues but with the second argument false.
        /// </summary>
        public override void GetValues()
        {
            //Check if add profile page
            if (ModeType == ModeType.ConfigSetEdit)
            {
                AddToSummaryCollection(_DdImmediateDiskOverWrite, false, "", null, "", false);
                AddToSummaryCollection(_DdImgOverrwritePass, false, "", null, "", false);
                AddToSummaryCollection(_TxtCurrentFSCodeword, false, "", null, "", false);
                AddToSummaryCollection(_JobOverwriteModes, false, "", null, "", false);
                AddToSummaryCollection(_DdStandardOverwrite, false, "", null, "", false);
                AddToSummaryCollection(_DdImmediateImageOverwrite, false, "", null, "", false);
                AddToSummaryCollection(_DdFullOverwrite, false, "", null, "", false);
                string day = "";

                if ((_ScheduleControlHolder.IsEnabled == true) && (_ScheduleControlHolder.CheckBoxChecked == true))
                {
                    if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_DAILY)
                    {
                        day = getString("SDE_ENABLED_DAILY_AT") + " : " + _ScheduleController.DailyTimeValue;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                        AddToSummaryCollection(null, false, day, null, "Security_DiskOverwrite_DiskTime", false);
                    }
                    else if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_WEEKLY)
                    {
                        day = getString("SDE_WEEKLY_AT") + " : " + _ScheduleController.WeeklyTimeValue + " : " + getString("SDE_DAY_OF_WEEK") + " : " + _ScheduleController.DayOfWeek;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                        AddToSummaryCollection(null, false, day, null, "Security_DiskOverwrite_DayOfWeek", false);
                    }
                    else if (_ScheduleController.FrequencyType == ImageOverwriteFrequency.FREQ_MONTHLY)
                    {
                        day = getString("SDE_MONTHLY_AT") + " : " + _ScheduleController.MonthlyTimeValue + " : " + getString("SDE_DAY_OF_MONTH") + " : " + _ScheduleController.DayOfMonth;
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                        RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                        AddToSummaryCollection(null, false, day, null, "Security_DiskOverwrite_DayOfMonth", false);
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DiskTime");
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfWeek");
                    RemoveFromSummaryCollection("Security_DiskOverwrite_DayOfMonth");
                }
                AddToSummaryCollection(_DdJobDataImgOvrwritePasses, false, "", null, "", false);
                AddToSummaryCollection(_DdConfirmationReport, false, "", null, "", false);
            }


            // This has to come before reading FrequencyType and the time fields, otherwise the
            // posted schedule inputs are not reflected.
            _ScheduleController.SynchronizePropertiesWithControls();
            SmartConfigSet.SmartSecurity.DiskOverwrite.StandardOverwriteEnableEnabled = _DdStandardOverwrite.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.StandardOverwriteEnableValue = _DdStandardOverwrite.BoolValue;
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateOverwriteEnableEnabled = _DdImmediateImageOverwrite.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateOverwriteEnableValue = _DdImmediateImageOverwrite.BoolValue;
            SmartConfigSet.SmartSecurity.DiskOverwrite.FullOverwriteEnableEnabled = _DdFullOverwrite.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.FullOverwriteEnableValue = _DdFullOverwrite.BoolValue;
            SmartConfigSet.SmartSecurity.DiskOverwrite.FrequencyTypeEnabled = _ScheduleControlHolder.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.FrequencyTypeValue = (int)_ScheduleController.FrequencyType;
            SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeEnabled = _ScheduleControlHolder.IsEnabled;
            // With NONE no case matches, so the time and day values and their flags keep whatever
            // they held before.
            switch (_ScheduleController.FrequencyType)
            {
                case ImageOverwriteFrequency.FREQ_DAILY:
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue = _ScheduleController.DailyTimeValue;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfMonthEnabled = false;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfWeekEnabled = false;
                    break;
                case ImageOverwriteFrequency.FREQ_WEEKLY:
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue = _ScheduleController.WeeklyTimeValue;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfWeekValue = (int)_ScheduleController.DayOfWeek;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfWeekEnabled = true;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfMonthEnabled = false;
                    break;
                case ImageOverwriteFrequency.FREQ_MONTHLY:
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DiskTimeValue = _ScheduleController.MonthlyTimeValue;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfMonthValue = _ScheduleController.DayOfMonth;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfMonthEnabled = true;
                    SmartConfigSet.SmartSecurity.DiskOverwrite.DayOfWeekEnabled = false;
                    break;

            }
            SmartConfigSet.SmartSecurity.DiskOverwrite.ConfirmationReportEnabled = _DdConfirmationReport.IsEnabled;
            // int.Parse throws on a non-numeric value; the lists filled in OnInit only ever post
            // integers, including the -1 sentinel.
            SmartConfigSet.SmartSecurity.DiskOverwrite.ConfirmationReportValue = int.Parse(_DdConfirmationReport.Value);
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateDiskOverWriteEnabled = _DdImmediateDiskOverWrite.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateDiskOverWriteValue = int.Parse(_DdImmediateDiskOverWrite.DdValue.SelectedValue);
            // Whether a codeword is set is taken from the row's enabled state, and the raw text is
            // stored alongside it.
            SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWIsSet = _TxtCurrentFSCodeword.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemCWValue = _TxtCurrentFSCodeword.Value;
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateJobOverWriteEnabled = _JobOverwriteModes.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.ImmediateJobOverWriteValue = int.Parse(_JobOverwriteModes.DdValue.SelectedValue);
            SmartConfigSet.SmartSecurity.DiskOverwrite.NonschedJobOverwritePassEnabled = _DdImgOverrwritePass.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.NonschedJobOverwritePassValue = int.Parse(_DdImgOverrwritePass.Value);
            SmartConfigSet.SmartSecurity.DiskOverwrite.SchedJobOverwritePassEnabled = _DdJobDataImgOvrwritePasses.IsEnabled;
            SmartConfigSet.SmartSecurity.DiskOverwrite.SchedJobOverwritePassValue = int.Parse(_DdJobDataImgOvrwritePasses.DdValue.SelectedValue);
            base.GetValues();
        }

        /// <summary>
        /// CheckForErrors has to run before SetResults so that the schedule error flag is in place
        /// when the results are applied.
        /// </summary>
        public override bool HasErrors()
        {
            ConfigSetResults results = SmartConfigSet.SmartSecurity.DiskOverwrite.ConfigSetApplyResult;
            CheckForErrors(results);
            SetResults(results);

            return base.HasErrors();
        }
        private void CheckForErrors(ConfigSetResults results)
        {
            foreach (ConfigSetResult res in results.FailedResults)
            {
                DeviceProperty prop = res.DeviceProperty;
                // Failures on the codeword type, time, day or week properties are all shown on the
                // schedule row; other failures are left to the base handling.
                if (prop == DeviceProperty.SDE_DISK_CW_TYPE || prop == DeviceProperty.SDE_DISKOVERWRITE_TIME || prop == DeviceProperty.SDE_DISKOVERWRITE_DAY || prop == DeviceProperty.SDE_DISKOVERWRITE_WEEK)
                {
                    _ScheduleControlHolder.ShowError = true;
                }
            }

            // The panel's HasError reflects only the schedule row's error state.
            this.HasError = _ScheduleControlHolder.ShowError;
        }
        private string GetJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.Append(GetEnableDisableScheduleJavascript());
            sb.Append(GetSetDropDownValueJavascript());
            sb.Append(GetDropDownOnChangeJavascript());
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits EnableDisableSchedule: when both the standard and the full values are '0', the
        /// schedule, the confirmation report and the scheduled pass count are hidden; otherwise
        /// they are shown.
        /// </summary>
        private string GetEnableDisableScheduleJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("function EnableDisableSchedule{0}() \n", this.ClientID);
            sb.AppendLine("{");
            sb.AppendLine(" var stnd = \'0\';");
            sb.AppendLine(" var full = \'0\';");
            sb.AppendLine();
            sb.AppendFormat(" if ($get('{0}') != null) \n", _DdStandardOverwrite.ControlID);
            sb.AppendFormat("   if ($get('{0}').options.length > -1) \n", _DdStandardOverwrite.ControlID);
            sb.AppendFormat("      stnd = $get('{0}').options[$get('{0}').selectedIndex].value; \n", _DdStandardOverwrite.ControlID);
            sb.AppendLine();
            sb.AppendFormat(" if ($get('{0}') != null) \n", _DdFullOverwrite.ControlID);
            sb.AppendFormat("   if ($get('{0}').options.length > -1) \n", _DdFullOverwrite.ControlID);
            sb.AppendFormat("       full = $get('{0}').options[$get('{0}').selectedIndex].value; \n", _DdFullOverwrite.ControlID);
            sb.AppendLine();

            sb.AppendLine("     if (stnd == \'0\' && full == \'0\')");
            sb.AppendLine("     {");
            sb.AppendFormat("\t\t$get('{0}').style.display = \'none\'; \n", _ScheduleControlHolder.ControlID);
            sb.AppendLine("     }");
            sb.AppendLine("     else");
            sb.AppendLine("     {");
            sb.AppendFormat("       $get('{0}').style.display = \'inline\'; \n", _ScheduleControlHolder.ControlID);
            sb.AppendLine("     }");
            sb.AppendLine("     if (stnd == \'0\' && full == \'0\' )");
            sb.AppendLine("     {");
            sb.AppendLine("         document.getElementById('" + _DdConfirmationReport.ClientID + "').style.display = \"none\";");
            sb.AppendLine("         $get('" + _DdJobDataImgOvrwritePasses.ClientID + "').style.display = 'none';");
            sb.AppendLine("     }");
            sb.AppendLine("     else");
            sb.AppendLine("     {");
            sb.AppendLine("         document.getElementById('" + _DdConfirmationReport.ClientID + "').style.display = \"\";");
            sb.AppendLine("         $get('" + _DdJobDataImgOvrwritePasses.ClientID + "').style.display = 'block';");
            sb.AppendLine("     }");


            sb.AppendLine("}");

            return sb.ToString();
        }

        /// <summary>
        /// Emits SetDropDownValue: when the changed dropdown becomes '1' and the other is also '1',
        /// the other is set to '0', so both are never on together.
        /// </summary>
        private string GetSetDropDownValueJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("function SetDropDownValue{0}(me,other) \n", this.ClientID);
            sb.AppendLine("{");
            
            sb.AppendLine();
            sb.AppendLine("if(me.value=='1')");
            sb.AppendLine(" if($get(other) != null)");
            sb.AppendLine("   if($get(other).options.length > -1)");
            sb.AppendLine("      if($get(other).options[$get(other).selectedIndex].value == '1')");
            sb.AppendLine("      {");
            sb.AppendLine("         $get(other).options[0].selected == true;");
            sb.AppendLine("         $get(other).value = '0';");
            sb.AppendLine("      }");
            sb.AppendLine("}");

            
            return sb.ToString();
        }

        /// <summary>
        /// Printers use this wrapper, which applies the mutual exclusion first and then refreshes
        /// the schedule visibility from the corrected values.
        /// </summary>
        private string GetDropDownOnChangeJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("function DropDownOnChange{0}(me,other) \n", this.ClientID);
            sb.AppendLine("{");
            sb.AppendFormat("   SetDropDownValue{0}(me,other); \n", this.ClientID);
            sb.AppendFormat("   EnableDisableSchedule{0}(); \n", this.ClientID);

            sb.AppendLine("}");
            return sb.ToString();
        }

        /// <summary>
        /// ToggleControls: checked shows the HP table and hides the main box, unchecked does the
        /// reverse; it depends on both boxes being rendered, which holds in config-set mode.
        /// </summary>
        private string GetToggleJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function ToggleControls(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var controlTables =new Array($get('" + diskoverwriteBox.ClientID + "'),");
            sb.AppendLine("                         $get('" + BoundBox_SDE_HP_IMMEDIATE_DISK.ClientID + "'));");
            sb.AppendLine("if (ctrl.checked == true) {");
            sb.AppendLine("    controlTables[0].style.display = 'none';");
            sb.AppendLine("    controlTables[1].style.display = 'inline';");
            sb.AppendLine("}");
            sb.AppendLine(" else {");
            sb.AppendLine("    controlTables[0].style.display = 'inline';");
            sb.AppendLine("    controlTables[1].style.display = 'none';");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
            
        }

        /// <summary>
        /// The server-side checks: in DeviceEdit, a per-session table marks printers whose password
        /// is not configured; then every enabled row must have a real selection or a non-empty
        /// codeword.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Both IDs come from the same property, so the lookup at 946 reads the entry that was
            // just toggled.
            int previousSessionPrinterId = this.PrinterID; 
            int currentPrinterId = this.PrinterID;

            if (ModeType == ModeType.DeviceEdit)
            {
               
                
                //FileSystemPassword Validation
                 if (!SmartConfigSet.SmartSecurity.DiskOverwrite.FileSystemPWIsConfigured)
                {

             
                    System.Collections.Hashtable rightpaneldirtyflag_CCccustomMessageField = new System.Collections.Hashtable();
                    try
                    {
                        // The session table is cloned, so it is replaced only by the assignment
                        // below and never changed in place.
                        if (System.Web.HttpContext.Current.Session["DiskOverwriteCtrl_CustomMessageText"] != null)
                        {
                            System.Collections.Hashtable tempHashtable = System.Web.HttpContext.Current.Session["DiskOverwriteCtrl_CustomMessageText"] as System.Collections.Hashtable;
                            if (tempHashtable != null)
                            {
                                rightpaneldirtyflag_CCccustomMessageField = (System.Collections.Hashtable)tempHashtable.Clone();
                            }
                        }

                        // The entry flips on each pass: if present it is removed, and if absent
                        // the table is reset to hold only this printer with the value 1.
                        if (rightpaneldirtyflag_CCccustomMessageField.ContainsKey(previousSessionPrinterId))
                        {
                            rightpaneldirtyflag_CCccustomMessageField.Remove(previousSessionPrinterId);
                        }
                        else
                        {
                            if (rightpaneldirtyflag_CCccustomMessageField.Count > 0)
                            {
                                rightpaneldirtyflag_CCccustomMessageField.Clear();
                            }
                            rightpaneldirtyflag_CCccustomMessageField.Add(previousSessionPrinterId, 1);
                        }
                        System.Web.HttpContext.Current.Session["DiskOverwriteCtrl_CustomMessageText"] = rightpaneldirtyflag_CCccustomMessageField;
                    }
                    catch (Exception)
                    {
                        if (rightpaneldirtyflag_CCccustomMessageField.Count > 0)
                        {
                            rightpaneldirtyflag_CCccustomMessageField.Clear();
                        };
                        System.Web.HttpContext.Current.Session["FileSystemPassword_CustomMessageText"] = rightpaneldirtyflag_CCccustomMessageField;
                    }


                }
                 if (!SmartConfigSet.SmartSecurity.DiskOverwrite.JobFileSystemPWIsConfigured)
                 {
                     System.Collections.Hashtable rightpaneldirtyflag_CCccustomMessageField = new System.Collections.Hashtable();
                     try
                     {
                         if (System.Web.HttpContext.Current.Session["FileSystemPassword_CustomMessageText"] != null)
                         {
                             System.Collections.Hashtable tempHashtable = System.Web.HttpContext.Current.Session["FileSystemPassword_CustomMessageText"] as System.Collections.Hashtable;
                             if (tempHashtable != null)
                             {
                                 rightpaneldirtyflag_CCccustomMessageField = (System.Collections.Hashtable)tempHashtable.Clone();
                             }
                         }

                         // The same toggle on the second key: with one printer, calls alternate
                         // between adding the entry with 1 and removing it.
                         if (rightpaneldirtyflag_CCccustomMessageField.ContainsKey(previousSessionPrinterId))
                         {
                             rightpaneldirtyflag_CCccustomMessageField.Remove(previousSessionPrinterId);
                         }
                         else
                         {
                             if (rightpaneldirtyflag_CCccustomMessageField.Count > 0)
                             {
                                 rightpaneldirtyflag_CCccustomMessageField.Clear();
                             }
                             rightpaneldirtyflag_CCccustomMessageField.Add(previousSessionPrinterId, 1);
                         }

                         // An error is raised only when this printer's entry is 1 and the codeword
                         // row is enabled; a missing entry converts to 0 and passes.
                         if (System.Convert.ToInt32(rightpaneldirtyflag_CCccustomMessageField[currentPrinterId]) == 1 && _TxtCurrentFSCodeword.IsEnabled)
                         {
                             args.IsValid = false;
                             _TxtCurrentFSCodeword._CustomValidator.Text = getString("SDE_PASSWORD_NOT_SET");
                             _TxtCurrentFSCodeword._CustomValidator.IsValid = false;
                             _TxtCurrentFSCodeword.ShowError = true;
                         }

                         System.Web.HttpContext.Current.Session["FileSystemPassword_CustomMessageText"] = rightpaneldirtyflag_CCccustomMessageField;

                     }
                     catch (Exception)
                     {
                         if (rightpaneldirtyflag_CCccustomMessageField.Count > 0)
                         {
                             rightpaneldirtyflag_CCccustomMessageField.Clear();
                         };
                         System.Web.HttpContext.Current.Session["FileSystemPassword_CustomMessageText"] = rightpaneldirtyflag_CCccustomMessageField;
                     }
                 }
            }
            if ( _DdImmediateDiskOverWrite.IsEnabled )
            {
          
                // The -1 sentinel exists only in config-set mode, so this check can fail only
                // there.
                _DdImmediateDiskOverWrite.ShowError = _DdImmediateDiskOverWrite.DdValue.SelectedValue == "-1";
                if (_DdImmediateDiskOverWrite.ShowError)
                {
                    _DdImmediateDiskOverWrite._CustomValidator.Text = getString("SDE_SELECT_MIN1_FILE");
                    _DdImmediateDiskOverWrite._CustomValidator.IsValid = false;
                }
            }
            
            if (_TxtCurrentFSCodeword.IsEnabled)
            {
                // An enabled codeword row must contain text; an empty string raises the required
                // message.
                _TxtCurrentFSCodeword.ShowError = _TxtCurrentFSCodeword.Value.Length == 0;
                if (_TxtCurrentFSCodeword.ShowError)
                {
                    _TxtCurrentFSCodeword._CustomValidator.Text = getString("SDE_REQUIRED");
                    _TxtCurrentFSCodeword._CustomValidator.IsValid = false;
                }


            }
            if (_JobOverwriteModes.IsEnabled)
            {
          
                _JobOverwriteModes.ShowError = _JobOverwriteModes.DdValue.SelectedValue == "-1";
                if (_JobOverwriteModes.ShowError)
                {
                    _JobOverwriteModes._CustomValidator.Text = getString("SDE_SELECT_MIN1_FILE");
                    _JobOverwriteModes._CustomValidator.IsValid = false;
                }
            }
           
           
        }
    }
}
