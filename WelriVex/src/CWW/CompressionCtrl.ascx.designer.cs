namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_CompressionCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _boxCompression;

        protected global::System.Web.UI.WebControls.Table tblCompression;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;

        protected global::System.Web.UI.WebControls.Table Table1;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdlArithamatic;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdlHuffman;
    }
}
