namespace Obrefen.CWW
{
  public partial class deviceTShoot
  {
    protected MasterPageTitleMainFrame MasterPage;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slPrinterNameTitle;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel slPrinterModelTitle;
    protected System.Web.UI.WebControls.TextBox historyBackValue;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton downloadDiagLogs;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton downloadAuditLog;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton logDownloadPhantom;
    protected System.Web.UI.WebControls.CustomValidator downloadLogValidator;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPrinterResults;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton pingPassTable;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printerWebPage;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem remoteControlPanel;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printTestPage;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem resetPrinter;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem phaserSmart;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator printerLogsSeperator;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem printerLogsMenu;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_SubMenuItem diagnosticLogDownload;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_SubMenuItem auditLogDownload;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel devPingResultLabel;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel devStatusLabel;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel extendedWarningsLabel;
    protected System.Web.UI.WebControls.TableRow rowNoAlerts;
    protected System.Web.UI.WebControls.TableRow rowAlerts;
    protected System.Web.UI.WebControls.Repeater alertRepeater;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxQueueResults;
    protected System.Web.UI.WebControls.Repeater queueRepeater;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;
  }
}
