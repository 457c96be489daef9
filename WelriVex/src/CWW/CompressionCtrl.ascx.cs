using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_CompressionCtrl : CWWConfigSetBaseCtrl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            // Base initialisation runs first so the item controls exist before their options are
            // added.
            base.OnInit(e);

            // Item values are the integer form of the encoding enums, so GetValues can parse them
            // straight back with int.Parse.
            _DdlArithamatic.AddItem(new ListItem("SDE_NO", ((int)ArithmeticEncoding.NotSelected).ToString()), true);
            _DdlArithamatic.AddItem(new ListItem("SDE_YES", ((int)ArithmeticEncoding.Selected).ToString()), true);


            _DdlHuffman.AddItem(new ListItem("SDE_NO", ((int)HuffmanEncoding.NotSelected).ToString()), true);
            _DdlHuffman.AddItem(new ListItem("SDE_YES", ((int) HuffmanEncoding.Selected).ToString()), true);

        }

        public override void SetValues()
        {
            //--- External Server Compression Arithmatic ---//
            _DdlArithamatic.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionArithmeticEncodingEnabled;
            // The selected value is the enum number as a string, so it must match one of the item
            // values added in OnInit.
            _DdlArithamatic.Value = Convert.ToString(((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionArithmeticEncodingValue);

            //--- External Server Compression Huffman ---//
            _DdlHuffman.IsEnabled = ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionHuffmanEncodingEnabled;
            _DdlHuffman.Value = Convert.ToString(((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionHuffmanEncodingValue);

            AddToSummaryCollection(_DdlArithamatic, true);
            AddToSummaryCollection(_DdlHuffman, true);
        }

        public override void GetValues()
        {
            // Summary entries are recorded before the model is overwritten, with false marking the
            // read-back side of the pair added in SetValues.
            AddToSummaryCollection(_DdlArithamatic, false);
            AddToSummaryCollection(_DdlHuffman, false);

            //--- External Server Compression Arithmatic ---//
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionArithmeticEncodingEnabled = _DdlArithamatic.IsEnabled;
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionArithmeticEncodingValue = int.Parse(_DdlArithamatic.Value);

            //--- External Server Compression Huffman ---//
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionHuffmanEncodingEnabled = _DdlHuffman.IsEnabled;
            ((EmailServerBase)SmartConfigSet.SmartProtocol.EmailServer).CompressionHuffmanEncodingValue = int.Parse(_DdlHuffman.Value);
        }
    }
}
