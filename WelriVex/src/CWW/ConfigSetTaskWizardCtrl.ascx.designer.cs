using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Task_ConfigSetTaskWizardCtrl
	{
		protected ScriptManager scrmgr;
		protected Wizard TaskWizard;
		protected WizardStep _StepIdentity;
		protected Obrefen.VELVELIN.Devices_ConfigSets_Task_DetailCtrl DetailsCtrl;
		protected BoundBox _Identity;
		protected BoundBox_Head BoundBox_Head2;
		protected BoundBox_Body BoundBox_Body2;
		protected StyledLabel _LblEnabled;
		protected YesNoDropDownList _DdEnabled;
		protected StyledLabel StyledLabel2;
		protected TextBox _TxtTaskName;
		protected StyledLabel StyledLabel3;
		protected TextBox _TxtDescription;
		protected BoundBox BoundBox3;
		protected BoundBox_Head BoundBox_Head3;
		protected BoundBox_Body BoundBox_Body3;
		protected Table Table2;
		protected Table Table3;
		protected StyledLabel StyledLabel1;
		protected DropDownList _DdConfigSet;
		protected RadioButton rad_Action_Check;
		protected StyledLabel StyledLabel5;
		protected StyledLabel StyledLabel10;
		protected RadioButton rad_Action_Apply;
		protected StyledLabel StyledLabel6;
		protected StyledLabel StyledLabel11;
		protected RadioButton rad_Action_Check_Apply;
		protected StyledLabel auditcheckapply;
		protected StyledLabel StyledLabel12;
		protected RadioButton rad_Action_ResetPrinters;
		protected StyledLabel StyledLabel15;
		protected StyledLabel StyledLabel16;
		protected TableRow Tablerow1;
		protected StyledLabel Styledlabel7;
		protected CheckBox chk_Reboot;
		protected StyledLabel StyledLabel8;
		protected WizardStep _StepPrinterExpression;
		protected BoundBox BoundBox1;
		protected BoundBox_Head BoundBox_Head1;
		protected BoundBox_Body BoundBox_Body1;
		protected Table StatusTable;
		protected CheckBox _ChkPrinterExpressions;
		protected StyledLabel _LblPrinterExpressions;
		protected StyledLabel StyledLabel4;
		protected Devices_ConfigSets_Task_PrinterExpressionsCtrl PrinterExpressionsCtrl1;
		protected Panel _PnlSelectedExpressions;
		protected WizardStep _StepPrinterGroup;
		protected BoundBox BoundBox2;
		protected BoundBox_Head BoundBox_Head4;
		protected BoundBox_Body BoundBox_Body4;
		protected Table Table1;
		protected CheckBox _ChkSelectedPrinters;
		protected StyledLabel StyledLabel13;
		protected StyledLabel StyledLabel14;
		protected Devices_ConfigSets_Task_SelectedGroupsCtrl SelectedGroupsCtrl1;
		protected Panel _PnlSelectedGroup;
		protected WizardStep _StepSchedule;
		protected Devices_ConfigSets_Task_SchedulerCtrl SchedulerCtrl1;
		protected WizardStep _StepAdminAccess;
		protected Devices_ConfigSets_Security_AdminAccessCtrl AdminAccessCtrl1;
		protected WizardStep _StepSnmpAccess;
		protected Devices_ConfigSets_Security_SNMPAccessCtrl SNMPAccessCtrl1;
		protected WizardStep _StepAuditNotification;
		protected Devices_ConfigSets_Task_AuditNotificationCtrl AuditNotification1;
		protected WizardStep _StepFinish;
		protected BoundBox BoundBox4;
		protected BoundBox_Head BoundBox_Head5;
		protected BoundBox_Body BoundBox_Body5;
		protected Table Table4;
		protected CheckBox _ChkRunNow;
		protected StyledLabel StyledLabel9;
	}
}
