namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Asset_EIPCtrl
    {
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _EIPErrors;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox _EIPActions;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected global::System.Web.UI.WebControls.CustomValidator ValidateSave;
        protected global::System.Web.UI.WebControls.Image actionValidatorImage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEipWeblets;
        protected global::System.Web.UI.WebControls.Label _LblWebletError;
        protected global::System.Web.UI.WebControls.CustomValidator _WebletCustomValidator;
        protected global::System.Web.UI.WebControls.Label _LblRemoveWebletError;
        protected global::System.Web.UI.WebControls.CustomValidator _RemoveWebletCustomValidator;
        protected global::System.Web.UI.WebControls.Label _EnableDisableLblWebletError;
        protected global::System.Web.UI.WebControls.CustomValidator _EnableDisableWebletCustomValidator;
        protected global::System.Web.UI.WebControls.Panel _EIPWebletUploadPanel;
        protected Devices_ConfigSets_Asset_EipWebletUploadCtrl EipWebletUploadCtrl1;
        protected global::System.Web.UI.WebControls.Panel _EIPRemoveWebletPanel;
        protected Devices_ConfigSets_Asset_EipRemoveWebletCtrl EipRemoveWebletCtrl1;
        protected global::System.Web.UI.WebControls.Panel _EipWebletConfigTemplatePanel;
        protected Devices_ConfigSets_Asset_EipWebletConfigTemplateCtrl EipWebletConfigTemplateCtrl1;
        protected global::System.Web.UI.WebControls.Panel _EIPEnableDisableWebletsPanel;
        protected Devices_ConfigSets_Asset_EipEnableDisableWebletCtrl EipEnableDisableWebletCtrl1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEipApplication;
        protected global::System.Web.UI.WebControls.Label _LblError;
        protected global::System.Web.UI.WebControls.CustomValidator _eipAppCustomValidator;
        protected global::System.Web.UI.WebControls.Panel _EIPAppPanel;
        protected Devices_ConfigSets_Asset_EipApplicationCtrl EipApplicationCtrl1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Panel _DeviceEIPWebletPanel;
        protected Devices_ConfigSets_Asset_EipWebletsCtrl EipWebletsCtrl;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected global::System.Web.UI.WebControls.Panel _DeviceEIPAppPanel;
        protected Devices_ConfigSets_Asset_EipApplicationCtrl DeviceEipApplicationCtrl1;
        protected Devices_ConfigSets_Asset_EIPProxyCtrl EIPProxyCtrl1;
        protected Devices_ConfigSets_Asset_EIPWebServicesCtrl EIPWebServicesCtrl1;
        protected Devices_ConfigSets_Asset_EIPCrossOriginCtrl EIPCrossOriginCtrl1;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblEIPVersionNumber;
    }
}
