namespace Obrefen.CWW
{
   public partial class Devices_ConfigSets_Asset_PrintControlsCtrl
   {
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _PrintPolicyPlan;
      protected global::System.Web.UI.HtmlControls.HtmlTable _PrintPolicyPlanTable;
      protected global::System.Web.UI.WebControls.RadioButton mDefaultPlan;
      protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
      protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
      protected global::System.Web.UI.WebControls.RadioButton mNoPlan;
      protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
      protected global::System.Web.UI.WebControls.RadioButton mSpesifiedPlan;
      protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
      protected global::System.Web.UI.WebControls.DropDownList mPolicyDropdown;
      protected global::System.Web.UI.WebControls.Label _LblError;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPrinterRecomm;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _AllwaysRecommend;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note5;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note6;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCBColor;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCBBlack;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot2;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
      protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _JobLimitsServer;
      protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _JobLimitsServerTimeout;
   }
}
