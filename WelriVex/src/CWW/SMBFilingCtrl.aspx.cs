using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Panel for how workflow scanning, scan-to-home and server fax jobs are filed over Windows
    /// file sharing with Kerberos.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_SMBFilingCtrl : CWWConfigSetBaseCtrl
    {

        public BoundBox boxSMBFiling;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;

        protected System.Web.UI.WebControls.Table SMBFilingTable;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table SMBFilingTable2;
        protected Controls.ConfigSetItemCtrl _DdWorkflowScanning;
        protected Controls.ConfigSetItemCtrl _DdScanToHome;
        protected Controls.ConfigSetItemCtrl _DdServerFax;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // All three dropdowns share the same codes: 1 always file, 2 prefer filing, 3 do not
            // file. Keep the lists identical so any stored code read in SetValues matches an item
            // in each one.
            this._DdWorkflowScanning.AddItem(new ListItem("SDE_ALWAYS_FILE_KERBEROS", 1.ToString()), true);
            this._DdWorkflowScanning.AddItem(new ListItem("SDE_PREFER_FILING_KERBEROS", 2.ToString()), true);
            this._DdWorkflowScanning.AddItem(new ListItem("SDE_DO_NOT_FILE", 3.ToString()), true);

            this._DdScanToHome.AddItem(new ListItem("SDE_ALWAYS_FILE_KERBEROS", 1.ToString()), true);
            this._DdScanToHome.AddItem(new ListItem("SDE_PREFER_FILING_KERBEROS", 2.ToString()), true);
            this._DdScanToHome.AddItem(new ListItem("SDE_DO_NOT_FILE", 3.ToString()), true);

            this._DdServerFax.AddItem(new ListItem("SDE_ALWAYS_FILE_KERBEROS", 1.ToString()), true);
            this._DdServerFax.AddItem(new ListItem("SDE_PREFER_FILING_KERBEROS", 2.ToString()), true);
            this._DdServerFax.AddItem(new ListItem("SDE_DO_NOT_FILE", 3.ToString()), true);
        }

        protected override void OnPreRender(EventArgs e)
        {

            base.OnPreRender(e);

        }

        /// <summary>
        /// Stored integer codes are converted to strings to select the item with the same value. A
        /// code outside 1–3 has no matching item in these lists.
        /// </summary>
        public override void SetValues()
        {
            this._DdWorkflowScanning.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).WorkflowScanningEnabled;
            this._DdWorkflowScanning.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).WorkflowScanningValue.ToString();

            this._DdScanToHome.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ScanToHomeEnabled;
            this._DdScanToHome.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ScanToHomeValue.ToString();

            this._DdServerFax.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ServerFaxEnabled;
            this._DdServerFax.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ServerFaxValue.ToString();

            AddToSummaryCollection(this._DdWorkflowScanning, true);
            AddToSummaryCollection(this._DdScanToHome, true);
            AddToSummaryCollection(this._DdServerFax, true);

            base.SetValues();
        }

        /// <summary>
        /// Summary entries are recorded before the model is overwritten, as in the sibling panels.
        /// Each selected value is parsed with int.Parse, which throws on empty or non-numeric text.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(this._DdWorkflowScanning);
            AddToSummaryCollection(this._DdScanToHome);
            AddToSummaryCollection(this._DdServerFax);

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).WorkflowScanningEnabled = this._DdWorkflowScanning.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).WorkflowScanningValue = int.Parse(this._DdWorkflowScanning.Value);

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ScanToHomeEnabled = this._DdScanToHome.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ScanToHomeValue = int.Parse(this._DdScanToHome.Value);

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ServerFaxEnabled = this._DdServerFax.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).ServerFaxValue = int.Parse(this._DdServerFax.Value);

            base.GetValues();
        }

        /// <summary>
        /// The apply result for the other-network settings must be loaded before the base error
        /// check runs.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(this.SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);

            return base.HasErrors();
        }

    }
}
