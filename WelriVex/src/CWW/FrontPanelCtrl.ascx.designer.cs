namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_FrontPanelCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFrontPanel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxBodyHeadFrontPanel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body boxBodyFrontPanel;
        protected global::System.Web.UI.WebControls.Table frontPanelTbl;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdInfoField;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtContactName;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSecurityMessage;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplaytxtField1;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplaytxtField;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCustomtext1;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCustomtext2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _FrontPanel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _FrontPanelConsoleNotSupported;
        protected global::System.Web.UI.WebControls.Table _FrontPanelConsoleTable;
        protected global::System.Web.UI.WebControls.TableRow _ConsoleDisplayRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TextBox TxtConsoleMessage;
        protected global::System.Web.UI.WebControls.TableRow NoChangeRow;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RdoNoChangeConsoleMsg;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RdoStandardConsoleMsg;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _RdoStandardbehav;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton RdoOverrideConsoleMsg;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel39;
        protected global::System.Web.UI.WebControls.TextBox TxtConsoleMsgOverride;
        protected global::System.Web.UI.WebControls.Table SchedulerTable;
        protected global::System.Web.UI.WebControls.RadioButton _RdoNever;
        protected global::System.Web.UI.WebControls.RadioButton _RdoExpires;
        protected global::System.Web.UI.WebControls.Table _DateTable;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.DropDownList _DdDay;
        protected global::System.Web.UI.WebControls.DropDownList _DdMonth;
        protected global::System.Web.UI.WebControls.DropDownList _DdYear;
        protected global::System.Web.UI.WebControls.PlaceHolder _PlhError;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::System.Web.UI.WebControls.DropDownList _DdHours;
        protected global::System.Web.UI.WebControls.DropDownList _DdMinutes;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot FrontPanelConsoleFootnotes;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxKeyBoard;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHeadKeyBoard;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body boxBodyKeyBoard;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl txtCustomKeyBoard;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDisplayShowHide;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHeadDisplayShowHide;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body boxBodyDisplayShowHide;
        protected global::System.Web.UI.WebControls.ListView ListViewShowHide;
    }
}
