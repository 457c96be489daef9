namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_Default_AlertNotification
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxAlertNotification;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
        protected global::System.Web.UI.WebControls.Table AlertNotificationTable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdToner;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDrumCatridges;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSecondBiasTransferRoll;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTransferBeltCleaner;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FootNote1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDisplayLowTonerWarnings;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayLowTonerWarnings;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxScanDiskMemoryWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body3;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayScanDiskWarnings;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCustomWarning;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note _FNHeading;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note _FNSubject;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxEMailNotification;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body2;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _ReplyEMailAddress;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxStatusLEDAndSound;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body5;
        protected global::System.Web.UI.WebControls.Table Table4;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayStatusLED;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableSounds;
        protected global::System.Web.UI.WebControls.Table Table;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTouch;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdJobCompletion;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdLogin;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdFaultAlert;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPower;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnergySaver;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSUEmailNotification;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body6;
        protected global::System.Web.UI.WebControls.Table Table5;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _SUEmailAddress1;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _SUEmailAddress2;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _SUEmailAddress3;
    }
}
