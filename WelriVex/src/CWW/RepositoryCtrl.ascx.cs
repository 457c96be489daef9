using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Controls;

using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.Logging;

namespace Obrefen.CWW
{
    /// <summary>
    /// Scan-to-file repository section. It has a count selector plus a default file share and up to
    /// four additional shares.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanToFile_RepositoryCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxRepos;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table RepositoriesTable;
        protected ConfigSetItemCtrl _DdNumberOfRepos;
        protected Panel _DefaultPanel;
        protected BoundBox _DefaultRepo;
        protected BoundBox_Head BoundBox_Head2;
        protected System.Web.UI.WebControls.Label _DefTestConnCtrl;
        protected BoundBox_Body BoundBox_Body2;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareDefaultRepo;
        protected Panel _Repo1Panel;
        protected BoundBox _Repo1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareRepo1;
        protected Panel _Repo2Panel;
        protected BoundBox _Repo2;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareRepo2;
        protected Panel _Repo3Panel;
        protected BoundBox _Repo3;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareRepo3;
        protected Panel _Repo4Panel;
        protected BoundBox _Repo4;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected Devices_ConfigSets_ScanService_FileShareCtrl _FileShareRepo4;

        #region Protected Methods
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Value 0 means only the default repository; values 1..4 add that many extra
            // repositories.
            _DdNumberOfRepos.AddItem(new ListItem("SDE_DEFAULT_ONLY", "0"), true);

            for (int i = 1; i <= 4; i++)
            {
                _DdNumberOfRepos.AddItem(new ListItem(string.Format(getStringUncoded("SDE_DEFAULT_FMTSTR_ADDITIONAL"), i.ToString()), i.ToString()), false);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The translation method does not allow me to change the same radio button's text more than once
            // As such, I'm manually setting the text for the radio buttons based on how many there are.
            for (int i = 1; i <= 4; i++)
            {
                // Indexes 1..4 rely on the "default only" item sitting at index 0, as added first
                // in OnInit.
                _DdNumberOfRepos.DdValue.Items[i].Text = string.Format(getStringUncoded("SDE_DEFAULT_FMTSTR_ADDITIONAL"), i.ToString());
            }

            // Hide or Show the appropriate Repositories based on the ones that were selected
            if (!IsPrinter)
            {
                // The count list calls the client script on change instead of posting back.
                _DdNumberOfRepos.AddControlAttrib("Onchange", "SetDisplay" + this.ClientID + "(this);return false;");

                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);

                // Hide the repositories by default, as the call to SetDisaplyScript, when ASP.NET loads has height errors as the scripts association is only after initialization
                _Repo1Panel.Attributes.Add("Style", "display:none;");
                _Repo2Panel.Attributes.Add("Style", "display:none;");
                _Repo3Panel.Attributes.Add("Style", "display:none;");
                _Repo4Panel.Attributes.Add("Style", "display:none;");

                // int.Parse throws if the value is not numeric. The list values are always
                // "0".."4".
                int index = int.Parse(_DdNumberOfRepos.Value);

                // The count is cumulative: for 2, Repo1 and Repo2 are shown and Repo3 and Repo4
                // stay hidden.
                if (index >= 1)
                    _Repo1Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 2)
                    _Repo2Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 3)
                    _Repo3Panel.Attributes.Add("Style", "display:inline;");

                if (index >= 4)
                    _Repo4Panel.Attributes.Add("Style", "display:inline;");
            }
        }

        public override void SetValues()
        {
            // RepoCnt must be 0..4 to match an item in the count list.
            _DdNumberOfRepos.Value = ((ScanToFileBase)SmartConfigSet.SmartScanService.ScanToFile).RepoCnt.ToString();

            AddToSummaryCollection(_DdNumberOfRepos, true, "", null, "", false);

            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdNumberOfRepos, false, "", null, "", false);

            // All five file shares are read whatever the selected count.
            _FileShareDefaultRepo.GetValues();
            _FileShareRepo1.GetValues();
            _FileShareRepo2.GetValues();
            _FileShareRepo3.GetValues();
            _FileShareRepo4.GetValues();

            ((ScanToFileBase)SmartConfigSet.SmartScanService.ScanToFile).RepoCnt = int.Parse(_DdNumberOfRepos.Value);

            base.GetValues();
        }
        #endregion

        #region Public Methods
        public override bool HasErrors()
        {
            HasError = _FileShareDefaultRepo.HasErrors();
            HasError = _FileShareRepo1.HasErrors();
            HasError = _FileShareRepo2.HasErrors();
            HasError = _FileShareRepo3.HasErrors();
            HasError = _FileShareRepo4.HasErrors();

            return base.HasErrors();
        }
        #endregion

        #region Private Methods
        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + this.ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var selValue = ctrl.options[index].value;");
            sb.AppendLine("var intValue = parseInt(selValue);");
            // Client-side mirror of the server logic: panel i+1 is shown when the selected count
            // is at least i+1.
            sb.AppendLine("var repoCtrls =new Array($get('" + _Repo1Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Repo2Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Repo3Panel.ClientID + "'),");
            sb.AppendLine("                $get('" + _Repo4Panel.ClientID + "'));");
            sb.AppendLine("for (var i=0; i<repoCtrls.length; i++) ");
            sb.AppendLine("{");
            sb.AppendLine("    repoCtrls[i].style.display = 'none';");
            sb.AppendLine("    if(intValue >= i+1)");
            sb.AppendLine("        repoCtrls[i].style.display = 'inline';");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }
        #endregion
    }
}
