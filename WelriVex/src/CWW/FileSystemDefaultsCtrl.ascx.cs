using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Panel for external file system access per protocol, plus the secure file erase mode, stored
    /// in the HPDefaults part of the config set.
    /// </summary>
    public class Devices_ConfigSets_Other_HPDefaults_FileSystemDefaultsCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxFileSystemDefaults;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tableFileSystemDefaults;
        protected ConfigSetItemCtrl _DdFileSystemExternalAccess;
        protected System.Web.UI.WebControls.Table tableFileSystemExternalAccess;
        protected ConfigSetItemCtrl _DdFileSystemExternalAccessPJL;
        protected ConfigSetItemCtrl _DdFileSystemExternalAccessNFS;
        protected ConfigSetItemCtrl _DdFileSystemExternalAccessPML;
        protected ConfigSetItemCtrl _DdFileSystemExternalAccessPostScript;
        protected ConfigSetItemCtrl _DdSecureFileEraseMode;
        protected BoundBox_Foot BoundBox_Foot1;

        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Each erase mode item carries the enum value as a string, which GetValues parses back
            // to an int.
            _DdSecureFileEraseMode.AddItem(new ListItem("SDE_NONSECURE_FAST_ERASE", ((int)SDE_SecureFileErase_Vals.SDE_SECURE_FILE_ERASE_MODE_NONSECURE_FAST_ERASE).ToString()), true);
            _DdSecureFileEraseMode.AddItem(new ListItem("SDE_SECURE_FAST_ERASE", ((int)SDE_SecureFileErase_Vals.SDE_SECURE_FILE_ERASE_MODE_SECURE_FAST_ERASE).ToString()), true);
            _DdSecureFileEraseMode.AddItem(new ListItem("SDE_SECURE_SANITIZING_ERASE", ((int)SDE_SecureFileErase_Vals.SDE_SECURE_FILE_ERASE_MODE_SECURE_SANITIZING_ERASE).ToString()), true);

            // The four protocol rows sit inside tableFileSystemExternalAccess under the parent
            // checkbox, stacked vertically, indented by four, and with their own checkboxes
            // hidden.
            _DdFileSystemExternalAccess.ControlLayout = Layout.Vertical;
            _DdFileSystemExternalAccess.AddCtrlToCustomControl(tableFileSystemExternalAccess);
            _DdFileSystemExternalAccess.ChkEnabledClientScript = GetCheckEnabledScript();
            _DdFileSystemExternalAccessPJL.HideCheckBox = true;
            _DdFileSystemExternalAccessPJL.Indent = true;
            _DdFileSystemExternalAccessPJL.IndentCount = 4;
            _DdFileSystemExternalAccessNFS.HideCheckBox = true;
            _DdFileSystemExternalAccessNFS.Indent = true;
            _DdFileSystemExternalAccessNFS.IndentCount = 4;
            _DdFileSystemExternalAccessPML.HideCheckBox = true;
            _DdFileSystemExternalAccessPML.Indent = true;
            _DdFileSystemExternalAccessPML.IndentCount = 4;
            _DdFileSystemExternalAccessPostScript.HideCheckBox = true;
            _DdFileSystemExternalAccessPostScript.Indent = true;
            _DdFileSystemExternalAccessPostScript.IndentCount = 4;
        }

        public override void SetValues()
        {
            _DdFileSystemExternalAccess.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessEnabled;
            _DdFileSystemExternalAccess.BoolValue = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessValue;

            // A protocol row loads as enabled only if the parent and its own flag are both set.
            // Its value loads regardless, so it comes back when the parent is checked again.
            _DdFileSystemExternalAccessPJL.IsEnabled = _DdFileSystemExternalAccess.IsEnabled && SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPJLEnabled;
            _DdFileSystemExternalAccessPJL.BoolValue = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPJLValue;

            _DdFileSystemExternalAccessNFS.IsEnabled = _DdFileSystemExternalAccess.IsEnabled && SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessNFSEnabled;
            _DdFileSystemExternalAccessNFS.BoolValue = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessNFSValue;

            _DdFileSystemExternalAccessPML.IsEnabled = _DdFileSystemExternalAccess.IsEnabled && SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPMLEnabled;
            _DdFileSystemExternalAccessPML.BoolValue = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPMLValue;

            _DdFileSystemExternalAccessPostScript.IsEnabled = _DdFileSystemExternalAccess.IsEnabled && SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPostScriptEnabled;
            _DdFileSystemExternalAccessPostScript.BoolValue = SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPostScriptValue;

            _DdSecureFileEraseMode.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.SecureFileEraseModeEnabled;
            _DdSecureFileEraseMode.Value = SmartConfigSet.SmartOther.HPDefaults.SecureFileEraseModeValue.ToString(); 

            // The parent row gets a blank value text, and each protocol names it as its parent so
            // the summary can nest them.
            AddToSummaryCollection(_DdFileSystemExternalAccess, true, " ");
            AddToSummaryCollection(_DdFileSystemExternalAccessPJL, true,"", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessNFS, true, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessPML, true, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessPostScript, true, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdSecureFileEraseMode, true);

            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessPJL, false, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessNFS, false, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessPML, false, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdFileSystemExternalAccessPostScript, false, "", _DdFileSystemExternalAccess);
            AddToSummaryCollection(_DdSecureFileEraseMode);

            // Each enabled flag and value is copied as it is, so children keep their own state
            // whatever the parent is.
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessEnabled = _DdFileSystemExternalAccess.IsEnabled;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessValue = _DdFileSystemExternalAccess.BoolValue;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPJLEnabled = _DdFileSystemExternalAccessPJL.IsEnabled;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPJLValue = _DdFileSystemExternalAccessPJL.BoolValue;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessNFSEnabled = _DdFileSystemExternalAccessNFS.IsEnabled;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessNFSValue = _DdFileSystemExternalAccessNFS.BoolValue;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPMLEnabled = _DdFileSystemExternalAccessPML.IsEnabled;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPMLValue = _DdFileSystemExternalAccessPML.BoolValue;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPostScriptEnabled = _DdFileSystemExternalAccessPostScript.IsEnabled;
            SmartConfigSet.SmartOther.HPDefaults.FileSystemExternalAccessPostScriptValue = _DdFileSystemExternalAccessPostScript.BoolValue;
            SmartConfigSet.SmartOther.HPDefaults.SecureFileEraseModeEnabled = _DdSecureFileEraseMode.IsEnabled;
            // Parsed even when the mode is disabled, so this relies on the list always holding a
            // selected numeric value.
            SmartConfigSet.SmartOther.HPDefaults.SecureFileEraseModeValue = int.Parse(_DdSecureFileEraseMode.Value); 

            base.GetValues();
        }

        /// <summary>
        /// Same per-child block as the error handling panel, but it also sets each child's hidden
        /// checkbox to match the parent, so the child's enabled state follows the parent on post.
        /// </summary>
        private string GetCheckEnabledScript()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("if(edCtrl != null)");
            sb.AppendLine("{");
            sb.AppendLine("    edCtrl.disabled = !this.checked;");
            sb.AppendLine("    if(edCtrl.getAttribute('HideCheckBox') == 'true')");
            sb.AppendLine("    {");
            sb.AppendLine("        document.getElementById(edCtrl.getAttribute('ControlID')).disabled = !this.checked;");
            sb.AppendLine("        document.getElementById(edCtrl.getAttribute('CheckBoxID')).checked = this.checked;");
            sb.AppendLine("        Label.Set(edCtrl.getAttribute('LabelID'), 'enable'); ");
            sb.AppendLine("    }");
            sb.AppendLine("}");

            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();

            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdFileSystemExternalAccessPJL.ClientID + "');");
            sb2.AppendLine(sb.ToString());
            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdFileSystemExternalAccessNFS.ClientID + "');");
            sb2.AppendLine(sb.ToString());
            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdFileSystemExternalAccessPML.ClientID + "');");
            sb2.AppendLine(sb.ToString());
            sb2.AppendLine("var edCtrl = document.getElementById('" + _DdFileSystemExternalAccessPostScript.ClientID + "');");
            sb2.AppendLine(sb.ToString());

            return sb2.ToString();
        }

        /// <summary>
        /// Only in DeviceEdit mode, and only when at least one protocol or the erase mode is
        /// enabled, the two rows get a [1] footnote and a footer link to the admin access tab.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (this.ModeType == ModeType.DeviceEdit)
            {
                if (!(_DdFileSystemExternalAccessPJL.IsEnabled ||
                    _DdFileSystemExternalAccessNFS.IsEnabled ||
                    _DdFileSystemExternalAccessPML.IsEnabled ||
                    _DdFileSystemExternalAccessPostScript.IsEnabled ||
                    _DdSecureFileEraseMode.IsEnabled))
                {
                    return;
                }

                // Markers are added at PreRender so they reflect the enabled states that SetValues
                // or GetValues produced.
                _DdFileSystemExternalAccess.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel("<sup>[1]</sup>"));
                _DdSecureFileEraseMode.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel("<sup>[1]</sup>"));

                StyledHyperLink href = new StyledHyperLink("[1] " + getString("SDE_CHANGES_FILE_SYSTEM"), "AdminAccessTabNav")
                {
                    Action = ButtonAction.CONTROL
                };

                // The lookup depends on this control sitting exactly four parents below the
                // container that holds AdminAccessTabNav. If it is not found, no link is added and
                // the footnote markers stay without their text.
                Control nav = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                if (nav != null)
                {
                    // The tab can be a top-level tab or a subtab; the click script is taken from
                    // whichever type it turns out to be.
                    if (nav is TabNav_Tab) href.JavaScript = ((TabNav_Tab)nav).JavaScript_doClick();
                    if (nav is TabNav_SubTab) href.JavaScript = ((TabNav_SubTab)nav).JavaScript_doClick();
                    BoundBox_Foot1.Controls.Add(href);
                }
            }
        }

        /// <summary>
        /// Loads the apply result into the controls before the base class decides whether errors
        /// occurred.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
