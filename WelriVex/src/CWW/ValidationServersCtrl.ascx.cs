using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Code-behind for validation servers. It holds a count dropdown (0 to 6) and six file share
    /// panels. Only the first "count" panels are displayed, both on render and when the selection
    /// changes in the browser.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFile_ValidationServersCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxValidationServers;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table ValidationServersTable;
        protected Controls.ConfigSetItemCtrl _DdNumberOfServers;
        protected Panel _Server1Panel;
        protected BoundBox _Server1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer1;
        protected Panel _Server2Panel;
        protected BoundBox _Server2;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer2;
        protected Panel _Server3Panel;
        protected BoundBox _Server3;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer3;
        protected Panel _Server4Panel;
        protected BoundBox _Server4;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer4;
        protected Panel _Server5Panel;
        protected BoundBox _Server5;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body6;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer5;
        protected Panel _Server6Panel;
        protected BoundBox _Server6;
        protected BoundBox_Head BoundBox_Head7;
        protected BoundBox_Body BoundBox_Body7;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _ValidationServer6;

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // number of servers
            _DdNumberOfServers.AddItem(new ListItem("SDE_NONE", "0"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_1", "1"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_2", "2"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_3", "3"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_4", "4"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_51", "5"), true);
            _DdNumberOfServers.AddItem(new ListItem("SDE_6", "6"), true);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);

            // The show and hide logic and the onchange hook are emitted only when IsPrinter is
            // false.
            if (!IsPrinter)
            {
                // add an onchange event to the ddlb to change the display of number of servers
                _DdNumberOfServers.AddControlAttrib("Onchange", "SetDisplay" + ClientID + "();return false;");
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);

                // All panels are hidden first. A later Attributes.Add on the same "Style" key
                // replaces the value, so the checks below re-show a prefix. For example, a count
                // of 3 makes panels 1 to 3 inline and leaves 4 to 6 hidden.
                _Server1Panel.Attributes.Add("Style", "display:none;");
                _Server2Panel.Attributes.Add("Style", "display:none;");
                _Server3Panel.Attributes.Add("Style", "display:none;");
                _Server4Panel.Attributes.Add("Style", "display:none;");
                _Server5Panel.Attributes.Add("Style", "display:none;");
                _Server6Panel.Attributes.Add("Style", "display:none;");

                // The server-side display uses the dropdown's value, while the client script uses
                // its selected position. These agree only while the item order matches the OnInit
                // order.
                int index = int.Parse(_DdNumberOfServers.Value);
                
                if (index >= 1)
                    _Server1Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 2)
                    _Server2Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 3)
                    _Server3Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 4)
                    _Server4Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 5)
                    _Server5Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 6)
                    _Server6Panel.Attributes.Add("Style", "display:inline;");
            }
        }

        /// <summary>
        /// populate the UI items from the data object
        /// </summary>
        public override void SetValues()
        {
            // The count is stored as an int and shown through its string. It must be 0 to 6 to
            // match an item.
            _DdNumberOfServers.Value = SmartConfigSet.SmartScanService.ScanToFile.ValidationServerCnt.ToString();
            AddToSummaryCollection(_DdNumberOfServers, true);
            base.SetValues();
        }

        /// <summary>
        /// populate the ConfigSet Data Object from the UI
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdNumberOfServers, false);
            // All six servers are read whatever the count, so hidden panels still post back and
            // keep their data.
            _ValidationServer1.GetValues();
            _ValidationServer2.GetValues();
            _ValidationServer3.GetValues();
            _ValidationServer4.GetValues();
            _ValidationServer5.GetValues();
            _ValidationServer6.GetValues();
            // The count is written after the server controls have been read.
            SmartConfigSet.SmartScanService.ScanToFile.ValidationServerCnt = int.Parse(_DdNumberOfServers.Value);
            base.GetValues();
        }

        /// <summary>
        /// the apply method has been executed and we can now check our data object for errors
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.ScanToFile.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// Builds the client-side SetDisplay function. It uses $get from ASP.NET AJAX, so the
        /// Microsoft AJAX script library must be on the page. The panel array order must match
        /// server numbers 1 to 6. The loop hides every panel, then shows panel i+1 when the
        /// selected index is at least i+1. For example, index 2 shows servers 1 and 2.
        /// </summary>
        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine("var serverCtrls =new Array($get('" + _Server1Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Server2Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Server3Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Server4Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Server5Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Server6Panel.ClientID + "'));");
            sb.AppendLine("var ctrl = $get('" + _DdNumberOfServers.ControlID + "');");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("for (var i=0; i<serverCtrls.length; i++) ");
            sb.AppendLine("{");
            sb.AppendLine("    serverCtrls[i].style.display = 'none';");
            sb.AppendLine("    if(index >= i+1)");
            sb.AppendLine("        serverCtrls[i].style.display = 'inline';");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
    }
}
