using System;
using System.Web.UI.WebControls;
using System.Text;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edits the QR code generation settings of a configuration set: whether codes are generated,
    /// and the output file type, file name identifier and folder.
    /// </summary>
    public class Devices_ConfigSets_Other_QRCodes_QRCodesControlMain : CWWConfigSetBaseCtrl
    {
        protected BoundBox _QRCodesActions;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table1;
        protected RadioButtonList _RDOQRCodesActions;
        protected Panel _GeneratePanel;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _OutputFileType;
        protected ConfigSetItemCtrl _OutputFileNameIdentifier;
        protected ConfigSetItemCtrl _OutputPath;
        protected TestConnectionCtrl _TestOutputPath;

        public QRGeneration QRGen
        {
            get { return SmartConfigSet.SmartOther.QRGeneration; }
            set { SmartConfigSet.SmartOther.QRGeneration = value; }
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _OutputFileType.AddItem(new ListItem("SDE_PNG", ((int)FileType.PNG).ToString()), true);
            _OutputFileType.AddItem(new ListItem("SDE_JPG", ((int)FileType.JPG).ToString()), true);
            _OutputFileType.AddItem(new ListItem("SDE_GIF", ((int)FileType.GIF).ToString()), true);

            _OutputFileNameIdentifier.AddItem(new ListItem("SDE_IP_ADDRESS", ((int)FileIdentifier.IP_ADDRESS).ToString()), true);
            _OutputFileNameIdentifier.AddItem(new ListItem("SDE_MAC_ADDRESS", ((int)FileIdentifier.MAC_ADDRESS).ToString()), true);
            _OutputFileNameIdentifier.AddItem(new ListItem("SDE_SERIAL_NUMBER", ((int)FileIdentifier.SERIAL_NUMBER).ToString()), true);

            _OutputFileType.CheckEnabledControl.Visible = false;
            _OutputFileNameIdentifier.CheckEnabledControl.Visible = false;
            _OutputPath.CheckEnabledControl.Visible = false;
            _OutputPath.TextBoxWidth = 300;
            // The radio items are only added when the action box is shown; OnPreRender translates
            // them under the same condition.
            if (_QRCodesActions.Visible)
            {
                _RDOQRCodesActions.Items.Add(new ListItem("SDE_NO_ACTION", ((int)QRGenAction.NO_ACTION).ToString()));
                _RDOQRCodesActions.Items.Add(new ListItem("SDE_GENERATE_QR_CODES", ((int)QRGenAction.QR_CODE).ToString()));
            }
            
        }
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            foreach (System.Web.UI.WebControls.ListItem item in _RDOQRCodesActions.Items)
            {
                // Each option calls the page script with its own value, so the generate panel is
                // shown or hidden in the browser without a postback.
                item.Attributes.Add("OnClick", "SetDisplay" + ClientID + @"('" + item.Value + @"');");
            }

            // The script key includes ClientID so that several copies of this control on one page
            // each register their own SetDisplay function.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);
        }
        protected override void OnPreRender(EventArgs e)
        {
            // Both the server and path IDs point at the output path box, so the connection test
            // checks the typed folder as a file system path.
            _TestOutputPath.ServerCtrlID = _OutputPath.ControlID;
            _TestOutputPath.SystemPathCtrlID = _OutputPath.ControlID;
            _TestOutputPath.Type = (int)SmartFolderType.SFOLDER_FILESYSTEM;
            
            // The test control's IDs are set before the base pre-render so that they are in place
            // when rendering starts.
            base.OnPreRender(e);
            if (_QRCodesActions.Visible)
            {
                SetStringTranslation(_RDOQRCodesActions.Items);
            }
        }
        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<script type=""text/javascript"" language=""javascript"">");

            //function name
            sb.AppendLine(@"function SetDisplay" + ClientID + "(value)");
            sb.AppendLine(@"{");
            // Only the QR_CODE value shows the panel; any other value hides it.
            sb.AppendFormat(@" if(value == {0})", ((int)QRGenAction.QR_CODE).ToString());
            sb.AppendLine(@" {");
            sb.AppendLine(@"     $get('" + _GeneratePanel.ClientID + @"').style.display = 'inline';");
            sb.AppendLine(@" }");
            sb.AppendLine(@" else");
            sb.AppendLine(@" {");
            sb.AppendLine(@"     $get('" + _GeneratePanel.ClientID + @"').style.display = 'none';");
            sb.AppendLine(@" }");
            sb.AppendLine(@"}");
            sb.AppendLine(@"</script>");

            return sb.ToString();
        }
        public override void SetValues()
        {
            // A new QR setting always starts as NO_ACTION, whatever its stored action holds.
            if (SmartConfigSet.SmartOther.QRGeneration.IsNew)
                _RDOQRCodesActions.SelectedValue = ((int)QRGenAction.NO_ACTION).ToString();
            else
                _RDOQRCodesActions.SelectedValue = SmartConfigSet.SmartOther.QRGeneration.QRGenAction.ToString();
            if (_RDOQRCodesActions.SelectedValue == ((int)QRGenAction.NO_ACTION).ToString())
            {
                // The panel is hidden on the server so that it matches the client script on the
                // first render.
                _GeneratePanel.Attributes.Add("Style", "display:none");
            }
            else
            {
                // Output fields are only filled when generation is selected; with NO_ACTION they
                // keep their defaults.
                _OutputFileNameIdentifier.Value = SmartConfigSet.SmartOther.QRGeneration.OutputFileIdentifier.ToString();
                _OutputFileType.Value = SmartConfigSet.SmartOther.QRGeneration.OutputFileType.ToString();
                _OutputPath.Value = SmartConfigSet.SmartOther.QRGeneration.OutputFilePath;
            }
            
            // The summary collection is fed in both directions, true on SetValues and false on
            // GetValues.
            AddToSummaryCollection(_OutputFileNameIdentifier, true);
            AddToSummaryCollection(_OutputFileType, true);
            AddToSummaryCollection(_OutputPath, true);
            base.SetValues();
        }
        public override void GetValues()
        {
            AddToSummaryCollection(_OutputFileNameIdentifier, false);
            AddToSummaryCollection(_OutputFileType, false);
            AddToSummaryCollection(_OutputPath, false);
            // An empty selection becomes null, which Convert.ToInt32 turns into 0 rather than
            // throwing.
            SmartConfigSet.SmartOther.QRGeneration.QRGenAction = Convert.ToInt32(_RDOQRCodesActions.SelectedValue == "" ? null : _RDOQRCodesActions.SelectedValue);
            SmartConfigSet.SmartOther.QRGeneration.OutputFileIdentifier = Convert.ToInt32(_OutputFileNameIdentifier.Value);
            SmartConfigSet.SmartOther.QRGeneration.OutputFileType = Convert.ToInt32(_OutputFileType.Value);
            SmartConfigSet.SmartOther.QRGeneration.OutputFilePath = _OutputPath.Value;
            base.GetValues();
        }
    }
}
