namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_Print_SFTPFilling
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFtp;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table FtpTable;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdFtpEnabled;
    }
}
