namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ViewResults
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxRebootResults;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Repeater testResults;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table _ResultTable;
        protected global::System.Web.UI.WebControls.Table _PrinterHeaderRow;
        protected global::System.Web.UI.WebControls.CheckBox _ChkAllPrinter;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPrinterName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblIpAddress;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPrinterModel;
        protected global::System.Web.UI.WebControls.Image borderBottom;
        protected global::System.Web.UI.WebControls.Repeater _RptPrinterInfo;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNoteTitle;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNote;
    }
}
