using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Binds the WSD print settings of the configuration set to the page. Each setting has an
    /// IsEnabled flag and a value, and both are copied in each direction.
    /// </summary>
    public class Devices_ConfigSets_Protocol_Print_WSDCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxWSD;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table WSDTable;
        protected ConfigSetItemCtrl _DdWSDEnabled;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected ConfigSetItemCtrl _DdDiscoEnabled;
        protected ConfigSetItemCtrl _TxtDiscoPort;
        protected ConfigSetItemCtrl _DdDiscoMulticast;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected ConfigSetItemCtrl _DdPrintEnabled;
        protected ConfigSetItemCtrl _TxtPrintPort;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected ConfigSetItemCtrl _TxtTransferPort;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected ConfigSetItemCtrl _TxtScanPort;
        #region Overrides Region
        /// <summary>
        /// Loads the stored WSD settings into the controls. Port numbers are shown as text, so
        /// GetValues must be able to parse them back as integers.
        /// </summary>
        public override void SetValues()
        {
            this._DdWSDEnabled.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.WSDEnabled;
            this._DdWSDEnabled.BoolValue = this.SmartConfigSet.SmartProtocol.Print.WSD.WSDValue;
            this._DdDiscoEnabled.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoEnabled;
            this._DdDiscoEnabled.BoolValue = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoValue;
            this._TxtDiscoPort.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoPortEnabled;
            this._TxtDiscoPort.Value = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoPortValue.ToString();
            this._DdDiscoMulticast.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoMulticastEnabled;
            this._DdDiscoMulticast.BoolValue = this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoMulticastValue;
            this._DdPrintEnabled.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.PrintEnabled;
            this._DdPrintEnabled.BoolValue = this.SmartConfigSet.SmartProtocol.Print.WSD.PrintValue;
            this._TxtPrintPort.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.PrintPortEnabled;
            this._TxtPrintPort.Value = this.SmartConfigSet.SmartProtocol.Print.WSD.PrintPortValue.ToString();
            this._TxtTransferPort.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.TransferPortEnabled;
            this._TxtTransferPort.Value = this.SmartConfigSet.SmartProtocol.Print.WSD.TransferPortValue.ToString();
            this._TxtScanPort.IsEnabled = this.SmartConfigSet.SmartProtocol.Print.WSD.ScanPortEnabled;
            this._TxtScanPort.Value = this.SmartConfigSet.SmartProtocol.Print.WSD.ScanPortValue.ToString();

            // Add to summary data collection
            this.AddToSummaryCollection(this._DdWSDEnabled);
            this.AddToSummaryCollection(this._DdDiscoEnabled);
            this.AddToSummaryCollection(this._TxtDiscoPort);
            this.AddToSummaryCollection(this._DdDiscoMulticast);
            this.AddToSummaryCollection(this._DdPrintEnabled);
            this.AddToSummaryCollection(this._TxtPrintPort);
            this.AddToSummaryCollection(this._TxtTransferPort);
            this.AddToSummaryCollection(this._TxtScanPort);

            // The base call comes last, so it sees the controls already filled and registered.
            base.SetValues();
        }

        /// <summary>
        /// Writes the edited controls back into the configuration set. This runs in the reverse
        /// order of SetValues: the summary entries are updated first, then the model.
        /// </summary>
        public override void GetValues()
        {
            // Get to summary data collection
            this.AddToSummaryCollection(this._DdWSDEnabled, false);
            this.AddToSummaryCollection(this._DdDiscoEnabled, false);
            this.AddToSummaryCollection(this._TxtDiscoPort, false);
            this.AddToSummaryCollection(this._DdDiscoMulticast, false);
            this.AddToSummaryCollection(this._DdPrintEnabled, false);
            this.AddToSummaryCollection(this._TxtPrintPort, false);
            this.AddToSummaryCollection(this._TxtTransferPort, false);
            this.AddToSummaryCollection(this._TxtScanPort, false);

            // Save new values.
            this.SmartConfigSet.SmartProtocol.Print.WSD.WSDEnabled = this._DdWSDEnabled.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.WSDValue = this._DdWSDEnabled.BoolValue;
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoEnabled = this._DdDiscoEnabled.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoValue = this._DdDiscoEnabled.BoolValue;
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoPortEnabled = this._TxtDiscoPort.IsEnabled;
            // Empty or non-numeric port text keeps the stored port value, so the settings after this
            // line are still written. The same applies to each port below.
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoPortValue = ParsePort(this._TxtDiscoPort.Value, this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoPortValue);
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoMulticastEnabled = this._DdDiscoMulticast.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.DiscoMulticastValue = this._DdDiscoMulticast.BoolValue;
            this.SmartConfigSet.SmartProtocol.Print.WSD.PrintEnabled = this._DdPrintEnabled.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.PrintValue = this._DdPrintEnabled.BoolValue;
            this.SmartConfigSet.SmartProtocol.Print.WSD.PrintPortEnabled = this._TxtPrintPort.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.PrintPortValue = ParsePort(this._TxtPrintPort.Value, this.SmartConfigSet.SmartProtocol.Print.WSD.PrintPortValue);
            this.SmartConfigSet.SmartProtocol.Print.WSD.TransferPortEnabled = this._TxtTransferPort.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.TransferPortValue = ParsePort(this._TxtTransferPort.Value, this.SmartConfigSet.SmartProtocol.Print.WSD.TransferPortValue);
            this.SmartConfigSet.SmartProtocol.Print.WSD.ScanPortEnabled = this._TxtScanPort.IsEnabled;
            this.SmartConfigSet.SmartProtocol.Print.WSD.ScanPortValue = ParsePort(this._TxtScanPort.Value, this.SmartConfigSet.SmartProtocol.Print.WSD.ScanPortValue);
            
            // The base call runs after every WSD property has been written.
            base.GetValues();
        }

        private static int ParsePort(string text, int current)
        {
            int value;
            return int.TryParse(text, out value) ? value : current;
        }
        #endregion
    }
}
