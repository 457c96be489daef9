namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_CapabilityCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPrinterInfo;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected global::System.Web.UI.WebControls.Table CapabilityTable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdColorCapable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDuplexCapable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtBlackRatedPPM;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtColorRatedPPM;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FootNote1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxFinishing;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body5;
        protected global::System.Web.UI.WebControls.Table tblFinishing;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdFinishingOptions;
        protected global::System.Web.UI.WebControls.Table _TblFinishingOptions;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel10;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkStaple;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel11;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkBind;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel7;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkFold;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel9;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkPunch;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel16;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkTrim;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel18;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkDieCut;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel20;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkPerforate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel23;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkSlit;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel24;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkSeperationCut;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel25;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkImprint;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel26;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkWrap;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel27;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkBand;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel28;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkEnvelope;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel29;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkStack;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel30;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkSheetRotate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel31;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkInsert;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel32;
        protected global::Obrefen.CWW.Controls.CWWCheckBox chkOther;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
    }
}
